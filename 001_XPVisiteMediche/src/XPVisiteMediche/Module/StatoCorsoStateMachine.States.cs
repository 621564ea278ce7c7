using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.StateMachine.NonPersistent;

namespace XPVisiteMediche.Module
{
    public partial class StatoCorsoStateMachine
    {
        private IState startState;

        /// <summary>
        /// One state per StatoCorso value, each with a transition to every other one; a new course
        /// starts in DaFare.
        /// </summary>
        public StatoCorsoStateMachine(IObjectSpace objectSpace) : base(objectSpace)
        {
            foreach (StatoCorso stato in Enum.GetValues(typeof(StatoCorso)))
                States.Add(new State(this, stato));
            foreach (IState from in States)
                foreach (IState to in States)
                    if (from != to) from.Transitions.Add(new Transition(to));
            startState = States[(int)StatoCorso.DaFare];
        }
    }
}
