/*
 * Sends one SMS for the InvioSMS object shown in a root detail view and, on success, stamps its
 * sending date. The action handler validates the object against the "InvioSMSAction" rule set and
 * then starts the long operation, which shows a progress form while DoWorkCore runs. DoWorkCore
 * sends through the CALHelperClass gateway helper and records the outcome in two shared fields.
 * OnOperationCompleted reads those fields to decide between saving and closing the view or showing
 * the error text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using XPVisiteMediche.Module;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

using DevExpress.ExpressApp.Demos; // LongOperation

namespace XPVisiteMediche.Module.Win
{
    //LongOperation Controller sotto: http://documentation.devexpress.com/#eXpressAppFramework/CustomDocument113230
	[System.ComponentModel.LicenseProviderAttribute(typeof(DevExpress.ExpressApp.Utils.ControllerLicenseProvider))]
	public partial class InvioSMSController : LongOperationController {
        //LongOperation Controller variables
        private LongOperation myLongOperation;
        /// <summary>
        /// True only when the gateway returns "success"; OnOperationCompleted reads it to choose
        /// between saving and showing an error.
        /// </summary>
        bool SMSSentOK;
        /// <summary>
        /// Text shown by OnOperationCompleted when sending did not succeed; set on a gateway
        /// "failed" result or on user termination.
        /// </summary>
        string messaggioErrore; 

        static InvioSMSController()
        {
            // A static constructor runs once per type before first use, so the license check
            // happens before any instance is built.
            LicenseManager.Validate(typeof(InvioSMSController));
        }

		protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini"); 
		}

        private void InvioSMSAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Validate runs before StartLongOperation, so an object that breaks the rule set
            // throws here and no SMS is sent.
            Validator.RuleSet.Validate(this.ObjectSpace, e.CurrentObject, "InvioSMSAction");
            this.StartLongOperation();
        }
        //LongOperation Controller funzione: http://documentation.devexpress.com/#eXpressAppFramework/CustomDocument113230
        #region LongOperation Controller
        protected override IProgressControl CreateProgressControl()
        {
            // Progress runs on a 0 to 100 scale.
            return new ProgressForm("Spedizione SMS...", 0, 100);
        }
        protected override void DoWorkCore(LongOperation longOperation)
        {
            // Both result fields are reset at the start of each run, so an earlier run's outcome
            // cannot decide this run's completion.
            messaggioErrore = "";
            SMSSentOK = false; 
            myLongOperation = longOperation;
            InvioSMS currentObject = (InvioSMS)this.View.CurrentObject;
            try
            {
                CALUtilities.IniFile MyIniFile = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");

                Hashtable MyRetVals = new Hashtable();

                // The gateway takes an array of recipients, but only the single NumeroDestinatario
                // is sent.
                string[] SMSDestinationArr = new string[] { currentObject.NumeroDestinatario };

                // The password is stored encrypted in the "INVIO_SMS" section and decrypted
                // just before the call; missing keys fall back to empty strings.
                MyRetVals = CALHelperClass.skebbyGatewaySendSMS(MyIniFile.GetString("INVIO_SMS", "UtenteSMS", ""),
                                                                CALHelperClass.CALDecryptSimple(MyIniFile.GetString("INVIO_SMS", "PasswordSMS", "")),
                                                                SMSDestinationArr, currentObject.TestoMessagio, currentObject.MittenteNumero, "", "", "");

                // The gateway result is read through the "skebbyStatusResult" key; a value other than
                // "success" or "failed" leaves SMSSentOK false and messaggioErrore empty, so
                // completion shows an empty error box.
                if ((string)MyRetVals["skebbyStatusResult"] == "success")
                {
                    SMSSentOK = true;
                    Tracing.Tracer.LogText("SMS INVIATO");
                    Tracing.Tracer.LogText("MyRetVals[skebbyMessageResult]:" + MyRetVals["skebbyMessageResult"]);
                    // The credit cost entry is logged only when the result table contains it.
                    if (MyRetVals.ContainsKey("skebbyCreditCostResult"))
                        Tracing.Tracer.LogText("MyRetVals[skebbyCreditCostResult]:" + MyRetVals["skebbyCreditCostResult"]);
                }
                if ((string)MyRetVals["skebbyStatusResult"] == "failed")
                {
                    Tracing.Tracer.LogText("Errore inedito");
                    Tracing.Tracer.LogText("MyRetVals[skebbyMessageResult]:" + MyRetVals["skebbyMessageResult"]);
                    Tracing.Tracer.LogText("MyRetVals[skebbyCodeResult]:" + MyRetVals["skebbyCodeResult"]);
                    XtraMessageBox.Show(String.Format("Errore nell'invio SMS: {0}, tipo errore: {1}", MyRetVals["skebbyMessageResult"], MyRetVals["skebbyCodeResult"]));
                    // The same text is kept so the completion handler shows it a second time under
                    // "Dettaglio errore".
                    messaggioErrore = String.Format("Errore nell'invio SMS: {0}, tipo errore: {1}", MyRetVals["skebbyMessageResult"], MyRetVals["skebbyCodeResult"]);
                }
            }
            catch (LongOperationTerminateException)
            {
                // After termination SMSSentOK stays false, so completion shows this text instead
                // of saving.
                messaggioErrore = ("Operazione terminata dall'utente");
                longOperation.CancelAsync();
            }
        }
        protected override void OnOperationCompleted()
        {
            // The operation reference is cleared once it has finished.
            myLongOperation = null;

            if (SMSSentOK)
            {//Aggiorna l'oggetto soltanto se l'SMS è stato inviato
                InvioSMS currentObject = (InvioSMS)this.View.CurrentObject;
                // When there is no current object, nothing is saved, the view stays open and no
                // message is shown.
                if (currentObject != null)
                {
                    // The date is set only after a successful send, then committed, and the view
                    // is closed.
                    currentObject.DataSpedizioneSMS = DateTime.Now;
                    this.View.ObjectSpace.CommitChanges();
                    this.View.Close();
                }
            }
            else
                XtraMessageBox.Show(messaggioErrore, "Dettaglio errore");
        }
        #endregion
	}
}
