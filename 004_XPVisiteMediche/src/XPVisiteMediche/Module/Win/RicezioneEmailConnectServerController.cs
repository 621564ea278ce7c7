/*
 * Handles received e-mail rows (RicezioneEmail) in a Windows XAF application: a popup picks an
 * EmailLoginServer and keeps its credentials in fields, and the actions then download a row's full
 * POP3 message, found by its UID. Most actions call ConnectToServer and then StartLongOperation,
 * so DoWorkCore downloads in the background with progress. "Salva e cancella" instead downloads
 * each selected row while a splash screen shows. It saves the message as an ArchivioEmail with a
 * chosen status, then deletes it from the server and removes the local row. The handlers share
 * record, message, RicezioneEmailAction, statusDocumentoScelto and the result fields, so each
 * handler sets them before DoWorkCore or OnOperationCompleted reads them. OnActivated subscribes
 * to events and OnDeactivated disconnects and unsubscribes.
 */
using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ViewArtifacts;
using DevExpress.ExpressApp.Utils;
using XPVisiteMediche.Module;
using MailBee.AntiSpam;
using MailBee.DnsMX;
using MailBee.ImapMail;
using MailBee.Mime;
using MailBee.Pop3Mail;
using MailBee.AddressCheck;
using MailBee.Security;
using MailBee.SmtpMail;
using MailBee;
using MailBee.GlobalResources;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Demos;
using System.Windows.Forms;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.ExpressApp.Win.Editors;

namespace XPVisiteMediche.Module.Win {
    public partial class RicezioneEmailConnectServerController : LongOperationController {
        /// <summary>
        /// POP3 client shared by every handler; after ConnectToServer the code reads
        /// pop.IsConnected directly, so pop must be non-null by then. It is disconnected in
        /// OnDeactivated and disposed in Dispose.
        /// </summary>
        Pop3 pop;
        ListViewProcessCurrentObjectController processCurrentObjectController;
        /// <summary>
        /// Credentials of the login picked in the popup; only ConnectServerAction_Execute sets
        /// them, so they keep their defaults until a login has been chosen.
        /// </summary>
        string server; string username; string password; int port;
        /// <summary>
        /// Value from CALUniqueTMPInt; the list filter hides every row whose IndicePerCancellare
        /// equals it.
        /// </summary>
        int intCancellaRecord;
        /// <summary>
        /// Kept by DoWorkCore so OnDataChunkReceived, which only receives the POP3 event arguments,
        /// can report progress on the running operation.
        /// </summary>
        LongOperation myLongOperation;
        /// <summary>
        /// Result of the last download or completion; DoWorkCore resets both at its start, and the
        /// error text is left empty on success.
        /// </summary>
        bool ActionEseguitaOK; string messaggioErrore;
        /// <summary>
        /// Which action started the current work; DoWorkCore checks it to decide whether the POP3
        /// connection stays open afterwards.
        /// </summary>
        RicezioneEmailAction RicezioneEmailAction;
        RicezioneEmail record; IObjectSpace AllegatiobjectSpace;
        MailMessage message;
        /// <summary>
        /// Archive status code 1 to 4, mapped from the choice item ID in
        /// SalvaEmaileCancellaAction_Execute and to StatoDocumento when the ArchivioEmail is
        /// filled.
        /// </summary>
        int statusDocumentoScelto;
        private WindowApplicationCaptionController controller;
        ChoiceActionItem setStatusItem;
        /// <summary>
        /// Oid of the login chosen in the popup.
        /// </summary>
        Guid MyCurrentObjectID;

        public RicezioneEmailConnectServerController() {
            InitializeComponent();
        }

        /// <summary>
        /// The popup lists every EmailLoginServer from a new object space, separate from the view's
        /// own object space.
        /// </summary>
        private void ConnectServerAction_CustomizePopupWindowParams(object sender,
            CustomizePopupWindowParamsEventArgs e) {
            IObjectSpace os = Application.CreateObjectSpace();
            e.View = Application.CreateListView(Application.FindListViewId(typeof(EmailLoginServer)), new CollectionSource(os, typeof(EmailLoginServer)), true);
        }

