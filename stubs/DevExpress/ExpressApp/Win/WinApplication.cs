// Stand-in for the application framework's Windows Forms application and window templates
// (DevExpress.ExpressApp.Win: WinApplication; DevExpress.ExpressApp.Win.Utils: DXSplashScreen;
// DevExpress.ExpressApp.Templates). A stand-in in plain WinForms: the logon window and popups are a
// form with the view and OK/Cancel; the main window has the navigation on the left, the actions in
// a tool strip that follows their state (as a nested list has) and the current view in the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp.Templates
{
    public interface IFrameTemplate { }
    internal interface IViewHolder { void ShowView(View view); }
}

namespace DevExpress.ExpressApp.Win
{
    public partial class WinApplication : XafApplication
    {
        public bool UseLightStyle { get; set; }
        public bool UseOldTemplates { get; set; }

        ApplicationContext loop;

        /// <summary>Logon (through the logon window when the authentication asks for it), then the main window; the loop's main form is the
        /// logon window while no one is logged on, else the main window: it ends when that form closes (Cancel in the logon window).</summary>
        public override void Start()
        {
            SplashScreen?.Stop();
            var security = Security as SecurityStrategy;
            XtraEditors.XtraMessageBox.MainLoopRuns = true;
            loop = new ApplicationContext();
            if (security != null && security.Authentication.AskLogonParametersViaUI) ShowLogonWindow();
            else { if (security != null) Logon(); ShowMainWindow(); }
            System.Windows.Forms.Application.Run(loop);
        }

        /// <summary>Log Off: the open windows close and the user is logged off (XafApplication.Logoff), then the logon window takes the main window's place.</summary>
        public override bool Logoff()
        {
            Window main = MainWindow;
            if (!base.Logoff()) return false;
            ShowLogonWindow();
            main?.Close();
            return true;
        }

        /// <summary>The logon window, not modal (the last of ShowViewStrategy.Windows); once it closes logged on, the main window opens.</summary>
        void ShowLogonWindow()
        {
            Window logon = CreateLogonWindow();
            logon.Closed += (s, e) => { if (((SecurityStrategy)Security).User != null) ShowMainWindow(); };
            ShowViewStrategy.Windows.Add(logon);
            Show((Form)CreateTemplate(logon));
        }

        void ShowMainWindow() { Show((Form)ShowStartupWindow().Template); }
        void Show(Form form) { if (loop != null) loop.MainForm = form; form.Show(); }

        public override Window ShowStartupWindow()
        {
            var window = base.ShowStartupWindow();
            CreateTemplate(window);
            window.GetController<WindowTemplateController>()?.UpdateWindowStatusMessages();
            var navigation = window.GetController<ShowNavigationItemController>();
            var first = navigation?.AllItems.FirstOrDefault(i => i.Data is IModelNavigationItem n && n.View != null);
            if (first != null) navigation.ShowNavigationItemAction.DoExecute(first);
            return window;
        }

        public override void HandleException(Exception e)
        {
            base.HandleException(e);
            DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
        }

        internal IFrameTemplate CreateTemplate(Window window)
        {
            var form = new WinWindowTemplate(window);
            window.SetTemplate(form);
            return form;
        }
    }

    /// <summary>A window's form: navigation (main window), actions, the view, OK/Cancel (popups) and the logon message.</summary>
    internal class WinWindowTemplate : Form, IFrameTemplate, IViewHolder
    {
        readonly Window window;
        readonly ActionsToolStrip actions;
        readonly Panel viewPanel = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        readonly Label message = new Label { Dock = DockStyle.Bottom, AutoSize = true, ForeColor = System.Drawing.Color.DarkRed };

        public WinWindowTemplate(Window window)
        {
            this.window = window;
            actions = new ActionsToolStrip(window);
            Text = window.Application.ApplicationName;
            Width = 900; Height = 600;
            Controls.Add(viewPanel);
            var navigation = window.GetController<ShowNavigationItemController>();
            if (window.IsMain && navigation != null)
            {
                var tree = new TreeView { Dock = DockStyle.Left, Width = 220 };
                foreach (var item in navigation.ShowNavigationItemAction.Items) tree.Nodes.Add(Node(item));
                tree.NodeMouseDoubleClick += (s, e) => navigation.ShowNavigationItemAction.DoExecute((ChoiceActionItem)e.Node.Tag);
                Controls.Add(tree);
            }
            Controls.Add(actions);
            Controls.Add(message);
            Controls.Add(buttons);
            ShowView(window.View);
            // the close box of a view's window closes the window, which may ask about the view's changes and stay open
            bool closed = false;
            window.Closed += (s, e) => closed = true;
            if (window.Context == TemplateContext.View) FormClosing += (s, e) => { if (!closed) { e.Cancel = true; window.Close(); } };
        }

        static TreeNode Node(ChoiceActionItem item)
        {
            var node = new TreeNode(item.Caption) { Tag = item };
            foreach (var child in item.Items) node.Nodes.Add(Node(child));
            return node;
        }

