/*
 * Sends the email record shown in a detail view over SMTP as a background long operation with a
 * progress form, then archives the sent message. The action runs the Save validation rules and
 * starts the operation. DoWorkCore builds the message from the current object, adds attachments
 * through a temporary file, sends it, and maps each send failure to a TestSendResult.
 * OnOperationCompleted then reads the fields the worker filled in (oMailer, EmailSentOK,
 * messaggioErrore) and either archives the message in a fresh object space or shows a warning. The
 * chosen SMTP provider is saved to an INI file on deactivation and restored when the view's
 * controls are created.
 */
#region Using directives

using System;
using System.Drawing;

using DevExpress.ExpressApp;
using DevExpress.Utils;

using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using System.Windows.Forms;
using MailBee;
using MailBee.SmtpMail;
using MailBee.Mime;
using System.IO;
using CALUtilities;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;

#endregion

namespace XPVisiteMediche.Module.Win
{
    public class EmailSpedizioneSpedisciController : LongOperationController {
		/// <summary>
		/// Created anew on each DoWorkCore run and kept afterwards, because OnOperationCompleted
		/// reads the built message from it to save and archive it.
		/// </summary>
		private Smtp oMailer = null;
		/// <summary>
		/// Held only while a send runs, so OnDataChunkSent can report progress to it;
		/// OnOperationCompleted sets it back to null.
		/// </summary>
		private LongOperation myLongOperation = null;
		/// <summary>
		/// EmailSentOK and messaggioErrore pass the outcome from the worker to
		/// OnOperationCompleted, and are reset at the start of every run.
		/// </summary>
		private bool EmailSentOK = false;
        private string messaggioErrore = "";
        /// <summary>
        /// One options instance is reused for every success message; only its Message text changes
        /// from one send to the next.
        /// </summary>
        private MessageOptions options = new MessageOptions();
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction InviaEmailAction;
        /// <summary>
        /// InitializeComponent must run first, because it creates the action and the container that
        /// RegisterActions then registers.
        /// </summary>
        public EmailSpedizioneSpedisciController() { InitializeComponent(); RegisterActions(components); }
		protected override void OnActivated() {
			base.OnActivated();
			// Every commit on this view's object space is cancelled by the handler, so the edited
			// email is never saved from here. Auto-commit mode only makes the framework attempt
			// commits that this handler then refuses.
			ObjectSpace.Committing += new EventHandler<CancelEventArgs>(ObjectSpace_Committing);
            WinModificationsController controller = Frame.GetController<WinModificationsController>();
			if (controller != null) {
				controller.ModificationsHandlingMode = ModificationsHandlingMode.AutoCommit;
			}
		}
		private void ObjectSpace_Committing(object sender, CancelEventArgs e) {
            // Cancels unconditionally, so no commit of this object space ever completes.
            e.Cancel = true;
		}
		protected override void OnDeactivated() {
			// Stores the selected provider's host name under section "Email", key "SmtpProvider",
			// for OnViewControlsCreated to restore next time. When no provider is selected, the
			// stored value is left unchanged.
			IniFile iLinksIniFile = new IniFile(CALHelperClass.CALMyINIPath + StaticVariabiliEmailSpedizione.VariabiliEmailSpedizione);
			if (((EmailSpedizione)View.CurrentObject).SmtpProvider != null) {
				iLinksIniFile.WriteValue("Email", "SmtpProvider", ((EmailSpedizione)View.CurrentObject).SmtpProvider.SmtpProvider);
			}
			base.OnDeactivated();
		}
		private void OnDataChunkSent(object sender, SmtpMessageDataChunkSentEventArgs e) {
			if (myLongOperation.Status == LongOperationStatus.InProgress) {
				// Percentage of bytes sent. For example, 50000 sent of 200000 gives
				// 50000*100/200000 = 25. The status text appends the raw byte count. Chunks that
				// arrive after the operation is no longer in progress are ignored.
				myLongOperation.RaiseProgressChanged((e.TotalBytesSent * 100) / e.DataTotalLength, StaticHelpMessages.HelpInvioEmailAllegatoAction + e.TotalBytesSent);
			}
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			// The INI file is the same one OnDeactivated writes, so the last used provider is
			// preselected.
			IniFile iLinksIniFile = new IniFile(CALHelperClass.CALMyINIPath + StaticVariabiliEmailSpedizione.VariabiliEmailSpedizione);
			EmailSpedizione currentObject = View.CurrentObject as EmailSpedizione;
            SmtpServer viewSmtpServer;
			// Resets the send button image to the OK icon; OnOperationCompleted switches it after
			// a successful send.
			foreach (StaticImage item in ((DetailView)View).GetItems<StaticImage>()) {
				if (item.Id == "btnInviaEmail") {
					item.ImageName = StaticImagesStandard.Ok16x16ImageFile;
				}
			}
			viewSmtpServer = View.ObjectSpace.FindObject<SmtpServer>(new BinaryOperator("SmtpProvider",
			                                                                            iLinksIniFile.GetString("Email", "SmtpProvider", "")));
			// When no SmtpServer matches the stored name, the object's current provider is left as
			// it is.
			if (viewSmtpServer != null) {
				currentObject.SmtpProvider = viewSmtpServer;
			}
		}
		protected override IProgressControl CreateProgressControl() {
			// The 0 to 100 range matches the percentages computed in OnDataChunkSent.
			return new ProgressForm(StaticActionOperationsCaption.emailOperationCaption, 0, 100);
        }
        protected override void DoWorkCore(LongOperation longOperation) {
            EmailSpedizione currentEmail;
            EmailSentOK = false;
            messaggioErrore = "";
            myLongOperation = longOperation;
            // Read here and never reassigned during the run, so the whole message comes from this
            // one object.
            currentEmail =(EmailSpedizione)View.CurrentObject;
			try {
				IniFile iLinksIniFile = new IniFile(CALHelperClass.CALMyINIPath + StaticVariabiliEmailSpedizione.VariabiliEmailSpedizione);
				oMailer = new Smtp();
				// Turns off the builder's automatic HTML-to-plain conversion for this message.
				oMailer.Message.Builder.HtmlToPlainMode = HtmlToPlainAutoConvert.Never;
				oMailer.To.AsString = currentEmail.Destinatario.IndirizzoEmail;
				//Classe che rappresenta il Server smtp
				if (currentEmail.SmtpProvider.SMTP_UtilizzaAutenticazione) {
					// A port of 0 means no port is set and the library default is used; any other
					// value overrides it. Without authentication, only the host name is
					// registered.
					if (currentEmail.SmtpProvider.NumeroPorta == 0) {
						oMailer.SmtpServers.Add(currentEmail.SmtpProvider.SmtpProvider, currentEmail.SmtpProvider.SmtpUtente,
						                        currentEmail.SmtpProvider.SmtpPassword);
					}
					else {
						oMailer.SmtpServers.Add(currentEmail.SmtpProvider.SmtpProvider, currentEmail.SmtpProvider.SmtpUtente,
						                        currentEmail.SmtpProvider.SmtpPassword).Port = currentEmail.SmtpProvider.NumeroPorta;
					}
				}
				else {
                    oMailer.SmtpServers.Add(currentEmail.SmtpProvider.SmtpProvider);
				}
                oMailer.From.AsString = currentEmail.Mittente;
				// CC is a plain address string, while BCC is a contact whose IndirizzoEmail is
				// used; each is skipped when empty.
				if (currentEmail.CC != null && !String.IsNullOrEmpty(currentEmail.CC)) {
					oMailer.Cc.AsString = currentEmail.CC;
				}
				if (currentEmail.BCC != null && !string.IsNullOrEmpty(currentEmail.BCC.IndirizzoEmail)) {
					oMailer.Bcc.AsString = currentEmail.BCC.IndirizzoEmail;
				}
				oMailer.Subject = currentEmail.Oggetto;
				oMailer.BodyHtmlText = currentEmail.Body;
                MailBee.SmtpMail.TestSendResult result;
                foreach (AllegatiEmailSpedizione item in currentEmail.AllegatiEmail) {
                    // Every attachment goes through the same temporary path. Any old file is
                    // deleted first, and the stream is rewound to 0 so Attachments.Add reads it
                    // from the start. The using block closes the file before the next attachment
                    // recreates it.
                    CALHelperClass.CALCancellaFileSeEsiste(CALHelperClass.CALMyTMPPAth + "EmailAllegato.tmp");
					using (FileStream iOutFile = new FileStream(CALHelperClass.CALMyTMPPAth + "EmailAllegato.tmp", 
					                                            FileMode.Create, FileAccess.ReadWrite)) {
						item.File.SaveToStream(iOutFile);
						iOutFile.Position = 0;
						oMailer.Message.Attachments.Add(iOutFile, item.File.FileName, null, null, null,
                                                                                 NewAttachmentOptions.None,  MailTransferEncoding.Auto);
					}
				}
				// Removes the last attachment's temporary file once the loop has finished.
				CALHelperClass.CALCancellaFileSeEsiste(CALHelperClass.CALMyTMPPAth + "EmailAllegato.tmp");
                // Starts as Success, and only the catch blocks below change it. The finally block
                // then turns it into messaggioErrore when no specific text was set.
                result = TestSendResult.Success;
                try {
                    try {
                        oMailer.Message.Parser.Apply();
                        // The progress handler is attached just before Send and detached in the
                        // finally block. Removing it with a new delegate instance works because
                        // delegates with the same target and method compare as equal.
                        oMailer.MessageDataChunkSent += new SmtpMessageDataChunkSentEventHandler(OnDataChunkSent);
                        oMailer.Send();
                        EmailSentOK = true;
                    }
                    // bad format
                    catch (MailBeeInvalidArgumentException e) {
                        // Only these three error codes get a specific result; any other
                        // invalid-argument code becomes Other.
                        if (e.ErrorCode == 312) {
                            result = TestSendResult.InvalidSenderAddress;
                        }
                        else if (e.ErrorCode == 314) {
                            result = TestSendResult.InvalidAddressee;
                        }
                        else if (e.ErrorCode == 403) {
                            result = TestSendResult.UnauthorizedValue;
                        }
                        else {
                            result = TestSendResult.Other;
                        }
                    }
                    // sender refused
                    catch (MailBeeSmtpRefusedSenderException) {
                        result = TestSendResult.SmtpSenderRefused;
                    }
                    // recipient refused
                    catch (MailBeeSmtpRefusedRecipientException) {
                        result = TestSendResult.SmtpRecipientRefused;
                    }
                        // no accepted recipients
                    catch (MailBeeSmtpNoAcceptedRecipientsException) {
                        result = TestSendResult.SmtpNoAcceptedRecipients;
                    }
                        // no credentials
                    catch (MailBeeLoginNoCredentialsException) {
                        result = TestSendResult.SmtpServerNoCredentials;
                    }
                        // no supported
                    catch (MailBeeLoginNoSupportedMethodsException) {
                        result = TestSendResult.SmtpServerNoSupportedMethods;
                    }
                        // bad method
                    catch (MailBeeSmtpLoginBadMethodException) {
                        result = TestSendResult.ServerRejectedMethod;
                    }
                        // bad credentials
                    catch (MailBeeSmtpLoginBadCredentialsException) {
                        result = TestSendResult.InvalidCredentials;
                    }
                    catch (MailBee.Pop3Mail.MailBeePop3LoginBadCredentialsException) {
                        result = TestSendResult.InvalidCredentials;
                    }
                        // smtp negative response
                    catch (MailBeeSmtpNegativeResponseException) {
                        result = TestSendResult.SmtpServerNegativeResponse;
                    }
                        // pop3 negative response
                    catch (MailBee.Pop3Mail.MailBeePop3NegativeResponseException) {
                        result = TestSendResult.Pop3ServerNegativeResponse;
                    }
                        // dns failure
                    catch (MailBee.DnsMX.MailBeeDnsNameErrorException) {
                        result = TestSendResult.DnsFailure;
                    }
                    catch (MailBee.DnsMX.MailBeeDnsProtocolException) {
                        result = TestSendResult.DnsProtocolError;
                    }
                        // connection timeout?
                    catch (MailBeeConnectionException e) {
                        // The same connection exception is told apart by the protocol that failed;
                        // any protocol not listed becomes Other.
                        switch (e.Protocol) {
                        case TopLevelProtocolType.Pop3:
                            result = TestSendResult.Pop3ConnectionTimeout;
                            break;
                        case TopLevelProtocolType.Dns:
                            result = TestSendResult.DnsConnectionTimeout;
                            break;
                        case TopLevelProtocolType.Smtp:
                            result = TestSendResult.SmtpServerConnectionTimeout;
                            break;
                        default:
                            result = TestSendResult.Other;
                            break;
                        }
                    }
                        // can't resolve host?
                    catch (MailBeeGetRemoteHostNameException e) {
                        // A host name that cannot be resolved is classified by protocol; for DNS
                        // or any other protocol, the result is Other.
                        switch (e.HostProtocol) {
                        case TopLevelProtocolType.Pop3:
                            result = TestSendResult.UnknownPop3Host;
                            break;
                        case TopLevelProtocolType.Smtp:
                            result = TestSendResult.UnknownSmtpHost;
                            break;
                        default:
                            result = TestSendResult.Other;
                            break;
                        }
                    }
                        // other error
                    catch (MailBeeException) {
                        result = TestSendResult.Other;
                        messaggioErrore = StaticActionAndMessages.OtherTypeSendEmailErrorMessage;
                    }
                }
                finally {
                    // After a successful send this sets the text to the name "Success", but that
                    // text is not shown, because EmailSentOK is true.
                    if (String.IsNullOrEmpty(messaggioErrore)) messaggioErrore = result.ToString();
                    oMailer.MessageDataChunkSent -= new SmtpMessageDataChunkSentEventHandler(OnDataChunkSent);
                }
			}
			catch (LongOperationTerminateException) {
				// When the operation is terminated, this message is stored and cancellation is
				// requested; EmailSentOK stays false, so the warning path runs.
				messaggioErrore = StaticActionAndMessages.MessageBodyIsEmpty;
				longOperation.CancelAsync();
			}
		}
		protected override void OnOperationCompleted() {
			string sAttXLMOrigineSalvaEmail;
            // Progress reporting ends here, because OnDataChunkSent would dereference a null field
            // if it were called now.
            myLongOperation = null;
            if (EmailSentOK) {
                foreach (StaticImage item in ((DetailView)View).GetItems<StaticImage>()) {
                    if (item.Id == "btnInviaEmail") {
                        item.ImageName = StaticImagesStandard.SendEmailOkNo16x16ImageFile;
                    }
                }
                if (((EmailSpedizione)View.CurrentObject) != null) {
                    // The message is saved under a unique name in the temporary folder, zipped
                    // into the archive record, and the file is then deleted.
                    sAttXLMOrigineSalvaEmail = (string)CALHelperClass.UniqueFileName("#DOCPATH-DATA#\\{REGISTROPROTOCOLLO}\\Email_",
                                                                                     CALHelperClass.CALMyTMPPAth);
                    oMailer.Message.SaveMessage(sAttXLMOrigineSalvaEmail);
                    // A separate object space is used because the view's own object space cancels
                    // every commit through ObjectSpace_Committing.
                    IObjectSpace objectSpace = Application.CreateObjectSpace();
                    try {
                        ArchivioEmailSpedite objArchivio = objectSpace.CreateObject<ArchivioEmailSpedite>();
                        try {
                            ((Documenti)objArchivio).AggiugiDocumentoSingoloZIP(sAttXLMOrigineSalvaEmail, "ArchivioEmailSpedite");
                            File.Delete(sAttXLMOrigineSalvaEmail);
                            // Missing fields get placeholders: "n.d." for the sender and "-" for
                            // the subject and recipient.
                            if (oMailer.Message.From.AsString != null) {
                                objArchivio.Mittente = oMailer.Message.From.AsString;
                            }
                            else {
                                objArchivio.Mittente = "n.d.";
                            }
                            if (!string.IsNullOrEmpty(oMailer.Message.Subject)) {
                                objArchivio.Oggetto = oMailer.Message.Subject;
                            }
                            else {
                                objArchivio.Oggetto = "-";
                            }
                            if (!string.IsNullOrEmpty(oMailer.Message.To.AsString)) {
                                objArchivio.Destinatario = oMailer.Message.To.AsString;
                            }
                            else {
                                objArchivio.Destinatario = "-";
                            }
                            objArchivio.DataSpedizione = DateTime.Now;
                            objArchivio.StatoDocumento = StatoDocumento.Completato;
                            // Bytes divided by 1000. For example, 2500 bytes becomes 2.5, which
                            // prints as "2.50 kb" under a culture with two decimal digits.
                            objArchivio.Dimensione = ((decimal)oMailer.Message.Size / (decimal)1000).ToString("n") + " kb";
                            objArchivio.AggiugiAllegatiEmail(oMailer.Message.Attachments);
                            options.Message = string.Format(StaticActionAndMessages.MessageSuccessAction, objArchivio.Dimensione);
                            // The commit comes before IndicizzaDocumento, so the record is stored
                            // before it is indexed.
                            objectSpace.CommitChanges();
                            objArchivio.IndicizzaDocumento();
                        }
                        finally {
                            if (objArchivio != null) {
                                ((IDisposable)objArchivio).Dispose();
                            }
                        }
                        // The success toast is shown only when the archive step has not thrown,
                        // and then the detail view closes.
                        options.Type = InformationType.Success;
                        options.Web.Position = InformationPosition.Top;
                        options.Win.Caption = StaticActionAndMessages.MessageAction;
                        options.Win.Type = WinMessageType.Toast;
                        Application.ShowViewStrategy.ShowMessage(options);
                        View.Close();
                    }
                    finally {
                        if (objectSpace != null) {
                            objectSpace.Dispose();
                        }
                    }
                }
            }
            else {
                // Shows either the specific error text or the name of the TestSendResult value.
                XtraMessageBox.Show(messaggioErrore, StaticActionAndMessages.StringMessageWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void InviaEmailAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
           // Runs the Save-context validation rules on the current object before the background
           // send is started.
           DevExpress.Persistent.Validation.Validator.RuleSet.Validate(ObjectSpace, View.CurrentObject, (DevExpress.Persistent.Validation.ContextIdentifiers)"Save");
           StartLongOperation();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                    // oMailer and myLongOperation are disposed only inside the branch where
                    // components is not null.
                    if (oMailer != null) {
                        oMailer.Dispose();
                    }
                    if (myLongOperation != null) {
                        myLongOperation.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.InviaEmailAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // InviaEmailAction
            // 
            this.InviaEmailAction.Caption = "Invia Email";
            this.InviaEmailAction.Category = "Email";
            this.InviaEmailAction.ConfirmationMessage = null;
            this.InviaEmailAction.Id = "BtnInviaEmail";
            this.InviaEmailAction.ImageName = "InviaEmail";
            this.InviaEmailAction.Shortcut = null;
            this.InviaEmailAction.Tag = null;
            this.InviaEmailAction.TargetObjectsCriteria = null;
            this.InviaEmailAction.TargetViewId = null;
            this.InviaEmailAction.ToolTip = null;
            this.InviaEmailAction.TypeOfView = null;
            this.InviaEmailAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.InviaEmailAction_Execute);
            // 
            // EmailSpedizioneSpedisciController
            // 
            this.TargetObjectType = typeof(EmailSpedizione);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }
        #endregion
    }
}
