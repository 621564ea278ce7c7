/*
 * Declares the state machine for VisitaMedica objects, giving its name, the property that holds
 * the state and how transitions appear in the detail view.
 */
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.StateMachine.NonPersistent;

namespace XPVisiteMediche.Module.PersistentClasses
{
    public partial class StatoVisitaMedicaStateMachine : StateMachine<VisitaMedica>, IStateMachineUISettings
    {
        public override IState StartState
        {
            get { return startState; }
        }

        public override string Name
        {
            get { return "StatoVisitaMedica"; }
        }

        /// <summary>
        /// The framework reads and writes each VisitaMedica's current state through the property
        /// with this name.
        /// </summary>
        public override string StatePropertyName
        {
            get { return "StatoVisitaMedica"; }
        }

        /// <summary>
        /// Returning true shows each transition as its own action in the detail view.
        /// </summary>
        public bool ExpandActionsInDetailView
        {
            get { return true; }

        }
        static StatoVisitaMedicaStateMachine()
        {
        }
    }
}
