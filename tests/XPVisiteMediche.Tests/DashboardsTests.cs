using System;
using System.IO;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.Win;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Tests
{
    /// <summary>The documents search dashboard over documents, received and sent e-mails: the record-type choice, the text and deep search, the turbo and the similar search over the index, Reset.</summary>
    public class DashboardsTests : LoggedOnTests
    {
        /// <summary>
        /// A folder unique to this instance, so message files of different tests never clash.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "dash" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Numbers here start at 7000 and those of DocumentsTests at 9000. The two classes reuse no
        /// number while this one stays under 2000 records.
        /// </summary>
        static int protocollo = 7000;

        public DashboardsTests(AppFixture app) : base(app)
        {
            Directory.CreateDirectory(folder);
            // The zipped archive of each e-mail is handled through CALMyTMPPAth.
            Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
        }

        /// <summary>A received e-mail archived with its message, saved and indexed: its Oid.</summary>
        Guid NewMail(string subject, string sender = "ufficio@ditta.it")
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var mail = space.CreateObject<ArchivioEmail>();
                mail.Protocollo = ++protocollo;
                mail.Oggetto = subject;
                mail.Mittente = sender;
                return Archive(space, mail, "From: " + sender + "\r\nTo: archivio@ditta.it\r\nSubject: " + subject + "\r\n\r\nIn allegato.\r\n");
            }
        }

        /// <summary>A sent e-mail archived with its message, saved and indexed: its Oid.</summary>
        Guid NewSentMail(string subject)
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var mail = space.CreateObject<ArchivioEmailSpedite>();
                mail.Protocollo = ++protocollo;
                mail.Oggetto = subject;
                mail.Destinatario = "cliente@ditta.it";
                return Archive(space, mail, "From: archivio@ditta.it\r\nTo: cliente@ditta.it\r\nSubject: " + subject + "\r\n\r\nIn allegato.\r\n");
            }
        }

        Guid Archive(IObjectSpace space, Documenti mail, string message)
        {
            // The file is named by protocol number, so each mail has a file of its own.
            string eml = Path.Combine(folder, mail.Protocollo + ".eml");
            File.WriteAllText(eml, message);
            // The record's own type name is passed, ArchivioEmail or ArchivioEmailSpedite.
            mail.AggiugiDocumentoSingoloZIP(eml, mail.GetType().Name);
            // Committed before indexing, since the index is keyed by the saved Oid.
            space.CommitChanges();
            mail.IndicizzaDocumento();
            return mail.Oid;
        }

        /// <summary>A plain document with a text file, saved and indexed: its Oid.</summary>
        Guid NewDocument(string description, string fileText)
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var doc = space.CreateObject<Documenti>();
                doc.Protocollo = ++protocollo;
                doc.DescrizioneDocumento = description;
                string file = Path.Combine(folder, doc.Protocollo + ".txt");
                File.WriteAllText(file, fileText);
                doc.AggiugiDocumentoSingolo(file, Path.GetFileName(file));
                space.CommitChanges();
                doc.IndicizzaDocumento();
                return doc.Oid;
            }
        }

        /// <summary>The dashboard opened from the main window's navigation; one that another test left open is closed first, as choosing it again would only activate it.</summary>
        DashboardView Open()
        {
            foreach (Window open in app.App.ShowViewStrategy.Windows.Where(w => w.View is DashboardView).ToList()) open.View.Close();
            return (DashboardView)app.NavigateTo("DocumentiDashboard");
        }

        static View Item(DashboardView dashboard, string viewId)
        {
            // Single throws unless exactly one dashboard item shows a view with this id.
            return dashboard.GetItems<DashboardViewItem>().Select(i => i.Frame.View).Single(v => v.Id == viewId);
        }

        static DetailView Filter(DashboardView dashboard) { return (DetailView)Item(dashboard, "DocumentiDashboardFilterLW_DetailView"); }

        static Guid[] Grid(DashboardView dashboard)
        {
            return ((ListView)Item(dashboard, "Documenti_ListView")).Objects.Cast<Documenti>().Select(d => d.Oid).ToArray();
        }

        /// <summary>
        /// The action runs on the last dashboard window, the one Open just showed.
        /// </summary>
        void Run(string actionId)
        {
            ((SimpleAction)app.App.ShowViewStrategy.Windows.Last(w => w.View is DashboardView).GetController<DocumentiDashboardActionController>().Actions.Single(a => a.Id == actionId)).DoExecute();
        }

        [Fact]
        public void TurboSearchNarrowsTheGridToTheIndexedMatchesAndResetClearsIt()
        {
            // The random suffix makes the word unique to this run. The index outlives each test,
            // so records indexed earlier cannot match.
            string word = "ponteggi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid found = NewMail("Preventivo " + word), other = NewMail("Preventivo scaffali");
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            Run("RicercaTurboAction");
            Assert.Equal(new[] { found }, Grid(dashboard));
            Run("ResetAction");
            // Reset empties Name and shows every record again, matches and non-matches alike.
            Assert.Equal("", Filter(dashboard).GetItems<PropertyEditor>().Single(p => p.PropertyName == "Name").PropertyValue);
            Assert.Contains(found, Grid(dashboard));
            Assert.Contains(other, Grid(dashboard));
        }

        [Fact]
        public void TurboSearchListsDocumentsReceivedAndSentMailsAndTheRecordTypeChoiceRemovesDocuments()
        {
            string word = "gru" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid document = NewDocument("Manuale d'uso", "Istruzioni della " + word), received = NewMail("Noleggio " + word), sent = NewSentMail("Offerta " + word);
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            // The word appears only in the document's file text, not in its description, so the
            // search must reach file contents to find it.
            AppFixture.SetValue(Filter(dashboard), "RicercaContenutoDocumenti", true);
            Run("RicercaTurboAction");
            // Both sides are sorted, since the grid's order is not fixed.
            Assert.Equal(new[] { document, received, sent }.OrderBy(g => g), Grid(dashboard).OrderBy(g => g));
            // Both kinds of mail are also Documenti; switching documents off keeps the mails and
            // drops only the plain document.
            AppFixture.SetValue(Filter(dashboard), "IncludiDocumenti", false);
            Run("RicercaTurboAction");
            Assert.Equal(new[] { received, sent }.OrderBy(g => g), Grid(dashboard).OrderBy(g => g));
        }

        [Fact]
        public void TextSearchFindsADocumentByDescriptionASentMailBySubjectAndAReceivedMailBySender()
        {
            string word = "cantiere" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The word lies in a different field for each record: the document's description, the
            // sent mail's subject and the received mail's sender. The last mail never contains it.
            Guid document = NewDocument("Verbale " + word, "Sopralluogo"), sent = NewSentMail("Sopralluogo " + word),
                received = NewMail("Sopralluogo", "ufficio@" + word + ".it"), other = NewMail("Sopralluogo uffici");
            DashboardView dashboard = Open();
            Run("CercaActionDashboard");
            Assert.Subset(Grid(dashboard).ToHashSet(), new[] { document, sent, received, other }.ToHashSet());
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            Run("CercaActionDashboard");
            Assert.Equal(new[] { document, sent, received }.OrderBy(g => g), Grid(dashboard).OrderBy(g => g));
        }

        [Fact]
        public void DeepSearchAlsoFindsARecordByARelatedRecordOnly()
        {
            string word = "archivio" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The filed document carries the word only through the name of the binder that holds
            // it.
            Guid described = NewDocument("Contratto " + word, "Testo"), filed = NewDocument("Contratto", "Testo"), other = NewDocument("Contratto", "Testo");
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var binder = space.CreateObject<Faldone>();
                binder.Name = "Faldone " + word;
                binder.Documenti.Add(space.GetObjectByKey<Documenti>(filed));
                space.CommitChanges();
            }
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            AppFixture.SetValue(Filter(dashboard), "AttivaRicercaProfonda", true);
            // Deep search also matches a record through a related record; the third document is
            // linked to nothing with the word.
            Run("CercaActionDashboard");
            Assert.Equal(new[] { described, filed }.OrderBy(g => g), Grid(dashboard).OrderBy(g => g));
            Assert.DoesNotContain(other, Grid(dashboard));
        }

        [Fact]
        public void SimilarSearchFindsAMisspelledWord()
        {
            Guid found = NewMail("Ristrutturazione capannone"), other = NewMail("Fattura trasporti");
            DashboardView dashboard = Open();
            // The searched word drops one "t", so only the similar search can match it.
            AppFixture.SetValue(Filter(dashboard), "Name", "ristruturazione");
            Run("RicercaSimiliAction");
            Assert.Contains(found, Grid(dashboard));
            Assert.DoesNotContain(other, Grid(dashboard));
        }
    }
}