        public void ShowView(View view)
        {
            viewPanel.Controls.Clear();
            actions.ShowView(view);
            buttons.Controls.Clear();
            message.Text = window.LogonError;
            if (view == null) return;
            Text = view.Caption ?? view.Id;
            viewPanel.Controls.Add(view.Control);
            foreach (var action in window.Actions.OfType<SimpleAction>().Where(a => a.Category == PredefinedCategory.PopupActions.ToString()))
            {
                var button = new Button { Text = action.Caption };
                var a = action;
                button.Click += (s, e) => { a.DoExecute(); message.Text = window.LogonError; };
                buttons.Controls.Add(button);
            }
        }
    }

    /// <summary>A frame's actions in a tool strip (not the navigation's nor a popup's OK/Cancel): a button per action, a drop-down
    /// of its items (built as it opens) for a choice action, a text box beside the button of a parametrized action. Each shows
    /// while its controller and itself are active and is enabled while it is available, following their changes and the view's selection.</summary>
    internal class ActionsToolStrip : ToolStrip
    {
        public ActionsToolStrip(Frame frame)
        {
            Dock = DockStyle.Top;
            foreach (var controller in frame.Controllers.Where(c => !(c is ShowNavigationItemController)))
            {
                controller.Active.ResultValueChanged += (s, e) => UpdateItems();
                foreach (var action in controller.Actions.Where(a => a.Category != PredefinedCategory.PopupActions.ToString()))
                {
                    action.Active.ResultValueChanged += (s, e) => UpdateItems();
                    action.Enabled.ResultValueChanged += (s, e) => UpdateItems();
                    Items.AddRange(ItemsOf(action));
                }
            }
        }

        /// <summary>The frame shows the view: the items follow its selection; a parametrized action's box shows the action's value.</summary>
        public void ShowView(View view)
        {
            if (view != null) view.SelectionChanged += (s, e) => UpdateItems();
            foreach (var box in Items.OfType<ToolStripTextBox>()) box.Text = Convert.ToString(((ParametrizedAction)box.Tag).Value);
            UpdateItems();
        }

        void UpdateItems()
        {
            foreach (ToolStripItem item in Items)
            {
                var action = (ActionBase)item.Tag;
                item.Available = action.Controller.Active && action.Active;
                item.Enabled = action.Available;
            }
        }

        static ToolStripItem[] ItemsOf(ActionBase action)
        {
            string caption = action.Caption ?? action.Id;
            if (action is SingleChoiceAction choice)
            {
                var menu = new ToolStripDropDownButton(caption) { Tag = action };
                menu.DropDownOpening += (s, e) => AddItems(menu.DropDownItems, choice.Items, choice);
                return new ToolStripItem[] { menu };
            }
            if (action is ParametrizedAction parametrized)
            {
                var box = new ToolStripTextBox { Tag = action };
                GC.SuppressFinalize(box); // Mono's finalizer lays out the gone tool strip again and crashes the process
                // a typed text the action's value type cannot be made from does not run it
                return new ToolStripItem[] { box, new ToolStripButton(caption, null, (s, e) => { if (PropertyEditor.TryParse(parametrized.ValueType, box.Text, out object value)) parametrized.DoExecute(value); }) { Tag = action } };
            }
            return new ToolStripItem[] { new ToolStripButton(caption, null, (s, e) => Run(action)) { Tag = action } };
        }

        static void Run(ActionBase action)
        {
            if (action is SimpleAction simple) simple.DoExecute();
            else if (action is PopupWindowShowAction popup) (popup.ShowPopupWindow()?.Template as Form)?.ShowDialog();
        }

        /// <summary>The choice items, with their sub-items, as menu items; picking one without sub-items runs the action with it.</summary>
        static void AddItems(ToolStripItemCollection menu, IEnumerable<ChoiceActionItem> items, SingleChoiceAction action)
        {
            menu.Clear();
            foreach (var item in items.Where(i => i.Active))
            {
                var entry = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                if (item.Items.Count > 0) AddItems(entry.DropDownItems, item.Items, action);
                else entry.Click += (s, e) => action.DoExecute(item);
                menu.Add(entry);
            }
        }
    }
}

namespace DevExpress.ExpressApp.Win.Utils
{
    /// <summary>Shows a form of the given type while the application sets up.</summary>
    public partial class DXSplashScreen : ISplash
    {
        readonly Type formType;
        Form form;
        public DXSplashScreen(Type formType) { this.formType = formType; }
        public void Start() { form = (Form)Activator.CreateInstance(formType); form.Show(); form.Refresh(); }
        public void Stop() { form?.Close(); form = null; }
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    /// <summary>Closing a window (not a popup) whose view has changes not saved: AutoCommit saves, Confirmation asks (Yes saves, No discards, Cancel keeps the window open), AutoRollback discards.</summary>
    public class WinModificationsController : ModificationsController
    {
        protected override void OnFrameAssigned() { base.OnFrameAssigned(); if (Frame is Window w && w.Context != TemplateContext.PopupWindow) w.Closing += Window_Closing; }
        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Active || !View.ObjectSpace.IsModified || ModificationsHandlingMode == ModificationsHandlingMode.AutoRollback) return;
            DialogResult answer = ModificationsHandlingMode == ModificationsHandlingMode.AutoCommit ? DialogResult.Yes
                : XtraEditors.XtraMessageBox.Show("Do you want to save changes?", Application.ApplicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes) View.ObjectSpace.CommitChanges();
            else if (answer == DialogResult.Cancel) e.Cancel = true;
        }
    }
}
