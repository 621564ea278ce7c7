using System;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.AuditTrail;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Win;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>
    /// The program's start behind the licence check, on a new in-memory store: the application with
    /// Program's audit and logon handlers attached as Main attaches them, Setup, logon as the seeded
    /// Admin of the seeded company, and the main window; helpers open views as the main window does.
    /// Like the program, the tests run one application per process: every fixture shares it.
    /// </summary>
    public class AppFixture
    {
        static AppFixture started;

        public XPVisiteMedicheWindowsFormsApplication App { get; }
        /// <summary>The application's main window (a new one after Log Off and a logon).</summary>
        public Window MainWindow { get { return App.MainWindow; } }

        public AppFixture()
        {
            LicenseManager2.WriteActivated(true);
            if (started != null) { App = started.App; return; }
            started = this;
            App = new XPVisiteMedicheWindowsFormsApplication { ConnectionString = "XpoProvider=InMemoryDataStore" };
            AuditTrailService.Instance.CustomizeAuditTrailSettings += (CustomizeAuditSettingsEventHandler)Delegate.CreateDelegate(typeof(CustomizeAuditSettingsEventHandler),
                typeof(Program).GetMethod("Instance_CustomizeAuditTrailSettings", BindingFlags.Static | BindingFlags.NonPublic));
            App.LoggedOn += (EventHandler<LogonEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<LogonEventArgs>),
                typeof(Program).GetMethod("winApplication_LoggedOn", BindingFlags.Static | BindingFlags.NonPublic));
            App.Setup();
            string refused = Logon("Admin", "", "AGENZIA GENERICA");
            if (refused != null) throw new InvalidOperationException(refused);
            App.ShowStartupWindow();
        }

        /// <summary>Fills the logon window (a new one unless given) and presses OK: null when logged on, else the message the window shows.</summary>
        public string Logon(string userName, string password, string companyName, Window window = null)
        {
            window = window ?? App.CreateLogonWindow();
            var parameters = (CustomLogonParameters)window.View.CurrentObject;
            parameters.UserName = userName;
            parameters.Password = password;
            parameters.Company = parameters.ObjectSpace.FindObject<Aziende>(new BinaryOperator("Name", companyName));
            window.GetController<DialogController>().AcceptAction.DoExecute();
            return window.LogonError;
        }

        /// <summary>Runs the main window's navigation item that opens the given view; the view of the window it opened.</summary>
        public ListView Navigate(string viewId) { return (ListView)NavigateTo(viewId); }
        public View NavigateTo(string viewId)
        {
            var navigation = MainWindow.GetController<ShowNavigationItemController>();
            navigation.ShowNavigationItemAction.DoExecute(navigation.AllItems.First(i => i.Id == viewId));
            return App.ShowViewStrategy.Windows.Last().View;
        }

        /// <summary>Shows the view in a window of its own, as the program's controllers do: that window.</summary>
        public Window Show(View view)
        {
            App.ShowViewStrategy.ShowView(new ShowViewParameters(view) { TargetWindow = TargetWindow.NewWindow }, null);
            return App.ShowViewStrategy.Windows.Last();
        }

        /// <summary>The settings from the main window's navigation: its list's one row, opened.</summary>
        public DetailView OpenSettings()
        {
            ListView list = Navigate("ImpostazioniGlobali_ListView");
            list.CurrentObject = list.Objects.Cast<ImpostazioniGlobali>().Single();
            list.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            return (DetailView)App.ShowViewStrategy.Windows.Last().View;
        }

        /// <summary>The list view's New: the detail view it opens.</summary>
        public DetailView New(ListView listView)
        {
            SingleChoiceAction action = listView.Frame.GetController<NewObjectViewController>().NewObjectAction;
            action.DoExecute(action.Items[0]);
            return (DetailView)App.ShowViewStrategy.Windows.Last().View;
        }

        public static void SetValue(DetailView view, string propertyName, object value)
        {
            view.GetItems<PropertyEditor>().First(p => p.PropertyName == propertyName).PropertyValue = value;
        }

        public static void Save(DetailView view)
        {
            view.Frame.GetController<ModificationsController>().SaveAction.DoExecute();
        }
    }

    /// <summary>
    /// A test class on the shared application, behind the licence check and logged on again as the
    /// seeded Admin of the seeded company before each test (other tests change the session's state),
    /// with the helpers that run a frame's actions as the toolbar and the popup's OK do.
    /// </summary>
    public abstract class LoggedOnTests : IClassFixture<AppFixture>
    {
        protected readonly AppFixture app;
        protected readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        protected LoggedOnTests(AppFixture app)
        {
            this.app = app;
            LicenseManager2.WriteActivated(true);
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
        }

        protected static T Action<T>(Frame frame, string id) where T : ActionBase
        {
            return frame.Controllers.SelectMany(c => c.Actions).OfType<T>().First(a => a.Id == id);
        }

        protected static void Accept(Window popup) { popup.GetController<DialogController>().AcceptAction.DoExecute(); }

        /// <summary>Closes the view and its window: the exception its form reports while closing, if any.</summary>
        protected static Exception Close(View view)
        {
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler report = (s, e) => error = e.Exception;
            System.Windows.Forms.Application.ThreadException += report;
            view.Close();
            System.Windows.Forms.Application.ThreadException -= report;
            return error;
        }
    }
}
