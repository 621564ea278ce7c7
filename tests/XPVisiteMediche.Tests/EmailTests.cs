/*
 * Drives the mail features end to end against local POP3 and SMTP servers that a shell script
 * starts once per test process, checking results both through the application's objects and
 * directly in the mailbox files on disk. A typical test calls Deliver to put a message on the
 * server, Connect to fill the received-mail list through a freshly saved login, and Row to pick
 * the message by subject. It then runs one controller action found by id with Act. Subjects carry
 * a fresh Guid fragment because all tests share one mailbox, and Row and OnServer match by subject
 * text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.LuceneNet;
using XPVisiteMediche.Module.Win;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace XPVisiteMediche.Tests
{
    /// <summary>
    /// The e-mail jobs against the local mail servers of stubs/mailserver/start.sh (POP3 127.0.0.1:2110,
    /// SMTP 127.0.0.1:2525, user test/test), started here when they are not running.
    /// </summary>
    public partial class EmailTests : LoggedOnTests
    {
        /// <summary>
        /// Mailbox directory that OnServer reads directly; its new and cur subfolders hold the
        /// message files, so a message counts as on the server while a file in either folder
        /// contains its subject.
        /// </summary>
        const string Maildir = "/tmp/xpvm-mail/Maildir";
        /// <summary>
        /// Lazy runs StartServers at most once per process, when the first test is constructed; its
        /// result is cached, so a failed start is not retried and every later constructor fails the
        /// same assertion.
        /// </summary>
        static readonly Lazy<bool> servers = new Lazy<bool>(StartServers);

        public EmailTests(AppFixture app) : base(app)
        {
            // Fails each test before it runs when the start script exited with a non-zero code.
            Assert.True(servers.Value);
            // Makes sure the temp directory named by CALHelperClass.CALMyTMPPAth exists before any
            // mail action runs; CreateDirectory leaves an existing one untouched.
            Directory.CreateDirectory(CALUtilities.CALHelperClass.CALMyTMPPAth);
        }

        static bool StartServers()
        {
            // Walks up from the test binaries' directory until one holds
            // stubs/mailserver/start.sh; past the filesystem root GetDirectoryName returns null
            // and Path.Combine throws ArgumentNullException, so a missing script ends the loop
            // with an exception.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/mailserver/start.sh"))) dir = Path.GetDirectoryName(dir);
            var start = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs/mailserver/start.sh")) { UseShellExecute = false });
            // Blocks until the script returns; exit code 0 is taken as both servers being up, and
            // that result is what the Lazy caches.
            start.WaitForExit();
            return start.ExitCode == 0;
        }

        /// <summary>A message from mittente@prova.it with one text attachment, delivered through the SMTP server.</summary>
        static void Deliver(string subject, string attachment)
        {
            // The Smtp object is disposed once the message is sent; a failed Send throws out of
            // Deliver and fails the test before any connection is tried.
            using (var smtp = new MailBee.SmtpMail.Smtp())
            {
                // Authenticates with the local server's test account; Add returns the server
                // entry, whose Port is set in the same statement.
                smtp.SmtpServers.Add("127.0.0.1", "test", "test").Port = 2525;
                smtp.From.AsString = "Mittente Prova <mittente@prova.it>";
                smtp.To.AsString = "test@prova.it";
                smtp.Subject = subject;
                smtp.BodyHtmlText = "<p>Prima riga</p>";
                // The attachment body is "contenuto " plus the subject, so a test can compare
                // decoded bytes with a string it rebuilds: subject "Archivio a1b2" gives
                // "contenuto Archivio a1b2".
                smtp.Message.Attachments.Add(new MemoryStream(Encoding.UTF8.GetBytes("contenuto " + subject)), attachment, null, null, null,
                    MailBee.Mime.NewAttachmentOptions.None, MailBee.Mime.MailTransferEncoding.Auto);
                smtp.Send();
            }
        }

        static bool OnServer(string subject)
        {
            // Reads every file in both Maildir subfolders as text and matches the subject as a
            // substring; a message counts as gone only when no file in either folder contains it,
            // and a short subject could match other tests' files, hence the unique tokens.
            return new[] { "new", "cur" }.SelectMany(d => Directory.GetFiles(Path.Combine(Maildir, d))).Any(f => File.ReadAllText(f).Contains(subject));
        }

        /// <summary>
        /// Finds a controller's action by its Id; First throws InvalidOperationException when the
        /// controller has no such action, and the cast throws InvalidCastException when the action
        /// is of another kind.
        /// </summary>
        static T Act<T>(Controller controller, string id) where T : ActionBase { return (T)controller.Actions.First(a => a.Id == id); }

        /// <summary>
        /// The view of the window opened last; the forward, reply and appointment actions show
        /// their new object there, so it is read right after the action runs.
        /// </summary>
        View LastWindowView { get { return app.App.ShowViewStrategy.Windows.Last().View; } }

        /// <summary>"Apri connessione" on the received-mail list: the login chosen in the popup, then OK in the question box.</summary>
        ListView Connect(string password)
        {
            // The login is saved and committed in its own object space first, because the popup's
            // list loads logins from the database; only its Oid leaves the block, since the popup
            // holds its own instance of the same record.
            Guid login;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var server = space.CreateObject<EmailLoginServer>();
                server.Server = "127.0.0.1"; server.Utente = "test"; server.Password = password; server.Porta = 2110;
                space.CommitChanges();
                login = server.Oid;
            }
            ListView list = app.Navigate("RicezioneEmail_ListView");
            var controller = list.Frame.GetController<RicezioneEmailConnectServerController>();
            // ShowPopupWindow opens the login chooser; its view is a list, and Single throws if
            // the committed login is missing from it or appears twice.
            Window popup = Act<PopupWindowShowAction>(controller, "ConnectServerAction").ShowPopupWindow();
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<EmailLoginServer>().Single(s => s.Oid == login);
            // The first OK accepts the chosen login; the second targets the question box, which is
            // then the last window. With a wrong password the list gains no rows (see
            // AWrongPasswordIsReportedAndListsNothing).
            popup.GetController<DialogController>().AcceptAction.DoExecute();
            app.App.ShowViewStrategy.Windows.Last().GetController<DialogController>().AcceptAction.DoExecute();
            return list;
        }

        /// <summary>
        /// SingleOrDefault gives null once the message's row has gone, which the deletion tests
        /// assert, and throws when two rows share the subject.
        /// </summary>
        static RicezioneEmail Row(ListView list, string subject)
        {
            return list.Objects.Cast<RicezioneEmail>().SingleOrDefault(r => r.Oggetto == subject);
        }

        /// <summary>
        /// Two messages share one token: the "Archivio" one goes through the save-and-delete choice
        /// normally, while the "Sparito" one is removed from the Maildir behind the application
        /// before the same choice runs on it.
        /// </summary>
        [Fact]
        public void ConnectListsTheMailboxAndSaveAndDeleteArchivesTheMessageWithItsAttachment()
        {
            // "a" plus the first 10 hex digits of a Guid, for example "a3f09c1d2e4", so both
            // subjects and the Lucene search below are unique to this run.
            string token = "a" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Deliver("Archivio " + token, "nota.txt");
            Deliver("Sparito " + token, "nota.txt");
            ListView list = Connect("test");
            RicezioneEmail row = Row(list, "Archivio " + token);
            // Mittente keeps the angle-bracketed address from the From header Deliver sets.
            Assert.Contains("<mittente@prova.it>", row.Mittente);

            list.CurrentObject = row;
            var controller = list.Frame.GetController<RicezioneEmailConnectServerController>();
            SingleChoiceAction save = Act<SingleChoiceAction>(controller, "SalvaEmaileCancellaAction");
            // Runs the SingleChoiceAction with its Status_Normal item; DoExecute returns true when
            // the action ran.
            Assert.True(save.DoExecute(save.Items.Single(i => i.Id == "Status_Normal")));

            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // A fresh object space reads what the action committed; if nothing was archived
                // FindObject returns null and the next line throws NullReferenceException.
                var archived = space.FindObject<ArchivioEmail>(new BinaryOperator("Oggetto", "Archivio " + token));
                Assert.Equal(StatoDocumento.Letto, archived.StatoDocumento);
                Assert.Equal("nota.txt", archived.AllegatiArchivio.Cast<AllegatiArchivio>().Single().NomeAllegato);
                // GeneraEmail rebuilds msg from the archive record; the message is deleted from
                // the server by now, so the attachment text below shows the archive kept it.
                archived.GeneraEmail();
                Assert.Equal("contenuto Archivio " + token, Encoding.UTF8.GetString(archived.msg.Attachments[0].GetData()));
                // The full-text search returns document ids as strings; the archived Oid among
                // them shows the message was indexed under its token.
                Assert.Contains(archived.Oid.ToString(), LuceneSearch.Search(token).Cast<string>());
            }
            // The delete half of the choice: the message file has gone from the Maildir and its
            // row from the still-open list.
            Assert.False(OnServer("Archivio " + token));
            Assert.Null(Row(list, "Archivio " + token));

            // a later row whose message another client took from the server meanwhile archives nothing in its name
            list.CurrentObject = Row(list, "Sparito " + token);
            // Deletes the Sparito message files directly from new and cur, as another client
            // collecting it would, while its row stays selected in the list.
            foreach (string file in new[] { "new", "cur" }.SelectMany(d => Directory.GetFiles(Path.Combine(Maildir, d))).Where(f => File.ReadAllText(f).Contains("Sparito " + token)))
                File.Delete(file);
            // The action still reports true with the message gone.
            Assert.True(save.DoExecute(save.Items.Single(i => i.Id == "Status_Normal")));
            // Contains matches the subjects of both messages of this token, so Single shows that
            // only the Archivio record exists and nothing was archived for Sparito.
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Single(space.GetObjects<ArchivioEmail>(CriteriaOperator.Parse("Contains([Oggetto], ?)", token)));
        }

        /// <summary>
        /// Unlike the choice above, SalvaEmailInArchivioAction archives without deleting: the
        /// record is Nuovo, linked to the login Connect saved, and both the message and its row
        /// stay.
        /// </summary>
        [Fact]
        public void SalvaInArchivioArchivesAsNewAndLeavesTheMessageOnTheServer()
        {
            string token = "b" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Deliver("Solo archivio " + token, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, "Solo archivio " + token);
            Assert.True(Act<SimpleAction>(list.Frame.GetController<RicezioneEmailConnectServerController>(), "SalvaEmailInArchivioAction").DoExecute());
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var archived = space.FindObject<ArchivioEmail>(new BinaryOperator("Oggetto", "Solo archivio " + token));
                // The tuple comparison checks both values in one assertion; Utente "test" is the
                // login user that Connect committed.
                Assert.Equal((StatoDocumento.Nuovo, "test"), (archived.StatoDocumento, archived.LoginServer.Utente));
                Assert.Equal("nota.txt", archived.AllegatiArchivio.Cast<AllegatiArchivio>().Single().NomeAllegato);
                Assert.Contains(archived.Oid.ToString(), LuceneSearch.Search(token).Cast<string>());
            }
            // Matches on the token alone, which appears only in this test's subject.
            Assert.True(OnServer(token));
            Assert.NotNull(Row(list, "Solo archivio " + token));
        }

        [Fact]
        public void SelectingAnArchivedAttachmentCopiesItForOpeningUntilTheListCloses()
        {
            string subject = "Allegato " + Guid.NewGuid().ToString("N");
            Deliver(subject, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, subject);
            Act<SimpleAction>(list.Frame.GetController<RicezioneEmailConnectServerController>(), "SalvaEmailInArchivioAction").DoExecute();

            // This object space is left undisposed because the detail view shown next keeps
            // working with it until the window's view is cleared.
            IObjectSpace space = app.App.CreateObjectSpace();
            var archived = space.FindObject<ArchivioEmail>(new BinaryOperator("Oggetto", subject));
            app.Show(app.App.CreateDetailView(space, archived));
            Window window = app.App.ShowViewStrategy.Windows.Last();
            // The attachments grid nested in the archive's detail view; focusing a row is what
            // makes the file copy checked below.
            ListView attachments = Nested((DetailView)window.View, "AllegatiArchivio");
            var attachment = (AllegatiArchivio)attachments.Objects[0];
            attachments.CurrentObject = attachment;
            // FullName is the path of the copy made when the attachment was focused; its text is
            // the attachment body Deliver wrote.
            string copy = attachment.File.FullName;
            Assert.Equal("contenuto " + subject, File.ReadAllText(copy));
            // Clearing the window's view closes the detail view, and the copy is expected to be
            // deleted with it.
            window.SetView(null);
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void DatiMittenteShowsTheSenderOfTheDownloadedMessage()
        {
            string subject = "Mittente " + Guid.NewGuid().ToString("N");
            Deliver(subject, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, subject);
            Assert.True(Act<SimpleAction>(list.Frame.GetController<RicezioneEmailConnectServerController>(), "MostraDatiMittente").DoExecute());
            // The sender box is found among the open WinForms forms by its title; Last picks the
            // newest if an earlier one is still open, and Controls[0] holds its text.
            Form box = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Dati mittente");
            Assert.Contains("mittente@prova.it", box.Controls[0].Text);
            box.Close();
        }

        [Fact]
        public void AWrongPasswordIsReportedAndListsNothing()
        {
            // The row count is taken before connecting, so the assertion holds however many rows
            // earlier tests left in the list.
            int rows = app.Navigate("RicezioneEmail_ListView").Objects.Count;
            ListView list = Connect("sbagliata");
            // The error box is found by its title and its text starts with the connection error;
            // it is closed so it does not linger for later tests.
            Form box = Application.OpenForms.Cast<Form>().Last(f => f.Text == "LanriVia");
            Assert.StartsWith("errore di connessione", box.Controls[0].Text);
            box.Close();
            Assert.Equal(rows, list.Objects.Count);
        }

        /// <summary>
        /// Navigating again while the list is open returns the same ListView instance with the
        /// deleted row hidden; after Close a new list is built, and the row is absent from it too.
        /// </summary>
        [Fact]
        public void CancellaDaServerDeletesTheMessageHidesItsRowInTheListChosenAgainAndItGoesWhenTheListCloses()
        {
            string subject = "Cancella " + Guid.NewGuid().ToString("N");
            Deliver(subject, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, subject);
            Assert.True(Act<SimpleAction>(list.Frame.GetController<RicezioneEmailConnectServerController>(), "CancellaEmailDaServerAction").DoExecute());
            Assert.False(OnServer(subject));
            Assert.Same(list, app.Navigate("RicezioneEmail_ListView"));
            Assert.Null(Row(list, subject));
            list.Close();
            ListView next = app.Navigate("RicezioneEmail_ListView");
            Assert.NotSame(list, next);
            Assert.Null(Row(next, subject));
        }

        /// <summary>
        /// With the detail window closed in between, the second open adds exactly one window: a
        /// count of n before gives n + 1 after.
        /// </summary>
        [Fact]
        public void OpeningARowAfterReturningToTheListDownloadsItOnce()
        {
            string subject = "Riapri " + Guid.NewGuid().ToString("N");
            Deliver(subject, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, subject);
            SimpleAction open = list.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction;
            open.DoExecute();
            app.App.ShowViewStrategy.Windows.Last().Close();
            int windows = app.App.ShowViewStrategy.Windows.Count;
            open.DoExecute();
            Assert.Equal(windows + 1, app.App.ShowViewStrategy.Windows.Count);
        }

        [Fact]
        public void ForwardCopiesTheAttachmentsAndReplyAddressesTheSender()
        {
            string subject = "Inoltro " + Guid.NewGuid().ToString("N");
            Deliver(subject, "allegato.txt");
            ListView list = Connect("test");
            // Both actions below are looked up by their Guid ids; the current object is set again
            // before the reply because the forward has just opened another window.
            var controller = list.Frame.GetController<RicezioneEmailInoltraEmailController>();

            list.CurrentObject = Row(list, subject);
            Assert.True(Act<SimpleAction>(controller, "a6abce4e-e38b-4b8b-a563-0ddf0bde7c23").DoExecute());
            // The forward opens an EmailSpedizione in a new window; its subject is prefixed, the
            // single attachment is copied, and the body carries a sender line built from address
            // and display name.
            var forward = (EmailSpedizione)LastWindowView.CurrentObject;
            Assert.Equal("Email inoltrata: " + subject, forward.Oggetto);
            Assert.Equal("allegato.txt", forward.AllegatiEmail.Single().NomeAllegato);
            Assert.Contains("Mittente: mittente@prova.it Mittente Prova", forward.Body);

            list.CurrentObject = Row(list, subject);
            Assert.True(Act<SimpleAction>(controller, "db53a5b7-1fbe-4c9f-b445-dae7d44f3a18").DoExecute());
            var reply = (EmailSpedizione)LastWindowView.CurrentObject;
            Assert.Equal("Email ri: " + subject, reply.Oggetto);
            // The reply is addressed to the original sender and starts with no attachments.
            Assert.Equal("mittente@prova.it", reply.Destinatario.IndirizzoEmail);
            Assert.Empty(reply.AllegatiEmail);
        }

        /// <summary>
        /// Needs no server: the row is created and committed in the list's own object space, so the
        /// action works on an object the list already holds.
        /// </summary>
        [Fact]
        public void CreaAppuntamentoOpensATodaysAppointmentWithTheSubject()
        {
            ListView list = app.Navigate("RicezioneEmail_ListView");
            var row = list.ObjectSpace.CreateObject<RicezioneEmail>();
            row.Oggetto = "Riunione"; row.Mittente = "mittente@prova.it";
            list.ObjectSpace.CommitChanges();
            list.CurrentObject = row;
            var controller = list.Frame.GetController<RicezioneEmailCreaAppuntamentoViewController2>();
            Assert.True(Act<SimpleAction>(controller, "e6a65af4-138a-461b-bdce-de20d5a9eaae").DoExecute());
            var appointment = (Appuntamenti)LastWindowView.CurrentObject;
            // The appointment takes the mail subject, starts today and is all day; its description
            // starts with the sender and a newline.
            Assert.Equal(("Riunione", DateTime.Today, true), (appointment.Subject, appointment.StartOn, appointment.AllDay));
            Assert.StartsWith("mittente@prova.it\n", appointment.Description);
        }

        [Fact]
        public void OpeningAMessageDownloadsItAndStampaPrintsIt()
        {
            string subject = "Stampa " + Guid.NewGuid().ToString("N");
            Deliver(subject, "nota.txt");
            ListView list = Connect("test");
            list.CurrentObject = Row(list, subject);
            // Processing the current object opens the message in a new window whose RicezioneEmail
            // has msg filled with the downloaded message.
            list.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            Window window = app.App.ShowViewStrategy.Windows.Last();
            Assert.Equal(subject, ((RicezioneEmail)window.View.CurrentObject).msg.Subject);

            Assert.True(Act<SimpleAction>(window.GetController<RicezioneEmailStampaEmailcontroller>(), "StampaEmail").DoExecute());
            // The print action opens a PrintPreviewDialog; it is closed at once and its
            // PrintDocument reused below.
            var preview = Application.OpenForms.OfType<PrintPreviewDialog>().Last();
            preview.Close();
            // no printer here: the page is drawn on a bitmap as the preview would draw it
            var page = new PrintPageEventArgs(Graphics.FromImage(new Bitmap(850, 1100)), new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
            // OnBeginPrint and OnPrintPage are protected, so they are invoked by reflection, begin
            // first, in the order PrintDocument itself calls them.
            typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview.Document, new object[] { new PrintEventArgs() });
            typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview.Document, new object[] { page });
            // The document is named after the subject, and HasMorePages false means the message
            // fitted on one page.
            Assert.Equal((subject, false), (preview.Document.DocumentName, page.HasMorePages));
        }

        DetailView NewEmail(string subject, string smtpPassword)
        {
            // Builds an unsaved outgoing mail in a new detail view: its own SmtpServer aimed at
            // the local SMTP port with the given password, one recipient, a short HTML body and an
            // attachment offerta.txt whose content is "offerta". Nothing is committed here; Invia
            // runs the send on this view.
            DetailView detail = app.New(app.Navigate("EmailSpedizione_ListView"));
            IObjectSpace space = detail.ObjectSpace;
            var email = (EmailSpedizione)detail.CurrentObject;
            var server = space.CreateObject<SmtpServer>();
            server.SmtpProvider = "127.0.0.1"; server.NumeroPorta = 2525; server.SMTP_UtilizzaAutenticazione = true;
            server.SmtpUtente = "test"; server.SmtpPassword = smtpPassword; server.Mittente = "ufficio@prova.it";
            email.SmtpProvider = server;
            email.Mittente = "ufficio@prova.it";
            email.Destinatario = space.CreateObject<IndirizziEmail>();
            email.Destinatario.IndirizzoEmail = "cliente@prova.it";
            email.Oggetto = subject;
            email.Body = "<p>Testo</p>";
            var attachment = space.CreateObject<AllegatiEmailSpedizione>();
            // MyCreateFileData comes before LoadFromStream, which then fills attachment.File with
            // the name and bytes.
            attachment.MyCreateFileData();
            attachment.File.LoadFromStream("offerta.txt", new MemoryStream(Encoding.UTF8.GetBytes("offerta")));
            email.AllegatiEmail.Add(attachment);
            return detail;
        }

        /// <summary>The list of a detail view's collection member, nested in it.</summary>
        static ListView Nested(DetailView detail, string propertyName)
        {
            // Single throws if the detail view has no list property editor for the property.
            return detail.GetItems<ListPropertyEditor>().Single(p => p.PropertyName == propertyName).ListView;
        }

        static void Invia(DetailView detail)
        {
            // The send action reports true even when the server refuses the mail; the refusal then
            // shows as a message box (see the last test).
            Assert.True(Act<SimpleAction>(detail.Frame.GetController<EmailSpedizioneSpedisciController>(), "BtnInviaEmail").DoExecute());
        }

        [Fact]
        public void InviaEmailSendsWithTheAttachmentAndArchivesTheSentCopy()
        {
            string subject = "Invio " + Guid.NewGuid().ToString("N");
            // The local SMTP server delivers into the same Maildir, so OnServer sees the sent
            // mail; the archived copy is Completato, keeps the attachment, and GeneraEmail
            // rebuilds its bytes as "offerta".
            Invia(NewEmail(subject, "test"));
            Assert.True(OnServer(subject));
            using (IObjectSpace check = app.App.CreateObjectSpace())
            {
                var sent = check.FindObject<ArchivioEmailSpedite>(new BinaryOperator("Oggetto", subject));
                Assert.Equal(("cliente@prova.it", StatoDocumento.Completato), (sent.Destinatario, sent.StatoDocumento));
                Assert.Equal("offerta.txt", sent.AllegatiArchivioSpedizione.Cast<AllegatiArchivioSpedizione>().Single().NomeAllegato);
                sent.GeneraEmail();
                Assert.Equal("offerta", Encoding.UTF8.GetString(sent.msg.Attachments[0].GetData()));
            }
        }

        [Fact]
        public void ASendRefusedByTheServerShowsItsReasonAndArchivesNothing()
        {
            string subject = "Rifiuto " + Guid.NewGuid().ToString("N");
            // A wrong SMTP password: the newest open form shows the server's reason,
            // InvalidCredentials, nothing reaches the Maildir and no sent copy is archived.
            Invia(NewEmail(subject, "sbagliata"));
            Form box = Application.OpenForms.Cast<Form>().Last();
            Assert.Equal("InvalidCredentials", box.Controls[0].Text);
            box.Close();
            Assert.False(OnServer(subject));
            using (IObjectSpace check = app.App.CreateObjectSpace())
                Assert.Null(check.FindObject<ArchivioEmailSpedite>(new BinaryOperator("Oggetto", subject)));
        }
    }
}
