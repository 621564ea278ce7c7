/*
 * Keeps a VisitaMedica's execution date consistent with its state: after each state machine
 * transition, a visit not in the Eseguita state has its execution date reset to DateTime.MinValue.
 * The handler is attached to the frame's StateMachineController on activation and detached on
 * deactivation, with that controller held in a field between the two.
 */
namespace XPVisiteMediche.Module {
    using System;
    using System.ComponentModel;

    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.StateMachine;
    using LicenseProviders;

    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class VisitaMedicaController : ViewController {
        private StateMachineController controller;
        private IContainer components;

        static VisitaMedicaController() {
            LicenseManager.Validate(typeof(VisitaMedicaController));
        }

        public VisitaMedicaController() {
            this.InitializeComponent();
            this.RegisterActions(this.components);
        }

        protected override void OnActivated() {
            base.OnActivated();

            // May be null if the frame has no state machine controller, so both activation and
            // deactivation check for it.
            this.controller = this.Frame.GetController<StateMachineController>();

            if (this.controller != null) {
                this.controller.TransitionExecuted += this.OnTransitionExecuted;
            }
        }

        private void OnTransitionExecuted(object sender, ExecuteTransitionEventArgs e) {
            // Any state other than Eseguita clears the date, so only executed visits keep one.
            if (((VisitaMedica)this.View.CurrentObject).StatoVisitaMedica != StatoVisitaMedica.Eseguita) {
                ((VisitaMedica)this.View.CurrentObject).DataEsecuzioneVisitaMedica = DateTime.MinValue;
            }
        }

        protected override void OnDeactivated() {
            if (this.controller != null) {
                this.controller.TransitionExecuted -= this.OnTransitionExecuted;
            }

            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing) {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.TargetObjectType = typeof(VisitaMedica);
            this.TypeOfView = typeof(View);
        }

        #endregion
    }
}
