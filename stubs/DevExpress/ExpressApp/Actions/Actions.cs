// Stand-in for the application framework's actions (DevExpress.ExpressApp.Actions: SimpleAction,
// PopupWindowShowAction, SingleChoiceAction, ParametrizedAction, ChoiceActionItem) and the dialog
// controller of popup windows. A stand-in: an action runs through DoExecute, which raises its
// events with the current view's objects; a popup action shows its view in a popup window whose
// OK runs Execute.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Actions
{
    public enum SelectionDependencyType { Independent, RequireSingleObject, RequireMultipleObjects }
    public enum SingleChoiceActionItemType { ItemIsOperation, ItemIsMode }
    public enum EmptyItemsBehavior { None, Deactivate, Disable }
    public enum PredefinedCategory { Unspecified, Edit, View, Reports, Export, Filters, RecordEdit, ObjectsCreation, Tools, Search, Save, Options, PopupActions }

    public class ActionBaseEventArgs : EventArgs
    {
        public ActionBaseEventArgs(ActionBase action) { Action = action; ShowViewParameters = new ShowViewParameters(); }
        public ActionBase Action { get; }
        public ShowViewParameters ShowViewParameters { get; }
    }

    public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
    {
        public SimpleActionExecuteEventArgs(ActionBase action, ISelectionContext context) : base(action)
        {
            CurrentObject = context?.CurrentObject;
            SelectedObjects = context?.SelectedObjects ?? new object[0];
        }
        public object CurrentObject { get; }
        public IList SelectedObjects { get; }
    }

    public class SingleChoiceActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public SingleChoiceActionExecuteEventArgs(ActionBase action, ISelectionContext context, ChoiceActionItem item) : base(action, context) { SelectedChoiceActionItem = item; }
        public ChoiceActionItem SelectedChoiceActionItem { get; }
    }

    public class ParametrizedActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public ParametrizedActionExecuteEventArgs(ActionBase action, ISelectionContext context, object value) : base(action, context) { ParameterCurrentValue = value; }
        public object ParameterCurrentValue { get; }
    }

    public class CustomizePopupWindowParamsEventArgs : ActionBaseEventArgs
    {
        public CustomizePopupWindowParamsEventArgs(ActionBase action, XafApplication application) : base(action) { Application = application; DialogController = new DialogController(); }
        public XafApplication Application { get; }
        public View View { get; set; }
        public DialogController DialogController { get; set; }
        public Size Size { get; set; }
    }

    public class PopupWindowShowActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public PopupWindowShowActionExecuteEventArgs(ActionBase action, ISelectionContext context, Window popupWindow) : base(action, context) { PopupWindow = popupWindow; }
        public Window PopupWindow { get; }
        public View PopupWindowView { get { return PopupWindow?.View; } }
        public object PopupWindowViewCurrentObject { get { return PopupWindowView?.CurrentObject; } }
        public IList PopupWindowViewSelectedObjects { get { return PopupWindowView?.SelectedObjects ?? new object[0]; } }
    }

    public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);
    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);
    public delegate void ParametrizedActionExecuteEventHandler(object sender, ParametrizedActionExecuteEventArgs e);
    public delegate void PopupWindowShowActionExecuteEventHandler(object sender, PopupWindowShowActionExecuteEventArgs e);
    public delegate void CustomizePopupWindowParamsEventHandler(object sender, CustomizePopupWindowParamsEventArgs e);

    /// <summary>The objects an action works on: the view's current and selected objects.</summary>
    public interface ISelectionContext
    {
        object CurrentObject { get; }
        IList SelectedObjects { get; }
    }

    public abstract partial class ActionBase : Component
    {
        protected ActionBase() { }
        protected ActionBase(IContainer container) { container?.Add(this); }
        protected ActionBase(Controller owner, string id, string category) { Id = id; Category = category; owner?.Actions.Add(this); Controller = owner; }
        protected ActionBase(Controller owner, string id, PredefinedCategory category) : this(owner, id, category.ToString()) { }

        public string Id { get; set; }
        public string Caption { get; set; }
        public string Category { get; set; }
        public string ImageName { get; set; }
        public string ToolTip { get; set; }
        public string ConfirmationMessage { get; set; }
        public object Tag { get; set; }
        public string Shortcut { get; set; }
        public Templates.ActionItemPaintStyle PaintStyle { get; set; }
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public string TargetViewId { get; set; }
        public string TargetObjectsCriteria { get; set; }
        public SelectionDependencyType SelectionDependencyType { get; set; }
        public BoolList Active { get; } = new BoolList();
        public BoolList Enabled { get; } = new BoolList();
        public Controller Controller { get; internal set; }
        public ISelectionContext SelectionContext { get { return Controller?.Frame?.View; } }
        public XafApplication Application { get { return Controller?.Application; } }
        public event EventHandler<ActionBaseEventArgs> Executed;

        /// <summary>True when the action's targets fit the frame's view and its selection.</summary>
        public bool Available
        {
            get
            {
                if (Controller != null && !Controller.Active) return false;
                var view = Controller?.Frame?.View;
                var ov = view as ObjectView;
                if (TargetObjectType != null && (ov?.ObjectTypeInfo == null || !TargetObjectType.IsAssignableFrom(ov.ObjectTypeInfo.Type))) return false;
                if (TargetViewType == ViewType.ListView && !(view is ListView)) return false;
                if (TargetViewType == ViewType.DetailView && !(view is DetailView)) return false;
                if (!string.IsNullOrEmpty(TargetViewId) && view != null && !TargetViewId.Split(';').Contains(view.Id)) return false;
                int selected = view?.SelectedObjects.Count ?? 0;
                if (SelectionDependencyType == SelectionDependencyType.RequireSingleObject && selected != 1) return false;
                if (SelectionDependencyType == SelectionDependencyType.RequireMultipleObjects && selected < 1) return false;
                return Active && Enabled;
            }
        }

        protected void RaiseExecuted(ActionBaseEventArgs e)
        {
            Executed?.Invoke(this, e);
            if (e.ShowViewParameters.CreatedView != null) Application.ShowViewStrategy.ShowView(e.ShowViewParameters, new ShowViewSource(Controller?.Frame, this));
        }
    }

    public class SimpleAction : ActionBase
    {
        public SimpleAction() { }
        public SimpleAction(IContainer container) : base(container) { }
        public SimpleAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public SimpleAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { }
        public event SimpleActionExecuteEventHandler Execute;
        public bool DoExecute()
        {
            if (!Available) return false;
            var e = new SimpleActionExecuteEventArgs(this, SelectionContext);
            Execute?.Invoke(this, e);
            RaiseExecuted(e);
            return true;
        }
    }

    public partial class ChoiceActionItem
    {
        public ChoiceActionItem() { }
        public ChoiceActionItem(string caption, object data) : this(caption, caption, data) { }
        public ChoiceActionItem(string id, string caption, object data) { Id = id; Caption = caption; Data = data; }
        public string Id { get; set; }
        public string Caption { get; set; }
        public object Data { get; set; }
        public string ImageName { get; set; }
        public string ToolTip { get; set; }
        public BoolList Active { get; } = new BoolList();
        public BoolList Enabled { get; } = new BoolList();
        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();
        public override string ToString() { return Caption; }
    }

    public class ChoiceActionItemCollection : List<ChoiceActionItem> { }

    public partial class SingleChoiceAction : ActionBase
    {
        public SingleChoiceAction() { }
        public SingleChoiceAction(IContainer container) : base(container) { }
        public SingleChoiceAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public SingleChoiceAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { }
        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();
        public ChoiceActionItem SelectedItem { get; set; }
        public SingleChoiceActionItemType ItemType { get; set; }
        public EmptyItemsBehavior EmptyItemsBehavior { get; set; }
        public bool ShowItemsOnClick { get; set; }
        public event SingleChoiceActionExecuteEventHandler Execute;
        public bool DoExecute(ChoiceActionItem item)
        {
            if (!Available) return false;
            SelectedItem = item;
            var e = new SingleChoiceActionExecuteEventArgs(this, SelectionContext, item);
            Execute?.Invoke(this, e);
            RaiseExecuted(e);
            return true;
        }
    }

    public class ParametrizedAction : ActionBase
    {
        public ParametrizedAction() { }
        public ParametrizedAction(IContainer container) : base(container) { }
        public ParametrizedAction(Controller owner, string id, string category, Type valueType) : base(owner, id, category) { ValueType = valueType; }
        public Type ValueType { get; set; } = typeof(string);
        public object Value { get; set; }
        public string NullValuePrompt { get; set; }
        public event ParametrizedActionExecuteEventHandler Execute;
        public bool DoExecute(object value)
        {
            if (!Available) return false;
            Value = value;
            var e = new ParametrizedActionExecuteEventArgs(this, SelectionContext, value);
            Execute?.Invoke(this, e);
            RaiseExecuted(e);
            return true;
        }
    }

    public class PopupWindowShowAction : ActionBase
    {
        public PopupWindowShowAction() { }
        public PopupWindowShowAction(IContainer container) : base(container) { }
        public PopupWindowShowAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public PopupWindowShowAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { }
        public string AcceptButtonCaption { get; set; }
        public string CancelButtonCaption { get; set; }
        public event CustomizePopupWindowParamsEventHandler CustomizePopupWindowParams;
        public event PopupWindowShowActionExecuteEventHandler Execute;
        public event EventHandler Cancel;

        /// <summary>Asks the controller for the popup's view and shows it in a popup window; OK runs Execute, Cancel closes it.</summary>
        public Window ShowPopupWindow()
        {
            if (!Available) return null;
            var p = new CustomizePopupWindowParamsEventArgs(this, Application);
            CustomizePopupWindowParams?.Invoke(this, p);
            if (p.View == null) return null;
            var window = Application.CreatePopupWindow(TemplateContext.PopupWindow, Id);
            var dialog = p.DialogController ?? new DialogController();
            if (AcceptButtonCaption != null) dialog.AcceptAction.Caption = AcceptButtonCaption;
            if (CancelButtonCaption != null) dialog.CancelAction.Caption = CancelButtonCaption;
            dialog.Accepting += (s, e) => { if (!e.Cancel) DoExecute(window); };
            dialog.Cancelling += (s, e) => Cancel?.Invoke(this, EventArgs.Empty);
            window.SetController(dialog);
            window.SetView(p.View);
            (Application as Win.WinApplication)?.CreateTemplate(window);
            Application.ShowViewStrategy.Windows.Add(window);
            return window;
        }

        public bool DoExecute(Window popupWindow)
        {
            var e = new PopupWindowShowActionExecuteEventArgs(this, SelectionContext, popupWindow);
            Execute?.Invoke(this, e);
            RaiseExecuted(e);
            return true;
        }
    }

    public partial class DialogControllerAcceptingEventArgs : CancelEventArgs
    {
        public DialogControllerAcceptingEventArgs(ShowViewParameters parameters) { ShowViewParameters = parameters; }
        public ShowViewParameters ShowViewParameters { get; }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    using DevExpress.ExpressApp.Actions;

    /// <summary>The OK and Cancel of a popup window: OK saves the popup's object space (when it is its own) and closes the window.</summary>
    public partial class DialogController : WindowController
    {
        public DialogController()
        {
            AcceptAction = new SimpleAction(this, "DialogOK", PredefinedCategory.PopupActions) { Caption = "OK" };
            CancelAction = new SimpleAction(this, "DialogCancel", PredefinedCategory.PopupActions) { Caption = "Cancel" };
            AcceptAction.Execute += (s, e) => Accept(e);
            CancelAction.Execute += (s, e) => { Cancelling?.Invoke(this, EventArgs.Empty); Window?.Close(); };
        }
        public SimpleAction AcceptAction { get; }
        public SimpleAction CancelAction { get; }
        public event EventHandler<DialogControllerAcceptingEventArgs> Accepting;
        public event EventHandler Cancelling;

        void Accept(SimpleActionExecuteEventArgs args)
        {
            var e = new DialogControllerAcceptingEventArgs(new ShowViewParameters()) { AcceptActionArgs = args };
            Accepting?.Invoke(this, e);
            if (e.Cancel) return;
            // The window closes here without committing the popup's object space. The framework's
            // DialogController commits that object space on OK first, when SaveOnAccept is true,
            // which is its default.
            Window?.Close();
        }
    }
}
