// Stand-in for the application framework's state-machine module (DevExpress.ExpressApp.StateMachine):
// states named after the values of an object's state property, and transitions between them.
// A stand-in: only what the project's state machines use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.ExpressApp.StateMachine
{
    public interface IStateMachine
    {
        string Name { get; }
        string StatePropertyName { get; }
        Type TargetObjectType { get; }
        IState StartState { get; }
        IList<IState> States { get; }
        IState FindCurrentState(object targetObject);
        bool ExecuteTransition(object targetObject, IState targetState);
    }

    public interface IState
    {
        string Caption { get; }
        object Marker { get; }
        IStateMachine StateMachine { get; }
        IList<ITransition> Transitions { get; }
    }

    public interface ITransition
    {
        string Caption { get; }
        IState TargetState { get; }
    }

    public interface IStateMachineProvider
    {
        IList<IStateMachine> GetStateMachines();
    }

    public interface IStateMachineUISettings
    {
        bool ExpandActionsInDetailView { get; }
    }
}

namespace DevExpress.ExpressApp.StateMachine.NonPersistent
{
    public class Transition : ITransition
    {
        public Transition(IState targetState) : this(targetState, targetState.Caption) { }
        public Transition(IState targetState, string caption) { TargetState = targetState; Caption = caption; }
        public string Caption { get; set; }
        public IState TargetState { get; }
    }

    public class State : IState
    {
        public State(IStateMachine stateMachine, object marker) : this(stateMachine, marker.ToString(), marker) { }
        public State(IStateMachine stateMachine, string caption, object marker) { StateMachine = stateMachine; Caption = caption; Marker = marker; }
        public string Caption { get; set; }
        public object Marker { get; }
        public IStateMachine StateMachine { get; }
        public IList<ITransition> Transitions { get; } = new List<ITransition>();
    }

    /// <summary>A state machine over the state property of objects of type T.</summary>
    public abstract class StateMachine<T> : IStateMachine
    {
        protected StateMachine(IObjectSpace objectSpace) { ObjectSpace = objectSpace; }
        public IObjectSpace ObjectSpace { get; }
        public abstract string Name { get; }
        public abstract string StatePropertyName { get; }
        public abstract IState StartState { get; }
        public Type TargetObjectType { get { return typeof(T); } }
        public IList<IState> States { get; } = new List<IState>();

        PropertyInfo StateProperty { get { return typeof(T).GetProperty(StatePropertyName); } }

        public IState FindCurrentState(object targetObject)
        {
            object value = StateProperty.GetValue(targetObject, null);
            foreach (IState state in States)
                if (Equals(state.Marker, value)) return state;
            return null;
        }

        /// <summary>Moves the object to the target state when the current state has a transition to it.</summary>
        public bool ExecuteTransition(object targetObject, IState targetState)
        {
            IState current = FindCurrentState(targetObject);
            if (current != null)
            {
                bool allowed = false;
                foreach (ITransition t in current.Transitions) allowed |= t.TargetState == targetState;
                if (!allowed) return false;
            }
            StateProperty.SetValue(targetObject, targetState.Marker, null);
            return true;
        }
    }
}
