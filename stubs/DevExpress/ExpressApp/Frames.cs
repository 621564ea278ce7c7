// Stand-in for the application framework's frames, windows and controllers (DevExpress.ExpressApp:
// Frame, Window, Controller, ViewController, WindowController, BoolList, ShowViewParameters).
// A stand-in: a frame holds one view and the controllers made for it; a controller is active while
// its Active list is all true, which the Target* properties decide for each view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp
{
    public enum TemplateContext { ApplicationWindow, View, PopupWindow, LookupWindow, NestedFrame, LookupControl }
    public enum ViewType { Any, ListView, DetailView, DashboardView }
    public enum Nesting { Any, Root, Nested }
    public enum TargetWindow { Default, Current, NewWindow, NewModalWindow }
    public enum ViewEditMode { View, Edit }

    /// <summary>Named reasons, each true or false; the list is true when every reason is true.</summary>
    public partial class BoolList
    {
        readonly Dictionary<string, bool> items = new Dictionary<string, bool>();
        readonly bool emptyValue;
        public BoolList() : this(true) { }
        public BoolList(bool emptyValue) { this.emptyValue = emptyValue; }
        public event EventHandler<EventArgs> ResultValueChanged;
        public bool this[string key]
        {
            get { return !items.TryGetValue(key, out bool v) || v; }
            set { bool old = ResultValue; items[key] = value; if (old != ResultValue) ResultValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public bool ResultValue { get { return items.Count == 0 ? emptyValue : items.Values.All(v => v); } }
        public void RemoveItem(string key) { bool old = ResultValue; items.Remove(key); if (old != ResultValue) ResultValueChanged?.Invoke(this, EventArgs.Empty); }
        public bool Contains(string key) { return items.ContainsKey(key); }
        public static implicit operator bool(BoolList list) { return list.ResultValue; }
    }

    public class ViewChangedEventArgs : EventArgs
    {
        public ViewChangedEventArgs(View view) { View = view; }
        public View View { get; }
    }

    public class ViewChangingEventArgs : EventArgs
    {
        public ViewChangingEventArgs(View view, Frame sourceFrame) { View = view; SourceFrame = sourceFrame; }
        public View View { get; }
        public Frame SourceFrame { get; }
    }

    public class Frame : IDisposable
    {
        readonly List<Controller> controllers = new List<Controller>();
        public Frame(XafApplication application, TemplateContext context) { Application = application; Context = context; }
        public XafApplication Application { get; }
        public TemplateContext Context { get; }
        public View View { get; private set; }
        public IFrameTemplate Template { get; protected set; }
        public IEnumerable<Controller> Controllers { get { return controllers; } }
        public event EventHandler<ViewChangingEventArgs> ViewChanging;
        public event EventHandler<ViewChangedEventArgs> ViewChanged;
        public event EventHandler Disposed;

        internal void RegisterControllers(IEnumerable<Controller> list) { foreach (var c in list) SetController(c); }
        public void SetController(Controller controller)
        {
            controller.Application = Application;
            controllers.Add(controller);
            controller.SetFrame(this);
        }

        public T GetController<T>() where T : Controller { return controllers.OfType<T>().FirstOrDefault(); }
        public IEnumerable<ActionBase> Actions { get { return controllers.Where(c => c.Active).SelectMany(c => c.Actions).Where(a => a.Active); } }

        /// <summary>Shows the view in the frame: controllers leave the old view and activate for the new one by their targets.</summary>
        public virtual bool SetView(View view, Frame sourceFrame = null)
        {
            ViewChanging?.Invoke(this, new ViewChangingEventArgs(view, sourceFrame));
            foreach (var c in controllers.OfType<ViewController>()) c.SetView(null);
            if (View != null && View != view) View.Dispose();
            View = view;
            if (view != null) view.Frame = this;
            foreach (var c in controllers.OfType<ViewController>()) c.SetView(view);
            ViewChanged?.Invoke(this, new ViewChangedEventArgs(view));
            if (view != null) { view.CreateControls(); foreach (var c in controllers.OfType<ViewController>().Where(c => c.Active)) c.RaiseControlsCreated(); }
            OnViewShown();
            return true;
        }

        protected virtual void OnViewShown() { }

        public virtual void Dispose()
        {
            // Controllers are only detached from the view here and are not disposed, unlike XAF,
            // where disposing a frame also disposes its controllers.
            foreach (var c in controllers.OfType<ViewController>()) c.SetView(null);
            View?.Dispose();
            Disposed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Window : Frame
    {
        public Window(XafApplication application, TemplateContext context, bool isMain) : base(application, context) { IsMain = isMain; }
        public bool IsMain { get; }
        /// <summary>The refusal message of the logon window or a password popup, shown in the window.</summary>
        public string LogonError { get; set; }
        internal void SetTemplate(IFrameTemplate template) { Template = template; }
        internal event EventHandler<CancelEventArgs> Closing;
        public event EventHandler Closed;
        /// <summary>Closes the window's form, unless a Closing handler keeps it open; the window, its controllers and its view are done with.</summary>
        public void Close() { var closing = new CancelEventArgs(); Closing?.Invoke(this, closing); if (closing.Cancel) return; Closed?.Invoke(this, EventArgs.Empty); Dispose(); (Template as System.Windows.Forms.Form)?.Close(); }
        protected override void OnViewShown() { (Template as IViewHolder)?.ShowView(View); }
    }

    public class ActionList : List<ActionBase> { }

    public abstract partial class Controller : Component
    {
        protected Controller() { Active.ResultValueChanged += (s, e) => { if (Active) OnActivatedCore(); else OnDeactivatedCore(); }; Active["Frame"] = false; }
        public XafApplication Application { get; set; }
        public Frame Frame { get; private set; }
        public BoolList Active { get; } = new BoolList();
        public BoolList Enabled { get; } = new BoolList();
        public ActionList Actions { get; } = new ActionList();
        public string Name { get { return GetType().FullName; } }
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        public event EventHandler FrameAssigned;

        internal virtual void SetFrame(Frame frame)
        {
            Frame = frame;
            foreach (var a in Actions) a.Controller = this;
            OnFrameAssigned();
            FrameAssigned?.Invoke(this, EventArgs.Empty);
            Active["Frame"] = true;
        }

        bool activated;
        void OnActivatedCore() { if (activated) return; activated = true; OnActivated(); Activated?.Invoke(this, EventArgs.Empty); }
        void OnDeactivatedCore() { if (!activated) return; activated = false; OnDeactivated(); Deactivated?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnFrameAssigned() { }
        protected virtual void OnActivated() { }
        protected virtual void OnDeactivated() { }
    }

    public class WindowController : Controller
    {
        public Window Window { get { return Frame as Window; } }
        public WindowType TargetWindowType { get; set; }
        internal override void SetFrame(Frame frame)
        {
            Active["Window"] = TargetWindowType == WindowType.Any || (TargetWindowType == WindowType.Main) == (frame is Window w && w.IsMain);
            base.SetFrame(frame);
        }
    }

    public enum WindowType { Any, Main, Child }

    public partial class ViewController : Controller
    {
        public ViewController() { Active["View"] = false; }
        public View View { get; private set; }
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public string TargetViewId { get; set; }
        public event EventHandler ViewControlsCreated;

        internal void SetView(View view)
        {
            if (view == null) { Active["View"] = false; View = null; return; }
            View = view;
            Active["View"] = Accepts(view) && Fits(view);
        }

        internal virtual bool Accepts(View view) { return true; }

        bool Fits(View view)
        {
            var ov = view as ObjectView;
            if (TargetObjectType != null && (ov == null || ov.ObjectTypeInfo == null || !TargetObjectType.IsAssignableFrom(ov.ObjectTypeInfo.Type))) return false;
            if (TargetViewType == ViewType.ListView && !(view is ListView)) return false;
            if (TargetViewType == ViewType.DetailView && !(view is DetailView)) return false;
            if (TargetViewType == ViewType.DashboardView && !(view is DashboardView)) return false;
            if (TargetViewNesting != Nesting.Any && (TargetViewNesting == Nesting.Root) != view.IsRoot) return false;
            if (!string.IsNullOrEmpty(TargetViewId) && !TargetViewId.Split(';').Select(s => s.Trim()).Contains(view.Id)) return false;
            return true;
        }

        internal void RaiseControlsCreated() { OnViewControlsCreated(); ViewControlsCreated?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnViewControlsCreated() { }
    }

    public class ViewController<ViewT> : ViewController where ViewT : View
    {
        public ViewController()
        {
            TargetViewType = typeof(ViewT) == typeof(ListView) ? ViewType.ListView : typeof(ViewT) == typeof(DetailView) ? ViewType.DetailView
                : typeof(ViewT) == typeof(DashboardView) ? ViewType.DashboardView : ViewType.Any;
        }
        public new ViewT View { get { return (ViewT)base.View; } }
        internal override bool Accepts(View view) { return view is ViewT; }
    }

    public class ShowViewSource
    {
        public ShowViewSource(Frame sourceFrame, ActionBase sourceAction) { SourceFrame = sourceFrame; SourceAction = sourceAction; }
        public Frame SourceFrame { get; }
        public ActionBase SourceAction { get; }
    }

    public class ShowViewParameters
    {
        public ShowViewParameters() { }
        public ShowViewParameters(View view) { CreatedView = view; }
        public View CreatedView { get; set; }
        public TargetWindow TargetWindow { get; set; }
        public List<Controller> Controllers { get; } = new List<Controller>();
        public TemplateContext Context { get; set; }
        public bool CreateAllControllers { get; set; } = true;
    }

    /// <summary>Shows a view where the parameters ask: in the main window, or in a new (popup) window.</summary>
    public partial class ShowViewStrategyBase
    {
        readonly XafApplication application;
        public ShowViewStrategyBase(XafApplication application) { this.application = application; }
        /// <summary>The windows opened by ShowView, the one opened or activated last at the end.</summary>
        public List<Window> Windows { get; } = new List<Window>();
        /// <summary>The model's UI type is tabbed MDI.</summary>
        internal bool IsMdi { get { return (application.Model?.Options as Model.IModelOptionsWin)?.UIType == Model.UIType.TabbedMDI; } }

        public void ShowView(ShowViewParameters parameters, ShowViewSource source)
        {
            var view = parameters.CreatedView;
            if (view == null) return;
            bool inPlace = parameters.TargetWindow == TargetWindow.Current || (parameters.TargetWindow == TargetWindow.Default && view is ListView && view.IsRoot);
            Frame target = inPlace ? (source?.SourceFrame ?? application.MainWindow) : null;
            // tabbed MDI: the main window keeps the navigation and each of its views gets a child window of its own (a form of its own here)
            if (target == application.MainWindow && IsMdi) target = null;
            // and a view already open in a window of its own is activated there instead of opened twice, its object space reloaded
            // (unless it holds changes not saved) so that it shows what was saved meanwhile
            var open = target == null && inPlace ? Windows.FirstOrDefault(w => w.View?.Id == view.Id && (w.Template as System.Windows.Forms.Form)?.IsDisposed == false) : null;
            if (open != null)
            {
                var openSpace = (open.View as ObjectView)?.ObjectSpace;
                if (openSpace != null && !openSpace.IsModified) openSpace.Refresh();
                view.Dispose(); open.View.Refresh(); Windows.Remove(open); Windows.Add(open); ((System.Windows.Forms.Form)open.Template).Activate(); return;
            }
            if (target == null)
            {
                var window = application.CreateWindow(parameters.TargetWindow == TargetWindow.NewModalWindow ? TemplateContext.PopupWindow : TemplateContext.View, parameters.Controllers, false);
                Windows.Add(window);
                (application as Win.WinApplication)?.CreateTemplate(window);
                target = window;
            }
            target.SetView(view, source?.SourceFrame);
            if (target != application.MainWindow && target != source?.SourceFrame) (((Window)target).Template as System.Windows.Forms.Form)?.Show();
        }
    }
}
