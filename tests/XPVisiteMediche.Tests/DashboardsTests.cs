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
    /// <summary>The documents search dashboard: the record-type choice, the turbo and the similar search over the index, Reset.</summary>
    public class DashboardsTests : LoggedOnTests
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "dash" + Guid.NewGuid().ToString("N"));
        static int protocollo = 7000;

        public DashboardsTests(AppFixture app) : base(app)
        {
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
        }

        /// <summary>A received e-mail archived with its message, saved and indexed: its Oid.</summary>
        Guid NewMail(string subject)
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var mail = space.CreateObject<ArchivioEmail>();
                mail.Protocollo = ++protocollo;
                mail.Oggetto = subject;
                mail.Mittente = "ufficio@ditta.it";
                string eml = Path.Combine(folder, mail.Protocollo + ".eml");
                File.WriteAllText(eml, "From: ufficio@ditta.it\r\nTo: archivio@ditta.it\r\nSubject: " + subject + "\r\n\r\nIn allegato.\r\n");
                mail.AggiugiDocumentoSingoloZIP(eml, "ArchivioEmail");
                space.CommitChanges();
                mail.IndicizzaDocumento();
                return mail.Oid;
            }
        }

        /// <summary>The dashboard opened from the main window's navigation.</summary>
        DashboardView Open()
        {
            return (DashboardView)app.NavigateTo("DocumentiDashboard");
        }

        static View Item(DashboardView dashboard, string viewId)
        {
            return dashboard.GetItems<DashboardViewItem>().Select(i => i.Frame.View).Single(v => v.Id == viewId);
        }

        static DetailView Filter(DashboardView dashboard) { return (DetailView)Item(dashboard, "DocumentiDashboardFilterLW_DetailView"); }

        static Guid[] Grid(DashboardView dashboard)
        {
            return ((ListView)Item(dashboard, "ArchivioEmail_ListView")).Objects.Cast<Documenti>().Select(d => d.Oid).ToArray();
        }

        void Run(string actionId)
        {
            ((SimpleAction)app.App.ShowViewStrategy.Windows.Last(w => w.View is DashboardView).GetController<DocumentiDashboardActionController>().Actions.Single(a => a.Id == actionId)).DoExecute();
        }

        [Fact]
        public void TheRecordTypeChoiceKeepsOnlyTheKindsTicked()
        {
            Guid mail = NewMail("Conferma ordine");
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "IncludiEmailSpedite", false);
            Run("CercaActionDashboard");
            Assert.Contains(mail, Grid(dashboard));
            AppFixture.SetValue(Filter(dashboard), "IncludiEmailRicevute", false);
            Run("CercaActionDashboard");
            Assert.DoesNotContain(mail, Grid(dashboard));
        }

        [Fact]
        public void TurboSearchNarrowsTheGridToTheIndexedMatchesAndResetClearsIt()
        {
            string word = "ponteggi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid found = NewMail("Preventivo " + word), other = NewMail("Preventivo scaffali");
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            Run("RicercaTurboAction");
            Assert.Equal(new[] { found }, Grid(dashboard));
            Run("ResetAction");
            Assert.Equal("", Filter(dashboard).GetItems<PropertyEditor>().Single(p => p.PropertyName == "Name").PropertyValue);
            Assert.Contains(found, Grid(dashboard));
            Assert.Contains(other, Grid(dashboard));
        }

        [Fact]
        public void TextSearchKeepsTheRowsWhoseDescriptionOrSubjectHoldsTheWord()
        {
            string word = "cantiere" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid subject = NewMail("Sopralluogo " + word), described = NewMail("Sopralluogo"), other = NewMail("Sopralluogo uffici");
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                space.GetObjectByKey<ArchivioEmail>(described).DescrizioneDocumento = "Verbale " + word;
                space.CommitChanges();
            }
            DashboardView dashboard = Open();
            Run("CercaActionDashboard");
            Assert.Subset(Grid(dashboard).ToHashSet(), new[] { subject, described, other }.ToHashSet());
            AppFixture.SetValue(Filter(dashboard), "Name", word);
            Run("CercaActionDashboard");
            Assert.Equal(new[] { subject, described }.OrderBy(g => g), Grid(dashboard).OrderBy(g => g));
        }

        [Fact]
        public void SimilarSearchFindsAMisspelledWord()
        {
            Guid found = NewMail("Ristrutturazione capannone"), other = NewMail("Fattura trasporti");
            DashboardView dashboard = Open();
            AppFixture.SetValue(Filter(dashboard), "Name", "ristruturazione");
            Run("RicercaSimiliAction");
            Assert.Contains(found, Grid(dashboard));
            Assert.DoesNotContain(other, Grid(dashboard));
        }
    }
}
