// Stand-in for the application framework's state-machine module and controller
// (DevExpress.ExpressApp.StateMachine: StateMachineModule, StateMachineController,
// ExecuteTransitionEventArgs). A stand-in: the change-state action offers the transitions of the
// current object's state in each of its machines; running one moves the object and raises
// TransitionExecuted.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp.StateMachine
{
    public sealed class StateMachineModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(StateMachineController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }

    public class ExecuteTransitionEventArgs : EventArgs
    {
        public ExecuteTransitionEventArgs(object targetObject, ITransition transition) { TargetObject = targetObject; Transition = transition; }
        public object TargetObject { get; }
        public ITransition Transition { get; }
    }

    /// <summary>On views of objects that provide state machines: one action item per transition out of the object's current state.</summary>
    public class StateMachineController : ViewController<ObjectView>
    {
        INotifyPropertyChanged watched;
        public StateMachineController()
        {
            TargetObjectType = typeof(IStateMachineProvider);
            ChangeStateAction = new SingleChoiceAction(this, "ChangeStateAction", PredefinedCategory.Edit) { Caption = "Change State", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            ChangeStateAction.Execute += (s, e) => ExecuteTransition(e.CurrentObject, (ITransition)e.SelectedChoiceActionItem.Data);
        }
        public SingleChoiceAction ChangeStateAction { get; }
        public event EventHandler<ExecuteTransitionEventArgs> TransitionExecuted;

        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += View_CurrentObjectChanged;
            UpdateItems();
        }
        protected override void OnDeactivated()
        {
            View.CurrentObjectChanged -= View_CurrentObjectChanged;
            Watch(null);
            base.OnDeactivated();
        }
        void View_CurrentObjectChanged(object sender, EventArgs e) { UpdateItems(); }
        void Watch(object obj)
        {
            if (watched != null) watched.PropertyChanged -= Object_PropertyChanged;
            watched = obj as INotifyPropertyChanged;
            if (watched != null) watched.PropertyChanged += Object_PropertyChanged;
        }
        void Object_PropertyChanged(object sender, PropertyChangedEventArgs e) { UpdateItems(); }

        /// <summary>The transitions of the current object's present state, grouped under each machine's name.</summary>
        void UpdateItems()
        {
            ChangeStateAction.Items.Clear();
            object obj = View.CurrentObject;
            Watch(obj);
            foreach (IStateMachine machine in (obj as IStateMachineProvider)?.GetStateMachines() ?? new List<IStateMachine>())
            {
                IState state = machine.FindCurrentState(obj);
                var group = new ChoiceActionItem(machine.Name, machine);
                foreach (ITransition t in state?.Transitions ?? new List<ITransition>())
                    group.Items.Add(new ChoiceActionItem(t.Caption, t));
                ChangeStateAction.Items.Add(group);
            }
        }

        public void ExecuteTransition(object targetObject, ITransition transition)
        {
            if (!transition.TargetState.StateMachine.ExecuteTransition(targetObject, transition.TargetState)) return;
            TransitionExecuted?.Invoke(this, new ExecuteTransitionEventArgs(targetObject, transition));
            UpdateItems();
        }
    }
}
