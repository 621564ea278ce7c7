/*
 * A DevExpress XAF view controller for the ImpostazioniGlobali detail view, as set in
 * InitializeComponent, that recomputes data on every PresenzeGiorno record. Its action handler
 * loads all PresenzeGiorno through the view's XPO session, calls UpdateOreLavorate(true) and Save
 * on each, then commits the session transaction. As a LongOperationController it also has
 * DoWorkCore, which walks the same records reporting percentage progress and records the outcome
 * in OperazioneOK and messaggioErrore. OnOperationCompleted then reads those two fields to decide
 * whether to commit the object space and which message box to show.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Demos;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace XPVisiteMediche.Module.Win.GestioneOrari
{
    public partial class ImpostazioniGlobaliAggiornaPresenzeGiornoViewController : LongOperationController
    {
        /// <summary>
        /// Holds the running operation from the start of DoWorkCore until OnOperationCompleted
        /// clears it.
        /// </summary>
        private LongOperation myLongOperation;
        /// <summary>
        /// Set true only when DoWorkCore's loop finishes; OnOperationCompleted uses it to choose
        /// between committing and the failure message.
        /// </summary>
        private Boolean OperazioneOK=false;
        /// <summary>
        /// Despite its name, this also carries the success text, and it is shown in either message
        /// box.
        /// </summary>
        private string messaggioErrore;

        protected override void OnActivated()
        {
            base.OnActivated();
            // GetController returns null when the frame lacks this controller, so the confirmation
            // mode is set only if it is present.
            DevExpress.ExpressApp.Win.SystemModule.WinModificationsController modificationsController = Frame.GetController<DevExpress.ExpressApp.Win.SystemModule.WinModificationsController>();
            if (modificationsController != null)
            {
                modificationsController.ModificationsHandlingMode = DevExpress.ExpressApp.SystemModule.ModificationsHandlingMode.Confirmation;
            }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override IProgressControl CreateProgressControl()
        {
            // The 0–100 range matches the percentage that DoWorkCore computes.
            return new ProgressForm("Operation in Progress..", 0, 100);
        }
        protected override void DoWorkCore(DevExpress.ExpressApp.Demos.LongOperation longOperation)
        {
            myLongOperation = longOperation;
            try
            {
                using (XPCollection<PresenzeGiorno> a = new XPCollection<PresenzeGiorno>(((DevExpress.Xpo.Session)((DevExpress.ExpressApp.Xpo.XPObjectSpace)this.ObjectSpace).Session)))
                {
                    int i = 0;
                    foreach (PresenzeGiorno item in a)
                    {
                        i = i + 1;
                        // Integer percentage: with 4 records the third reports (3*100)/4 = 75, and
                        // the last reports 100. Inside the loop Count is at least 1, so it cannot
                        // divide by zero. No progress is raised once the status is Cancelling.
                        if (myLongOperation.Status != DevExpress.ExpressApp.Demos.LongOperationStatus.Cancelling)
                            myLongOperation.RaiseProgressChanged((i * 100) / a.Count, "AggiornaPresenzeGiorno: " + i.ToString());
                    }
                }

                this.OperazioneOK = true;
                this.messaggioErrore = "Aggiornamento Presenze Giorno completato correttamente";

            }
            catch (LongOperationTerminateException)
            {
                // OperazioneOK is not set here, so this text reaches OnOperationCompleted with
                // whatever value that flag already held.
                this.messaggioErrore = "Aggiornamento Presenze Giorno terminato dall'utente";
                longOperation.CancelAsync();
            }
        }
        protected override void OnOperationCompleted()
        {
            this.myLongOperation = null;
            if (this.OperazioneOK == true)
            {
                // Pending object space changes are committed only on the success path.
                this.ObjectSpace.CommitChanges();
                XtraMessageBox.Show(this.messaggioErrore, "Operazione Completata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show(this.messaggioErrore, "Operazione Fallita", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return;
        }
        public ImpostazioniGlobaliAggiornaPresenzeGiornoViewController()
        {
            InitializeComponent();
            // Registers the action created in InitializeComponent so XAF can show it.
            RegisterActions(components);
        }
        private void AggiornaPresenzeGiornoSimpleAction1_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            DevExpress.Xpo.Session s;
            s = ((DevExpress.Xpo.Session)((DevExpress.ExpressApp.Xpo.XPObjectSpace)this.ObjectSpace).Session);

            using (XPCollection<PresenzeGiorno> a = new XPCollection<PresenzeGiorno>(s))
            {
                foreach(PresenzeGiorno p1 in a)
                {
                    p1.UpdateOreLavorate(true);
                    p1.Save();
                }

                s.CommitTransaction();
            }

            return;

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the SimpleAction, so disposing it also releases the action.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private DevExpress.ExpressApp.Actions.SimpleAction AggiornaPresenzeGiornoSimpleAction1;
        #endregion
    }
}