        protected override void OnActivated() {
            base.OnActivated();

            // The list is cleared first, so repeated activations do not add the four status
            // choices twice.
            SalvaEmaileCancellaAction.Items.Clear();
            setStatusItem = new ChoiceActionItem("Status_New", "Da leggere", null);
            setStatusItem.ImageName = "Stato_DaLeggere";
            SalvaEmaileCancellaAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Status_Normal", "Letto", null);
            setStatusItem.ImageName = "Stato_Letto";
            SalvaEmaileCancellaAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Status_Open", "Definitivo in scrittura", null);
            setStatusItem.ImageName = "Stato_InScrittura";
            SalvaEmaileCancellaAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Status_Closed", "Definitivo registrato", null);
            setStatusItem.ImageName = "Stato_Registrato";
            SalvaEmaileCancellaAction.Items.Add(setStatusItem);

            if (View is DevExpress.ExpressApp.ListView) {
                // The criterion is stored under the key "PropOltreQuestoGiorno", so each
                // activation replaces the previous filter instead of adding a second one.
                intCancellaRecord = CALHelperClass.CALUniqueTMPInt(((XPObjectSpace)(View.ObjectSpace)).Session.ObjectLayer);
                ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["PropOltreQuestoGiorno"] =
                   CriteriaOperator.Parse("[IndicePerCancellare]<>?", intCancellaRecord);
            }

            if (View is DevExpress.ExpressApp.ListView) {
                // The caption controller is only looked up for list views; its HintPanelReady
                // event shows the connected text.
                controller = Frame.GetController<WindowApplicationCaptionController>();
            }
            if (controller != null) {
                controller.HintPanelReady += new EventHandler<HintPanelReadyEventArgs1>(ViewHintController_HintPanelReady);
            }

            // Both permissions use the key "SolaLettura" with false, which turns off New and
            // Delete for rows in this view.
            View.AllowNew["SolaLettura"] = false;
            View.AllowDelete["SolaLettura"] = false;

            // Subscribing here replaces the default open-on-double-click behaviour with a server
            // download.
            processCurrentObjectController = Frame.GetController<ListViewProcessCurrentObjectController>();
            if (processCurrentObjectController != null) {
                processCurrentObjectController.CustomProcessSelectedItem +=
                    new EventHandler<CustomProcessListViewSelectedItemEventArgs>(processCurrentObjectController_CustomProcessSelectedItem);
            }
        }

        /// <summary>
        /// Setting e.Handled stops the framework's default processing of the row. The download then
        /// uses the popup credentials held in the fields, not the row's own server data, and starts
        /// only if the connection succeeded.
        /// </summary>
        private void processCurrentObjectController_CustomProcessSelectedItem(object sender, CustomProcessListViewSelectedItemEventArgs e) {
            RicezioneEmailAction = RicezioneEmailAction.CustomProcessSelectedItem;
            record = (RicezioneEmail)View.CurrentObject;
            e.Handled = true;
            ConnectToServer(server, username, password, port);
            if (pop.IsConnected) {
                StartLongOperation();
            }
        }

        void ViewHintController_HintPanelReady(object sender, HintPanelReadyEventArgs1 e) {
            e.HintPanel.Text = "Connesso al server";
            e.HintPanel.Visible = true;
        }

        protected override void OnDeactivated() {
            // Disconnects before base deactivation, so no POP3 session stays open after the view
            // closes.
            if (pop != null && pop.IsConnected == true) {
                pop.Disconnect();
            }
            base.OnDeactivated();
            // Runs after base.OnDeactivated, while the view is still referenced.
            CancellaRecordListView();
            if (View is DevExpress.ExpressApp.ListView) {
                if (controller != null) {
                    // Removal with a new delegate works because delegates compare equal when
                    // target and method match.
                    controller.HintPanelReady -= new EventHandler<HintPanelReadyEventArgs1>(ViewHintController_HintPanelReady);
                }
            }
            processCurrentObjectController = Frame.GetController<ListViewProcessCurrentObjectController>();
            if (processCurrentObjectController != null) {
                processCurrentObjectController.CustomProcessSelectedItem -= new EventHandler<CustomProcessListViewSelectedItemEventArgs>(processCurrentObjectController_CustomProcessSelectedItem);
            }
        }

        /// <summary>
        /// Overload taking CustomizeShowViewParametersEventArgs. It copies the downloaded message
        /// into the created view's current object and commits that view's object space.
        /// </summary>
        private void processCurrentObjectController_CustomProcessSelectedItem(object sender, CustomizeShowViewParametersEventArgs e) {
            ((RicezioneEmail)e.ShowViewParameters.CreatedView.CurrentObject).msg = this.message;
            e.ShowViewParameters.CreatedView.ObjectSpace.CommitChanges();
        }

        void OnDataChunkReceived(object sender, Pop3MessageDataChunkReceivedEventArgs e) {
            // Progress is raised only while the operation is still running. The percent is
            // TotalBytesReceived*100/EstimatedDataLength in integer arithmetic, for example 5000
            // of 20000 bytes gives 25.
            if (myLongOperation.Status == LongOperationStatus.InProgress) {
                myLongOperation.RaiseProgressChanged(e.TotalBytesReceived * 100 / e.EstimatedDataLength, "Scarica email " + e.TotalBytesReceived);
            }
        }

