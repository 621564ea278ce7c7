// Stand-in for the application framework's Windows Forms application and window templates
// (DevExpress.ExpressApp.Win: WinApplication; DevExpress.ExpressApp.Win.Utils: DXSplashScreen;
// DevExpress.ExpressApp.Templates). A stand-in in plain WinForms: the logon window and popups are a
// form with the view and OK/Cancel; the main window has the navigation on the left, the actions in
// a tool strip and the current view in the rest.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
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
        readonly ToolStrip actions = new ToolStrip { Dock = DockStyle.Top };
        readonly Panel viewPanel = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        readonly Label message = new Label { Dock = DockStyle.Bottom, AutoSize = true, ForeColor = System.Drawing.Color.DarkRed };

        public WinWindowTemplate(Window window)
        {
            this.window = window;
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
            actions.Items.Clear();
            buttons.Controls.Clear();
            message.Text = window.LogonError;
            if (view == null) return;
            Text = view.Caption ?? view.Id;
            viewPanel.Controls.Add(view.Control);
            foreach (var action in window.Actions.Where(a => a.Category != PredefinedCategory.PopupActions.ToString() && !(a.Controller is ShowNavigationItemController)))
            {
                var button = new ToolStripButton(action.Caption ?? action.Id) { Enabled = action.Available };
                var a = action;
                button.Click += (s, e) => Run(a);
                actions.Items.Add(button);
            }
            foreach (var action in window.Actions.OfType<SimpleAction>().Where(a => a.Category == PredefinedCategory.PopupActions.ToString()))
            {
                var button = new Button { Text = action.Caption };
                var a = action;
                button.Click += (s, e) => { a.DoExecute(); message.Text = window.LogonError; };
                buttons.Controls.Add(button);
            }
        }

        static void Run(ActionBase action)
        {
            if (action is SimpleAction simple) simple.DoExecute();
            else if (action is SingleChoiceAction choice) choice.DoExecute(choice.Items.FirstOrDefault());
            else if (action is PopupWindowShowAction popup) (popup.ShowPopupWindow()?.Template as Form)?.ShowDialog();
            else if (action is ParametrizedAction parametrized) parametrized.DoExecute(parametrized.Value);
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
