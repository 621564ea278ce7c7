/*
 * Sends SMS through a local gateway that each test's constructor starts with a shell script, and
 * reads the gateway's outbox file, one line per accepted message. Tests save the account in the
 * global settings with SaveSettings, note the outbox line count, run an action with Run, and look
 * only at the lines added after that count. The last test lets the reminder scheduler controller
 * pick up an enabled reminder flag and waits for its send.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using Form = System.Windows.Forms.Form;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.Win;
using Xunit;
using CALHelperClass = CALUtilities.CALHelperClass;

namespace XPVisiteMediche.Tests
{
    /// <summary>
    /// SMS through the gateway stand-in (stubs/smsgateway/start.sh, 127.0.0.1:8089): the account is
    /// the one the settings screen saves to SyvoLia.ini; each accepted message is a line of the outbox.
    /// </summary>
    public class SmsTests : LoggedOnTests
    {
        /// <summary>
        /// Each accepted message is appended here as a JSON line; the file does not exist until the
        /// first message.
        /// </summary>
        const string Outbox = "/tmp/xpvm-sms/outbox.jsonl";

        public SmsTests(AppFixture app) : base(app)
        {
            // Walks up from the test binaries' directory to the one holding the gateway script;
            // TrimEnd drops a trailing slash, without which the first GetDirectoryName would only
            // strip the slash and stay in the same directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/smsgateway/start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // Runs the start script for every test instance and waits for it to return.
            Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs/smsgateway/start.sh")) { UseShellExecute = false }).WaitForExit();
            // Points CALHelperClass at the test application.
            CALHelperClass.CALApplication = app.App;
        }

        void SaveSettings(string user, string password, bool reminders)
        {
            // CALMyINIPath is created before the settings are saved; CreateDirectory leaves an
            // existing one as it is.
            Directory.CreateDirectory(CALHelperClass.CALMyINIPath);
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // All fields are committed together, so one call switches account, password and
                // reminder flag at once.
                ImpostazioniGlobali settings = ImpostazioniGlobali.GetInstance(space);
                settings.TempPath = CALHelperClass.CALMyTMPPAth;
                settings.UtenteSMS = user;
                settings.PasswordSMS = password;
                settings.AttivaInvioPromemoriaSMS = reminders;
                space.CommitChanges();
            }
        }

        /// <summary>
        /// An empty array when nothing was sent yet, so Sent().Length is 0 as a baseline.
        /// </summary>
        static string[] Sent() { return File.Exists(Outbox) ? File.ReadAllLines(Outbox) : new string[0]; }

        /// <summary>
        /// Searches the actions of every controller of the frame, active or not, and takes the
        /// first with the id; the cast throws if it is not a SimpleAction.
        /// </summary>
        static void Run(Frame frame, string actionId) { ((SimpleAction)frame.Controllers.SelectMany(c => c.Actions).First(a => a.Id == actionId)).DoExecute(); }

        /// <summary>
        /// A number is saved and committed first, then its list row is focused, so the action opens
        /// the SMS screen already holding that number.
        /// </summary>
        [Fact]
        public void AnSmsOpenedFromAPhoneNumberIsSentAndStamped()
        {
            SaveSettings("studio", "segreta", false);
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                space.CreateObject<NumeriTelefonici>().NumeroTelefonico = "393331234567";
                space.CommitChanges();
            }
            ListView list = app.Navigate("NumeriTelefonici_ListView");
            list.CurrentObject = list.Objects.Cast<NumeriTelefonici>().First(n => n.NumeroTelefonico == "393331234567");
            Run(list.Frame, "InvioSMSDaNumeroTelefonico");
            DetailView screen = (DetailView)app.App.ShowViewStrategy.Windows.Last().View;
            InvioSMS sms = (InvioSMS)screen.CurrentObject;
            Assert.Equal("393331234567", sms.NumeroDestinatario);

            sms.TestoMessagio = "Visita confermata";
            sms.MittenteNumero = "Studio";
            int before = Sent().Length;
            Run(screen.Frame, "InvioSMSAction");

            // Skip(before) leaves only lines written during this send, and Single requires exactly
            // one.
            string line = Sent().Skip(before).Single();
            Assert.Contains("\"recipients\": [\"393331234567\"]", line);
            Assert.Contains("\"text\": \"Visita confermata\"", line);
            Assert.Contains("\"username\": \"studio\"", line);
            // A fresh space finds the saved SMS; a send date other than the default shows it was
            // stamped.
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.NotEqual(default(DateTime), space.FindObject<InvioSMS>(new BinaryOperator("TestoMessagio", "Visita confermata")).DataSpedizioneSMS);
        }

        [Fact]
        public void AnSmsWithoutRecipientIsReportedAndNotStamped()
        {
            SaveSettings("studio", "segreta", false);
            // With no recipient the error text mentions recipients; Refused has already checked
            // that nothing was sent.
            Assert.Contains("recipients", Refused(null));
        }

        [Fact]
        public void WithoutASavedAccountTheGatewayRefusesTheSms()
        {
            SaveSettings("", null, false);
            // An empty user and a null password: the refusal text mentions username and password.
            Assert.Contains("username and password", Refused("393339876543"));
        }

        /// <summary>Sends from the SMS screen: the error box's text when nothing was sent and the SMS stays unsaved.</summary>
        string Refused(string number)
        {
            // Opens a new SMS from the SMS list; after the send attempt the outbox has the same
            // line count, the date is unset and the object space still holds unsaved changes.
            DetailView screen = app.New(app.Navigate("InvioSMS_ListView"));
            InvioSMS sms = (InvioSMS)screen.CurrentObject;
            sms.NumeroDestinatario = number;
            sms.TestoMessagio = "Non inviato";
            int before = Sent().Length;
            Run(screen.Frame, "InvioSMSAction");
            Assert.Equal(before, Sent().Length);
            Assert.Equal(default(DateTime), sms.DataSpedizioneSMS);
            Assert.True(screen.ObjectSpace.IsModified);
            // The newest error box with that title; its first control holds the returned text, and
            // it is closed so later tests do not find it.
            Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().Last(f => f.Text == "Dettaglio errore");
            string text = box.Controls[0].Text;
            box.Close();
            return text;
        }

        [Fact]
        public void TheSchedulerRunsTheReminderJobThatSendsTheActiveRemindersOnce()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // an active reminder without a number, met first, does not stop the others
                Promemoria noNumber = space.CreateObject<Promemoria>();
                noNumber.TestoPromemoriaSMS = "Promemoria senza numero";
                noNumber.AttivaPromemoriaSMS = true;
                // Two reminders with the same number and a send time of now, differing only in
                // their flag and text, so the outbox shows which one was sent.
                foreach (bool active in new[] { true, false })
                {
                    Promemoria reminder = space.CreateObject<Promemoria>();
                    reminder.NumeroInvioPromemoriaSMS = "393330001111";
                    reminder.DataInvioPromemoriaSMS = DateTime.Now;
                    reminder.TestoPromemoriaSMS = active ? "Promemoria attivo" : "Promemoria spento";
                    reminder.AttivaPromemoriaSMS = active;
                }
                space.CommitChanges();
            }
            // The reminder flag is committed before the controller is cycled.
            SaveSettings("studio", "segreta", true);
            int before = Sent().Length;
            var controller = app.MainWindow.GetController<ImpostazioniGlobaliReminderQuartzWinController>();
            // Adding a false key to Active deactivates the controller and removing it activates it
            // again, so it goes through both steps with the flag now saved.
            controller.Active["SmsTests"] = false;
            controller.Active.RemoveItem("SmsTests");
            try
            {
                // Polls every 200 ms, at most 100 times, about 20 seconds, and stops as soon as
                // any line is added.
                for (int i = 0; i < 100 && !Sent().Skip(before).Any(); i++) Thread.Sleep(200);
            }
            finally
            {
                // Switches reminders off and cycles the controller the same way, also when the
                // wait throws, so the job is not left running with reminders on for later tests.
                SaveSettings("studio", "segreta", false);
                controller.Active["SmsTests"] = false;
                controller.Active.RemoveItem("SmsTests");
            }
            string[] sent = Sent().Skip(before).ToArray();
            Assert.Single(sent, l => l.Contains("Promemoria attivo"));
            Assert.DoesNotContain(sent, l => l.Contains("Promemoria spento"));
            // After its send the active reminder has its flag cleared, which keeps it from being
            // sent again.
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.False(space.FindObject<Promemoria>(new BinaryOperator("TestoPromemoriaSMS", "Promemoria attivo")).AttivaPromemoriaSMS);
        }
    }
}