        /// <summary>
        /// Runs in the long operation. It downloads the message whose index comes from
        /// record.UIDEmail into the message field and records success or an error text.
        /// ActionEseguitaOK becomes true only if the download returns.
        /// </summary>
        protected override void DoWorkCore(LongOperation longOperation) {
            ActionEseguitaOK = false;
            messaggioErrore = "";
            myLongOperation = longOperation;
            try {
                pop.MessageDataChunkReceived += new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived);
                message = pop.DownloadEntireMessage(pop.GetMessageIndexFromUid(record.UIDEmail));
                ActionEseguitaOK = true;
            }
            catch (MailBeeGetRemoteHostNameException ex) {
                // This exception is caught first so the failing host name can appear in the error
                // text.
                messaggioErrore = "errore di connessione a " + ex.HostName;
            }
            catch (MailBeeException ex) {
                messaggioErrore = "errore di connessione ";
            }
            catch (LongOperationTerminateException err) {
                // Cancelling the operation on a terminate request keeps the progress form from
                // treating the run as finished normally.
                messaggioErrore = "operazione annullata";
                longOperation.CancelAsync();
            }
            finally {
                // Unsubscribing in finally keeps progress handlers from piling up on the shared
                // pop across repeated downloads.
                pop.MessageDataChunkReceived -= new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived);
            }
            // Save-and-delete keeps the session open for the following deletion; every other
            // action disconnects here.
            if (pop.IsConnected == true && this.RicezioneEmailAction != RicezioneEmailAction.SalvaEmailInArchivioeCancellaAction) {
                pop.Disconnect();
            }
        }

        protected override IProgressControl CreateProgressControl() {
            // The 0 to 100 range matches the percentage computed in OnDataChunkReceived.
            return new ProgressForm("Connessione al server...", 0, 100);
        }
        protected DevExpress.ExpressApp.Win.WinApplication WinApplication {
            // Cast of Application to the Windows application, needed for the splash screen
            // methods.
            get { return ((DevExpress.ExpressApp.Win.WinApplication)(Application)); }
        }
        private void ConnectServerAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            EmailLoginServer record;
            // Fields are copied from the popup's current login only when the view's object space
            // holds at least one EmailLoginServer; otherwise they keep earlier values.
            if (View.ObjectSpace.GetObjects(typeof(EmailLoginServer)).Count > 0) {
                record = (EmailLoginServer)e.PopupWindow.View.CurrentObject;
                MyCurrentObjectID = record.Oid;
                server = record.Server;
                username = record.Utente;
                password = record.Password;
                port = record.Porta;
            }
            // Confirmation box; the connection itself happens in the Ok_Click callback.
            new GenericMessageBox(e.ShowViewParameters, Application, "Aprire la connessione con il server selezionato?", new GenericMessageBox.MessageBoxEventHandler(Ok_Click));
        }

        private void SalvaEmailInArchivioAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // Archive status 1, the value that maps to StatoDocumento.Nuovo.
            statusDocumentoScelto = 1;
            RicezioneEmailAction = RicezioneEmailAction.SalvaEmailInArchivioAction;
            // A detail view already holds the message in record.msg, so it completes without any
            // download. A list view connects with the row's own credentials and downloads in a
            // long operation.
            if (View is DevExpress.ExpressApp.DetailView) {
                record = (RicezioneEmail)View.CurrentObject;
                message = record.msg;
                ActionEseguitaOK = true;
                OnOperationCompleted();
            }
            else if (View is DevExpress.ExpressApp.ListView) {
                record = (RicezioneEmail)View.CurrentObject;
                ConnectToServer(record.server, record.username, record.password, record.Porta);
                if (pop.IsConnected) {
                    StartLongOperation();
                }
            }
        }

        /// <summary>
        /// Commits and refreshes before reading CurrentObject, so the row sent to the download
        /// reflects saved data. It connects with the popup credentials and starts the operation
        /// without checking the connection.
        /// </summary>
        private void ApriVindow_Execute(object sender, SimpleActionExecuteEventArgs e) {
            this.RicezioneEmailAction = RicezioneEmailAction.CustomProcessSelectedItem;
            View.ObjectSpace.CommitChanges();
            View.Refresh();
            record = (RicezioneEmail)View.CurrentObject;
            ConnectToServer(server, username, password, port);
            StartLongOperation();
        }

        private void SalvaEmaileCancellaAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            this.RicezioneEmailAction = RicezioneEmailAction.SalvaEmailInArchivioeCancellaAction;
            // Reset once before the loop; a choice ID that matches none of the four keeps 1.
            statusDocumentoScelto = 1;
            // Each selected row is handled on its own, so one row's failure shows a message and
            // the loop continues with the next row.
            foreach (RicezioneEmail record in View.SelectedObjects) {
                bool emailSalvata = false;
                if (record != null) {
                    if (e.SelectedChoiceActionItem.Id == "Status_New") {
                        statusDocumentoScelto = 1;
                    }
                    else if (e.SelectedChoiceActionItem.Id == "Status_Normal") {
                        statusDocumentoScelto = 2;
                    }
                    else if (e.SelectedChoiceActionItem.Id == "Status_Open") {
                        statusDocumentoScelto = 3;
                    }
                    else if (e.SelectedChoiceActionItem.Id == "Status_Closed") {
                        statusDocumentoScelto = 4;
                    }
                    // In a detail view the stored record.msg is used and the method completes once
                    // connected; nothing is archived or deleted in this branch.
                    if (View is DevExpress.ExpressApp.DetailView) {
                        this.record = record;
                        message = record.msg;
                        ConnectToServer(record.server, record.username, record.password, record.Porta);
                        if (pop.IsConnected) {
                            ActionEseguitaOK = true;
                            OnOperationCompleted();
                        }
                    }
                    else if (View is DevExpress.ExpressApp.ListView) {
                        this.record = record;
                        // A download that fails must not leave an earlier row's message in place.
                        message = null;
                        // Each row connects with its own server data, so the rows may come from
                        // different logins.
                        ConnectToServer(record.server, record.username, record.password, record.Porta);
                        if (pop.IsConnected) {
                            {
                                // scrittura documento
                                try {
                                    // The splash covers the synchronous download; every catch
                                    // stops it before showing its box, so the message box is not
                                    // hidden behind the splash.
                                    WinApplication.SplashScreen = new DevExpress.ExpressApp.Win.Utils.DXSplashScreen();
                                    WinApplication.SplashScreen.SetDisplayText("Sto scrivendo il documento");
                                    WinApplication.StartSplash();
                                    pop.MessageDataChunkReceived += new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived1);
                                    message = pop.DownloadEntireMessage(pop.GetMessageIndexFromUid(record.UIDEmail));
                                    pop.MessageDataChunkReceived -= new Pop3MessageDataChunkReceivedEventHandler(OnDataChunkReceived1);
                                    ActionEseguitaOK = true;
                                    WinApplication.StopSplash();
                                }
                                catch (MailBeeGetRemoteHostNameException ex) {
                                    WinApplication.StopSplash();
                                    XtraMessageBox.Show("errore di download " + ex.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                catch (MailBeeException ex) {
                                    WinApplication.StopSplash();
                                    XtraMessageBox.Show("errore di download " + ex.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                catch (Exception ex) {
                                    WinApplication.StopSplash();
                                    XtraMessageBox.Show("errore di download " + ex.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                // Saving runs even after a failed download: a null message falls
                                // back to record.msg. If both are null nothing is saved,
                                // emailSalvata stays false and the server copy is kept.
                                try {
                                    if (record == null)
                                        throw new UserFriendlyException("errore nel caricare la mail selezionata ");
                                    if (message == null) {
                                        message = record.msg;
                                    }
                                    if (message != null) {
                                        record.msg = message;
                                        // The message goes to a uniquely named temporary .eml file
                                        // that is zipped into the archive document. The file is
                                        // deleted once the object space has been disposed.
                                        String FileEML = (String)CALHelperClass.UniqueFileName(".eml", CALHelperClass.CALMyTMPPAth);
                                        message.SaveMessage(FileEML);
                                        using (IObjectSpace os = (IObjectSpace)Application.CreateObjectSpace()) {
                                            using (ArchivioEmail emaildocumento = os.CreateObject<ArchivioEmail>()) {
                                                emaildocumento.AggiugiDocumentoSingoloZIP(FileEML, "EML FILE");
                                                // Sender and subject are truncated to fit their
                                                // fields: 200 characters for Mittente, 260 for
                                                // Oggetto and 100 for DescrizioneDocumento.
                                                if (message.From.AsString != null)
                                                    emaildocumento.Mittente = (string)CALHelperClass.Truncate(message.From.AsString, 200);
                                                else
                                                    emaildocumento.Mittente = "NESSUN MITTENTE";
                                                if (!String.IsNullOrEmpty((String)message.Subject)) {
                                                    emaildocumento.Oggetto = (String)CALHelperClass.Truncate(message.Subject, 260);
                                                }
                                                else {
                                                    emaildocumento.Oggetto = "NESSUN OGGETTO";
                                                }
                                                emaildocumento.DataRicezione = (DateTime)message.DateReceived;
                                                // Size in thousands of bytes with two decimals, for
                                                // example 15360 bytes gives 15.36 (current culture
                                                // separator) followed by " Kb".
                                                emaildocumento.Dimensione = (((int)(message.SizeOnServer) / 1000m)).ToString("0.00") + " Kb";
                                                emaildocumento.UIDEmail = (message.UidOnServer).ToString();
                                                emaildocumento.PresentiAllegati = message.HasAttachments;
                                                // gestione allegati
                                                emaildocumento.AggiugiAllegatiEmail(message.Attachments);
                                                emaildocumento.DescrizioneDocumento = (String)CALHelperClass.Truncate(message.Subject, 100);
                                                // The login is fetched again by Oid inside os, so
                                                // the new document references an object from its own
                                                // object space.
                                                emaildocumento.LoginServer = os.GetObjectByKey<EmailLoginServer>(record.LoginServer.Oid);
                                                // Codes 1 to 4 map to Nuovo, Letto, InScrittura and
                                                // Definitivo; any other value leaves the status as
                                                // created.
                                                if (statusDocumentoScelto == 1)
                                                    emaildocumento.StatoDocumento = StatoDocumento.Nuovo;
                                                else if (statusDocumentoScelto == 2)
                                                    emaildocumento.StatoDocumento = StatoDocumento.Letto;
                                                else if (statusDocumentoScelto == 3)
                                                    emaildocumento.StatoDocumento = StatoDocumento.InScrittura;
                                                else if (statusDocumentoScelto == 4)
                                                    emaildocumento.StatoDocumento = StatoDocumento.Definitivo;
                                                // Indexing comes after the commit, so it runs on the
                                                // saved document.
                                                os.CommitChanges();
                                                emaildocumento.IndicizzaDocumento();
                                            }
                                            // Set only after commit and indexing succeed without
                                            // an exception; it is the only gate that allows
                                            // deletion from the server.
                                            emailSalvata = true;
                                            MyEventClass.EventInvokingCode(typeof(RicezioneEmail));
                                        }
                                        File.Delete(FileEML);
                                    }
                                }
                                catch (Exception err) {
                                    Tracing.Tracer.LogText(String.Format("errore nel salvare email {0}", err.Message));
                                    XtraMessageBox.Show("errore nel salvare email " + err.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                // The server copy is deleted only when the archive save succeeded
                                // and the session is still open. Under POP3, a message marked for
                                // deletion is removed when the session ends, so the disconnect
                                // follows the delete.
                                if ((record != null && pop.IsConnected == true) && emailSalvata == true) {
                                    try {
                                        pop.DeleteMessage(pop.GetMessageIndexFromUid(record.UIDEmail));
                                        if (pop.IsConnected == true) {
                                            pop.Disconnect();
                                        }
                                        ((IObjectSpace)View.ObjectSpace).GetObjectByKey<RicezioneEmail>(record.Oid).Delete();
                                        View.ObjectSpace.CommitChanges();
                                        if (((View) is DevExpress.ExpressApp.DetailView)) {
                                            View.Close();
                                        };
                                    }
                                    catch (MailBeeException ex) {
                                        // Disconnecting after a POP3 failure means the next row
                                        // starts from a new connection made by ConnectToServer.
                                        if (pop.IsConnected) {
                                            pop.Disconnect();
                                        }
                                        XtraMessageBox.Show("Errore cancellazione " + ex.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                    catch (Exception err) {
                                        XtraMessageBox.Show("Errore cancellazione " + err.Message, "LanriVia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like SalvaEmailInArchivioAction_Execute without a status. A detail view completes
        /// using record.msg, and a list view downloads with the row's own credentials in a long
        /// operation.
        /// </summary>
        private void MostraDatiMittente_Execute(object sender, SimpleActionExecuteEventArgs e) {
            this.RicezioneEmailAction = RicezioneEmailAction.MostraDatiMittenteAction;
            if (View is DevExpress.ExpressApp.DetailView) {
                record = (RicezioneEmail)View.CurrentObject;
                message = record.msg;
                ActionEseguitaOK = true;
                OnOperationCompleted();
            }
            else if (View is DevExpress.ExpressApp.ListView) {
                record = (RicezioneEmail)View.CurrentObject;
                ConnectToServer(record.server, record.username, record.password, record.Porta);
                if (pop.IsConnected == true) {
                    StartLongOperation();
                }
            }
        }
    }
}
