/*
 * StatoCorso lists six course states numbered 0 to 5. StatoCorsoStateMachine applies an XAF state
 * machine to Corso objects, and its start state comes from the startState field.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.StateMachine.NonPersistent;

public enum StatoCorso
{
    DaFare,
    Prenotato,
    Sospeso,
    Bocciato,
    Eseguito,
    Rinuncia
}

namespace XPVisiteMediche.Module
{
    public partial class StatoCorsoStateMachine : StateMachine<Corso>, IStateMachineUISettings
    {

        public override DevExpress.ExpressApp.StateMachine.IState StartState
        {
            get
            {
                return this.startState;
            }
        }
        public override string Name
        {
            get
            {
                // This text is the machine's Name.
                return "Stato del corso";
            }
        }
        /// <summary>
        /// It must match the name of the Corso property that holds the state, because the machine
        /// reads and writes the state through that name.
        /// </summary>
        public override string StatePropertyName { get { return "StatoCorso"; } }

        /// <summary>
        /// True asks the state machine UI to show transitions as expanded actions in detail views.
        /// </summary>
        public bool ExpandActionsInDetailView { get { return true; } }

    }
}
