/*
 * Refreshes root list views whose object type takes IMyRefreshListViewEvent whenever the static
 * MyEventClass.MyRefreshListViewEvent fires. The controller subscribes once the view controls
 * exist and unsubscribes on deactivation. The handler reloads the view's object space behind a
 * splash screen.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Utils;

namespace XPVisiteMediche.Module.Win
{
    // For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
    public partial class I_MyRefreshListViewEventController : ViewController<ListView>
    {
        public I_MyRefreshListViewEventController()
        {
            InitializeComponent();
            TargetViewNesting = Nesting.Root;
            TargetObjectType = typeof(IMyRefreshListViewEvent);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected WinApplication WinApplication
        {
            get
            {
                // The cast throws InvalidCastException if the application is not a WinApplication.
                return (WinApplication)Application;
            }
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            if (this.View != null)
            {
                MyEventClass.MyRefreshListViewEvent += MyEventClass_MyRefreshListViewEvent;
            }
        }

        void MyEventClass_MyRefreshListViewEvent(System.Type sender)
        {
            if (this.View != null)
            {
                // A null sender refreshes every subscribed view. Otherwise the sender must be the
                // view's type or derive from it: with sender typeof(B) and B deriving from A, a
                // view of A refreshes but a view of B ignores sender typeof(A).
                if (sender == null || this.View.ObjectTypeInfo.Type.IsAssignableFrom(sender))
                {
                    WinApplication.SplashScreen = new DXSplashScreen();
                    WinApplication.StartSplash();
                    if (this.View.ObjectSpace != null)
                    {
                        this.View.ObjectSpace.Refresh();
                    }
                    WinApplication.StopSplash();
                }
            }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events.
            if (this.View != null)
            {
                // Leaving the handler attached would let the static event keep this controller
                // alive and refresh a deactivated view.
                MyEventClass.MyRefreshListViewEvent -= MyEventClass_MyRefreshListViewEvent;
            }
        }
    }
}
