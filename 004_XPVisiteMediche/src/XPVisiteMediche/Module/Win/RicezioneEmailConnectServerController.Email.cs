using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraEditors;
using MailBee;
using MailBee.Mime;
using MailBee.Pop3Mail;

namespace XPVisiteMediche.Module.Win
{
    public partial class RicezioneEmailConnectServerController
    {
        /// <summary>A new POP3 session, logged on; on failure the session is closed and messaggioErrore says why.</summary>
        void ConnectToServer(string server, string user, string pwd, int port)
        {
            // The earlier session is disposed first, so only one is open at a time.
            if (pop != null) pop.Dispose();
            pop = new Pop3();
            try {
                pop.Connect(server, port);
                pop.Login(user, pwd);
            }
            catch (MailBeeException ex) {
                messaggioErrore = ex.Message;
                // A failed login leaves the connection open, so it is closed here; pop stays
                // non-null, and callers test IsConnected.
                if (pop.IsConnected) pop.Disconnect();
            }
        }

        /// <summary>After "Connetti": lists the mailbox and adds a row for each message not listed yet.</summary>
        void Ok_Click(object sender, DialogControllerAcceptingEventArgs e)
        {
            ConnectToServer(server, username, password, port);
            // ConnectToServer swallows the error, so failure shows only as a missing connection.
            if (!pop.IsConnected) {
                XtraMessageBox.Show("errore di connessione " + messaggioErrore, "LanriVia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IObjectSpace os = View.ObjectSpace;
            foreach (MailMessage m in pop.DownloadMessageHeaders()) {
                // Rows are unique by UID, server and username, so the same message in two
                // mailboxes gets two rows.
                if (os.FindObject<RicezioneEmail>(CriteriaOperator.Parse("[UIDEmail] = ? And [server] = ? And [username] = ?", m.UidOnServer, server, username)) != null) continue;
                RicezioneEmail r = os.CreateObject<RicezioneEmail>();
                r.server = server; r.username = username; r.password = password; r.Porta = port;
                r.LoginServer = os.GetObjectByKey<EmailLoginServer>(MyCurrentObjectID);
                r.UIDEmail = m.UidOnServer;
                r.Mittente = CALHelperClass.Truncate(m.From.AsString, 260);
                r.Oggetto = CALHelperClass.Truncate(m.Subject, 800);
                r.DataRicezione = m.DateReceived;
                // Thousands of bytes: 2500 bytes gives "2.50 Kb", with the current culture's
                // separator.
                r.Dimensione = (m.SizeOnServer / 1000m).ToString("0.00") + " Kb";
            }
            // The connection is closed before saving, and all new rows go in one commit.
            pop.Disconnect();
            os.CommitChanges();
            View.Refresh();
        }

        void OnDataChunkReceived1(object sender, Pop3MessageDataChunkReceivedEventArgs e)
        {
            WinApplication.SplashScreen.SetDisplayText("Sto scrivendo il documento " + e.TotalBytesReceived);
        }

        /// <summary>Deletes the selected messages from the server; their rows are hidden now and removed when the list closes.</summary>
        private void CancellaEmailDaServerAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            foreach (RicezioneEmail r in e.SelectedObjects) {
                ConnectToServer(r.server, r.username, r.password, r.Porta);
                try {
                    // A failed connection becomes a MailBeeException, so it is reported in the
                    // same box and the loop goes on to the next message.
                    if (!pop.IsConnected) throw new MailBeeException(messaggioErrore);
                    pop.DeleteMessage(pop.GetMessageIndexFromUid(r.UIDEmail));
                    pop.Disconnect();
                    // A row is marked only after the server deletion succeeds;
                    // CancellaRecordListView later removes the marked rows.
                    r.IndicePerCancellare = intCancellaRecord;
                }
                catch (MailBeeException ex) {
                    XtraMessageBox.Show("Errore cancellazione " + ex.Message, "LanriVia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // One commit after the loop saves every mark, including those made before a failure.
            View.ObjectSpace.CommitChanges();
        }

        /// <summary>Removes the rows of messages deleted from the server while the list was open.</summary>
        void CancellaRecordListView()
        {
            // Only list views hold the marked rows.
            if (!(View is DevExpress.ExpressApp.ListView)) return;
            foreach (RicezioneEmail r in View.ObjectSpace.GetObjects<RicezioneEmail>(new BinaryOperator("IndicePerCancellare", intCancellaRecord)))
                View.ObjectSpace.Delete(r);
            View.ObjectSpace.CommitChanges();
        }

        /// <summary>After the download: shows the message, archives it (and deletes it from the server), or shows the sender.</summary>
        protected override void OnOperationCompleted()
        {
            if (!ActionEseguitaOK) {
                XtraMessageBox.Show(messaggioErrore, "LanriVia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            switch (RicezioneEmailAction) {
                case RicezioneEmailAction.CustomProcessSelectedItem:
                    // The message is shown from a new object space in its own window, so the
                    // list's object space is left untouched.
                    IObjectSpace os = Application.CreateObjectSpace();
                    RicezioneEmail shown = os.GetObject(record);
                    shown.msg = message;
                    Application.ShowViewStrategy.ShowView(new ShowViewParameters(Application.CreateDetailView(os, shown)) { TargetWindow = TargetWindow.NewWindow }, new ShowViewSource(Frame, null));
                    break;
                case RicezioneEmailAction.SalvaEmailInArchivioAction:
                    ArchiviaEmail();
                    break;
                case RicezioneEmailAction.SalvaEmailInArchivioeCancellaAction:
                    ArchiviaEmail();
                    // The message is deleted from the server only after ArchiviaEmail returns, so
                    // an archiving failure leaves it there.
                    pop.DeleteMessage(pop.GetMessageIndexFromUid(record.UIDEmail));
                    pop.Disconnect();
                    // The record is fetched into the view's object space before it is deleted
                    // there.
                    View.ObjectSpace.Delete(View.ObjectSpace.GetObject(record));
                    View.ObjectSpace.CommitChanges();
                    View.Close();
                    break;
                case RicezioneEmailAction.MostraDatiMittenteAction:
                    XtraMessageBox.Show(message.From.AsString, "Dati mittente", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>The message as a zipped .eml document of the archive with its attachments, indexed.</summary>
        void ArchiviaEmail()
        {
            string eml = (string)CALHelperClass.UniqueFileName(".eml", CALHelperClass.CALMyTMPPAth);
            message.SaveMessage(eml);
            using (IObjectSpace os = Application.CreateObjectSpace()) {
                ArchivioEmail a = os.CreateObject<ArchivioEmail>();
                a.AggiugiDocumentoSingoloZIP(eml, "EML FILE");
                // A null sender is saved as "NESSUN MITTENTE"; otherwise at most 200 characters
                // are kept.
                a.Mittente = message.From.AsString != null ? CALHelperClass.Truncate(message.From.AsString, 200) : "NESSUN MITTENTE";
                a.Oggetto = string.IsNullOrEmpty(message.Subject) ? "NESSUN OGGETTO" : CALHelperClass.Truncate(message.Subject, 260);
                a.DataRicezione = message.DateReceived;
                a.Dimensione = (message.SizeOnServer / 1000m).ToString("0.00") + " Kb";
                a.UIDEmail = message.UidOnServer;
                a.PresentiAllegati = message.HasAttachments;
                a.AggiugiAllegatiEmail(message.Attachments);
                a.DescrizioneDocumento = CALHelperClass.Truncate(message.Subject, 100);
                // The login server is fetched by Oid into this object space, not reused from the
                // record's space.
                a.LoginServer = os.GetObjectByKey<EmailLoginServer>(record.LoginServer.Oid);
                a.StatoDocumento = (StatoDocumento)(statusDocumentoScelto + 3);   // choices 1 to 4: Nuovo to Definitivo
                os.CommitChanges();
                // Indexing runs after the commit, so the document is already saved.
                a.IndicizzaDocumento();
            }
            // Listeners are notified after the object space is disposed, then the temporary .eml
            // is removed.
            MyEventClass.EventInvokingCode(typeof(RicezioneEmail));
            File.Delete(eml);
        }
    }
}
