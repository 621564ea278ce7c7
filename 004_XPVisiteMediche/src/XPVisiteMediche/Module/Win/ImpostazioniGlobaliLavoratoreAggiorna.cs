/*
 * Adds an "Aggiorna Lavoratore" action to detail views of ImpostazioniGlobali and runs it as a
 * long operation with a progress form. The work calls the two update methods on every Lavoratore
 * in the view's session. DoWorkCore records the outcome and message in shared fields, and
 * OnOperationCompleted reads them afterwards. It commits the object space only when the pass
 * succeeded, then shows the message.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Windows.Forms;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using XPVisiteMediche.Module.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo; 
using DevExpress.XtraEditors;

namespace XPVisiteMediche.Module.Win
{
    public class ImpostazioniGlobaliLavoratoreAggiorna : LongOperationController
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction AggiornaLavoratoreAction;

        public ImpostazioniGlobaliLavoratoreAggiorna()
        {
            this.InitializeComponent();
            this.RegisterActions(this.components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            WinModificationsController controller = Frame.GetController<WinModificationsController>();
            // The frame may lack this controller, so the modifications mode is changed only when
            // it is found.
            if (controller != null)
            {
                controller.ModificationsHandlingMode = ModificationsHandlingMode.AutoCommit;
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
        private DevExpress.ExpressApp.Demos.LongOperation myLongOperation;
        protected override IProgressControl CreateProgressControl()
        {
            return new ProgressForm("Longg Operation 1 progress...", 0, 100);
        }
        /// <summary>
        /// DoWorkCore writes these two fields and OnOperationCompleted reads them, so they carry
        /// the result from the work step to the completion step.
        /// </summary>
        bool OperazioneOK = false;
        string messaggioErrore;
        protected override void DoWorkCore(DevExpress.ExpressApp.Demos.LongOperation longOperation)
        {
            myLongOperation = longOperation;
            // Reset on each run so that a success from an earlier run cannot cause a commit after
            // a cancelled one.
            OperazioneOK = false;
            try
            {
                // The collection uses the view's own session, so every change made to a worker
                // lands in the object space that is committed on success.
                using (XPCollection<Lavoratore> l = new XPCollection<Lavoratore>(((XPObjectSpace)this.ObjectSpace).Session))
                {
                    foreach (Lavoratore lo in l)
                    {
                        lo.UpdateCorsoScadenzaAttestato(true);
                        lo.UpdateVisitaMedicaScadenzaVisita(true);
                    }
                }
                // Reached only when the whole loop finishes; a thrown exception skips this and
                // leaves the flag false.
                OperazioneOK = true;
                messaggioErrore = "Impostazioni aggiornate correttamente!";
            }
            catch (LongOperationTerminateException)
            {
                // The flag stays false on cancellation, so completion shows this as a warning and
                // commits nothing.
                messaggioErrore = "Operazione annullata";
                longOperation.CancelAsync();
            }
        }
        protected override void OnOperationCompleted()
        {
            myLongOperation = null;

            if (!OperazioneOK)
            {
                XtraMessageBox.Show(messaggioErrore, "Attenzione!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else
            {
                // The commit happens here, after the work, and only on success.
                this.ObjectSpace.CommitChanges();
                XtraMessageBox.Show(messaggioErrore, "Informazione!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void AggiornaLavoratoreAction_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            this.StartLongOperation();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The reference is cleared on completion, so only an operation still held at
                // disposal is disposed here.
                if (myLongOperation != null)
                    myLongOperation.Dispose();
                myLongOperation = null;
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AggiornaLavoratoreAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.AggiornaLavoratoreAction.Caption = "Aggiorna Lavoratore";
            this.AggiornaLavoratoreAction.Category = "Tools";
            this.AggiornaLavoratoreAction.ConfirmationMessage = null;
            this.AggiornaLavoratoreAction.Id = "AggiornaLavoratore";
            this.AggiornaLavoratoreAction.ImageName = null;
            this.AggiornaLavoratoreAction.Shortcut = null;
            this.AggiornaLavoratoreAction.Tag = null;
            this.AggiornaLavoratoreAction.TargetObjectsCriteria = null;
            this.AggiornaLavoratoreAction.TargetObjectType = typeof(ImpostazioniGlobali);
            this.AggiornaLavoratoreAction.TargetViewId = null;
            this.AggiornaLavoratoreAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.AggiornaLavoratoreAction.ToolTip = null;
            this.AggiornaLavoratoreAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.AggiornaLavoratoreAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AggiornaLavoratoreAction_Execute);
            this.TargetObjectType = typeof(ImpostazioniGlobali);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }


        #endregion
    }
}
