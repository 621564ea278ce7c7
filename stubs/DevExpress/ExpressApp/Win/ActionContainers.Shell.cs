// Stand-in for the application framework's action container view item and its buttons container
// (DevExpress.ExpressApp.Win.Editors: WinActionContainerViewItem; DevExpress.ExpressApp.Templates:
// ActionBaseItem; DevExpress.ExpressApp.Win.Templates.ActionContainers: ButtonsContainer,
// ButtonsContainersSimpleActionItem, ActionItemEventArgs; DevExpress.XtraEditors: SimpleButton).
// A stand-in in plain WinForms written from the program's calls: the view item's control is a row
// of buttons; each simple action registered with it becomes a button that runs the action, and
// ActionItemAdding is raised before the button is added.
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.Templates.ActionContainers;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }
}

namespace DevExpress.ExpressApp.Templates
{
    /// <summary>An action shown in a container.</summary>
    public abstract class ActionBaseItem
    {
        protected ActionBaseItem(ActionBase action) { Action = action; }
        public ActionBase Action { get; }
    }
}

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers
{
    public class ActionItemEventArgs : EventArgs
    {
        public ActionItemEventArgs(ActionBaseItem item) { Item = item; }
        public ActionBaseItem Item { get; }
    }

    /// <summary>A simple action as a button that runs it.</summary>
    public class ButtonsContainersSimpleActionItem : ActionBaseItem
    {
        public ButtonsContainersSimpleActionItem(SimpleAction action) : base(action)
        {
            var button = new XtraEditors.SimpleButton { Text = action.Caption ?? action.Id, AutoSize = true };
            button.Click += (s, e) => action.DoExecute();
            Control = button;
        }
        public Control Control { get; }
    }

    /// <summary>A row of buttons, one for each simple action registered.</summary>
    public class ButtonsContainer : FlowLayoutPanel
    {
        public event EventHandler<ActionItemEventArgs> ActionItemAdding;
        public void Register(ActionBase action)
        {
            var simple = action as SimpleAction;
            if (simple == null) return;
            var item = new ButtonsContainersSimpleActionItem(simple);
            ActionItemAdding?.Invoke(this, new ActionItemEventArgs(item));
            Controls.Add(item.Control);
        }
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    /// <summary>A detail-view item holding a buttons container; ControlCreated tells when the container exists.</summary>
    public class WinActionContainerViewItem : ViewItem
    {
        public WinActionContainerViewItem(View view, string id) : base(view, id) { }
        public event EventHandler ControlCreated;
        protected override Control CreateControlCore()
        {
            Control = new ButtonsContainer { AutoSize = true };
            ControlCreated?.Invoke(this, EventArgs.Empty);
            return Control;
        }
    }
}
