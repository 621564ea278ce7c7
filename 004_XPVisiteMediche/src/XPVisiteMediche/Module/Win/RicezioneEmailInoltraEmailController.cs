/*
 * Builds an outgoing forward or reply message from a received e-mail shown in a RicezioneEmail
 * view. In a detail view the message already held by the object is used at once; in a list view
 * the handler connects to the POP3 server, then StartLongOperation runs DoWorkCore, which
 * downloads the message by UID and reports progress. OnOperationCompleted then reads the shared
 * fields msg1, EmailReceivedOK and messaggioErrore, and either builds the new message or shows the
 * error. TipoAction is set by each action handler before any of this, and it decides the subject
 * prefix, whether attachments are copied and whether the sender becomes the recipient.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win;
using MailBee;
using MailBee.Pop3Mail;
using MailBee.Mime;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Win.Templates;

namespace XPVisiteMediche.Module.Win
{
    public partial class RicezioneEmailInoltraEmailController : LongOperationController
    {
        public RicezioneEmailInoltraEmailController()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the two actions are added to components
            // there.
            RegisterActions(components);
        }
        /// <summary>
        /// Holds the message downloaded by DoWorkCore, read by OnOperationCompleted and disposed
        /// with the controller.
        /// </summary>
        MailMessage msg1;
        protected override IProgressControl CreateProgressControl()
        {
            // The 0–100 range matches the percentage raised in OnDataChunkReceived.
            return new ProgressForm("Collect large amount of data.", 0, 100);
        }
        Pop3 pop;
        LongOperation myLongOperation;
        /// <summary>
        /// Set only when the download finishes, so OnOperationCompleted shows messaggioErrore in
        /// every other case.
        /// </summary>
        bool EmailReceivedOK;
        string messaggioErrore;
        void OnDataChunkReceived(object sender, Pop3MessageDataChunkReceivedEventArgs e)
        {
            // Progress is reported as a whole percentage using integer division: 5000 of 20000
            // estimated bytes gives 25.
            if (myLongOperation.Status == LongOperationStatus.Running)
                myLongOperation.RaiseProgressChanged(e.TotalBytesReceived * 100 / e.EstimatedDataLength, "Received " + e.TotalBytesReceived.ToString());
        }
        protected override void DoWorkCore(LongOperation longOperation)
        {

            RicezioneEmail currentObject = null;
            myLongOperation = longOperation;
            // Reset on each run so a result from an earlier download is not reused.
            EmailReceivedOK = false;
            messaggioErrore = "";
            currentObject = (RicezioneEmail)View.CurrentObject;
            try
            {
                try {
                    pop.MessageDataChunkReceived += new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived);
                    // The stored UID is turned into the message's index in the mailbox on the
                    // server before downloading.
                    msg1 = pop.DownloadEntireMessage(pop.GetMessageIndexFromUid(currentObject.UIDEmail));
                    EmailReceivedOK = true;
                }
                catch (MailBeeGetRemoteHostNameException ex) {
                    messaggioErrore = "Impossibile collegarsi al server " + ex.HostName;
                }
                catch (MailBeeException) {
                    messaggioErrore = "Errore decodifica messaggio";
                }
            }
            catch (LongOperationTerminateException)
            {
                messaggioErrore = "Operazione abbandonata";
                // Cancelling after a termination request leaves EmailReceivedOK false, so the
                // abandon message is shown.
                longOperation.CancelAsync();
            }
            finally
            {
                // Removing a new delegate works because delegates with the same target and method
                // are equal, so the handler does not stay attached for the next download.
                pop.MessageDataChunkReceived -= new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived);
            }
            // The connection is closed after every attempt, whether it succeeded, failed or was
            // abandoned.
            if (pop.IsConnected) 
            {
                pop.Disconnect();
            }
        }
        protected override void OnOperationCompleted()
        {
            myLongOperation = null;
            if (EmailReceivedOK)
            {
                // A message downloaded from the list view copies the sender as recipient only
                // for a reply, as in the detail view.
                CreaDetailViewMessaggio(msg1, TipoAction != TipoAction.InoltraEmail);
            }
            else
            {
                // Every failure uses the same caption, and only the text differs.
                DevExpress.XtraEditors.XtraMessageBox.Show(messaggioErrore, "Errore decodifica messaggio", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        private void InoltraEmailAction_Execute(System.Object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            RicezioneEmail currentObject = null;
            MailMessage msg;
            TipoAction = TipoAction.InoltraEmail;
            if (View is ListView)
            {
                currentObject = (RicezioneEmail)View.CurrentObject;
            }
            else if (View is DetailView)
            {
                // A detail view already holds the parsed message, so no server connection or long
                // operation is needed.
                msg = ((RicezioneEmail)e.CurrentObject).msg;
                CreaDetailViewMessaggio(msg, false);
                return;
            }
            else
            {
                return;
            }
            ConnectToServer(currentObject.server, currentObject.username, currentObject.password);
            // The long operation is started only when a connection exists, because DoWorkCore
            // downloads from it at once.
            if (!pop.IsConnected) { 
                DevExpress.XtraEditors.XtraMessageBox.Show("Non è possibile connettersi al server per leggere la mail, Verificare le vostre impostazioni o riprovare più tardi");
                return; 
            }
            StartLongOperation();           
        }
        /// <summary>
        /// CopiaDestinatario is passed on to MyCreateIndirizzoEmail with the sender's address and
        /// display name. The new message gets its own object space and is committed before its
        /// detail view opens in a new window.
        /// </summary>
        private void CreaDetailViewMessaggio(MailMessage msg, bool CopiaDestinatario)
        {
            XafApplication ap;
            IObjectSpace objectSpace;
            EmailSpedizione email;
            string s;
            ap = (XafApplication)Application;
            objectSpace = ap.CreateObjectSpace();
            email = objectSpace.CreateObject<EmailSpedizione>();
            if ((msg.From.AsString != null)) {
                email.MyCreateIndirizzoEmail(msg.From.Email, msg.From.DisplayName, CopiaDestinatario);
            }

            // An empty subject gets the fixed text whatever the action is, and no prefix is added.
            if (string.IsNullOrEmpty(msg.Subject)) {
                email.Oggetto = "Nessun oggetto";
            }
            else if (TipoAction == TipoAction.InoltraEmail) {
                // The prefixed subject is passed to Truncate with a limit of 260.
                email.Oggetto = CALHelperClass.Truncate(string.Format("Email inoltrata: {0}", msg.Subject), 260);
            }
            else if (TipoAction == TipoAction.RispondiEmail) {
                email.Oggetto = CALHelperClass.Truncate(string.Format("Email ri: {0}", msg.Subject), 260);
            }
            // Conversion is turned off before Apply, so BodyPlainText gives the message's own
            // plain-text part and not text built from HTML.
            msg.Parser.HtmlToPlainMode = HtmlToPlainAutoConvert.Never;
            msg.Parser.Apply();
            email.Body = msg.BodyPlainText;
            // The new body starts with two empty lines, a separator and a header naming the
            // original sender, date, recipient and subject.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("-----------------------------");
            sb.AppendLine("Messaggio:");
            sb.AppendLine(string.Format("Mittente: {0} {1}", msg.From.Email, msg.From.DisplayName));
            sb.AppendLine(string.Format("Data invio: {0}", msg.DateReceived));
            sb.AppendLine(string.Format("Destinatario: {0}", msg.To));
            sb.AppendLine(string.Format("Oggetto: {0}", msg.Subject));
            using (System.IO.StringReader sr = new System.IO.StringReader(email.Body))
            {
                // Each line of the original text is quoted with a leading ">", so "Ciao" then
                // "Grazie" become ">Ciao" and ">Grazie".
                while (((s = sr.ReadLine()) != null))
                {
                    sb.AppendLine(string.Format(">{0}", s));
                }
            }
            email.Body = sb.ToString();

            // Attachments are copied only when forwarding, and a reply has none.
            if (TipoAction == TipoAction.InoltraEmail)
            {
                foreach (Attachment a in msg.Attachments) {
                    AllegatiEmailSpedizione allegato = objectSpace.CreateObject<AllegatiEmailSpedizione>();

                    allegato.NomeAllegato = CALHelperClass.Truncate(a.Filename, 260);
                    System.IO.Stream stream = new System.IO.MemoryStream(a.GetData());
                    try {
                        // File data is created only when the attachment has none yet, before the
                        // bytes are loaded into it.
                        if ((allegato.File == null))
                        {
                            allegato.MyCreateFileData();
                        }
                        allegato.File.LoadFromStream(allegato.NomeAllegato, stream);
                    }
                    finally {
                        if ((stream != null)) {
                            stream.Dispose();
                        }
                    }
                    email.AllegatiEmail.Add(allegato);
                }
            }
            // The commit stores the new message and its attachments before the view is created
            // from the same object space.
            objectSpace.CommitChanges();

            ShowViewParameters showViewParameters = new ShowViewParameters();
            showViewParameters.CreatedView = ap.CreateDetailView(objectSpace, email);
            showViewParameters.TargetWindow = TargetWindow.NewWindow;
            showViewParameters.Context = TemplateContext.View;
            showViewParameters.CreateAllControllers = true;
            ap.ShowViewStrategy.ShowView(showViewParameters, new ShowViewSource(null, null));
        }
        /// <summary>
        /// Mirrors the forward handler, but passes true so the original sender is copied as
        /// recipient.
        /// </summary>
        private void RispondiEmail1Action_Execute(System.Object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            RicezioneEmail currentObject = null;
            MailMessage msg;
            TipoAction = TipoAction.RispondiEmail;
            if (View is ListView) {
                currentObject = (RicezioneEmail)View.CurrentObject;
            }
            else if (View is DetailView) {
                msg = ((RicezioneEmail)e.CurrentObject).msg;
                CreaDetailViewMessaggio(msg, true);
                return;
            }
            else {
                return;
            }
            ConnectToServer(currentObject.server, currentObject.username, currentObject.password);
            if (!pop.IsConnected)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Non è possibile connettersi al server per leggere la mail, Verificare le vostre impostazioni o riprovare più tardi");
                return; 
            }
            StartLongOperation();       
        }
        protected DevExpress.ExpressApp.Win.WinApplication WinApplication
        {
            get
            {
                return ((DevExpress.ExpressApp.Win.WinApplication)(Application));
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The message, POP3 client and long operation are disposed here too, but only when
                // components exists.
                if ((msg1 != null))
                {
                    msg1.Dispose();
                }
                if (pop != null)
                {
                    pop.Dispose();
                }
                if ((myLongOperation != null))
                {
                    myLongOperation.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.InoltraEmailAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.RispondiEmail1Action = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // InoltraEmailAction
            // 
            this.InoltraEmailAction.Caption = "Inoltra";
            this.InoltraEmailAction.ConfirmationMessage = null;
            this.InoltraEmailAction.Id = "a6abce4e-e38b-4b8b-a563-0ddf0bde7c23";
            this.InoltraEmailAction.ImageName = "Inoltra";
            this.InoltraEmailAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.InoltraEmailAction.Shortcut = null;
            this.InoltraEmailAction.Tag = null;
            this.InoltraEmailAction.TargetObjectsCriteria = null;
            this.InoltraEmailAction.TargetViewId = null;
            this.InoltraEmailAction.ToolTip = null;
            this.InoltraEmailAction.TypeOfView = null;
            this.InoltraEmailAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.InoltraEmailAction_Execute);
            // 
            // RispondiEmail1Action
            // 
            this.RispondiEmail1Action.Caption = "Rispondi";
            this.RispondiEmail1Action.ConfirmationMessage = null;
            this.RispondiEmail1Action.Id = "db53a5b7-1fbe-4c9f-b445-dae7d44f3a18";
            this.RispondiEmail1Action.ImageName = "RispondiTutti_32x32";
            this.RispondiEmail1Action.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.RispondiEmail1Action.Shortcut = null;
            this.RispondiEmail1Action.Tag = null;
            this.RispondiEmail1Action.TargetObjectsCriteria = null;
            this.RispondiEmail1Action.TargetViewId = null;
            this.RispondiEmail1Action.ToolTip = null;
            this.RispondiEmail1Action.TypeOfView = null;
            this.RispondiEmail1Action.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RispondiEmail1Action_Execute);
            // 
            // RicezioneEmailController
            // 
            this.TargetObjectType = typeof(RicezioneEmail);

        }
        #endregion
        DevExpress.ExpressApp.Actions.SimpleAction InoltraEmailAction;
        DevExpress.ExpressApp.Actions.SimpleAction RispondiEmail1Action;
        /// <summary>
        /// Written by each action handler before anything else, and read later by
        /// CreaDetailViewMessaggio, which may run after the long operation has finished.
        /// </summary>
        private TipoAction TipoAction;
        private IContainer components;
    }
}
