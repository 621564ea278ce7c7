/*
 * Keeps a course's execution date in line with its state-machine status. While active on a Corso
 * view, it listens for transitions run by the frame's StateMachineController. After each
 * transition it sets DataEsecuzioneCorso to DateTime.MinValue if the resulting StatoCorso is
 * anything other than Eseguito. The handler is attached in OnActivated and detached in
 * OnDeactivated, so it only runs while the view is shown.
 */
using DevExpress.ExpressApp;
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.StateMachine;
using System.Security.Principal;
using DevExpress.ExpressApp.Security.Strategy;


namespace XPVisiteMediche.Module
{
    public partial class CorsoController : ViewController
    {
        public CorsoController()
        {
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            StateMachineController stateMachineController = Frame.GetController<StateMachineController>();
            if (stateMachineController != null)
            {
                stateMachineController.TransitionExecuted += new EventHandler<ExecuteTransitionEventArgs>(OnTransitionExecuted);
            }
        }
        private void OnTransitionExecuted(object sender, ExecuteTransitionEventArgs e)
        {
            // The cast relies on the current object being a Corso, as set by TargetObjectType; for
            // example, moving a course from Eseguito back to any other state wipes its recorded
            // execution date.
            if (((Corso)View.CurrentObject).StatoCorso != StatoCorso.Eseguito)
                ((Corso)View.CurrentObject).DataEsecuzioneCorso = DateTime.MinValue;
        }
        protected override void OnDeactivated()
        {
            StateMachineController stateMachineController = Frame.GetController<StateMachineController>();
            if (stateMachineController != null)
            {
                // A new delegate still removes the earlier subscription, because delegates compare
                // equal by target and method; without this the handler would stay attached after
                // deactivation.
                stateMachineController.TransitionExecuted -= new EventHandler<ExecuteTransitionEventArgs>(OnTransitionExecuted);
            }
            base.OnDeactivated();
        }

    }
}
