// Stand-in for members of the application framework's actions (DevExpress.ExpressApp.Actions.
// ActionBase: ExecuteCompleted, Executing). A stand-in written from the program's calls:
// ExecuteCompleted is raised when the action has run (with its Executed); Executing, the event
// before the run, is not raised: DoExecute (Actions.cs) has no step before the run to raise it from.
using System;
using System.ComponentModel;

namespace DevExpress.ExpressApp.Actions
{
    public abstract partial class ActionBase
    {
        public event EventHandler<ActionBaseEventArgs> ExecuteCompleted { add { Executed += value; } remove { Executed -= value; } }
        public event CancelEventHandler Executing;
    }
}
