using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.StateMachine.NonPersistent;

namespace XPVisiteMediche.Module.PersistentClasses
{
    public partial class StatoVisitaMedicaStateMachine
    {
        private IState startState;

        /// <summary>
        /// One state per StatoVisitaMedica value, each with a transition to every other one; a new
        /// visit starts in Aperta.
        /// </summary>
        public StatoVisitaMedicaStateMachine(IObjectSpace objectSpace) : base(objectSpace)
        {
            foreach (StatoVisitaMedica stato in Enum.GetValues(typeof(StatoVisitaMedica)))
                States.Add(new State(this, stato));
            foreach (IState from in States)
                foreach (IState to in States)
                    if (from != to) from.Transitions.Add(new Transition(to));
            startState = States[(int)StatoVisitaMedica.Aperta];
        }
    }
}
