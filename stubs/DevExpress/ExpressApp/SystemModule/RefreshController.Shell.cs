// Stand-in for the application framework's Refresh command (DevExpress.ExpressApp.SystemModule.
// RefreshController). A stand-in written from the program's calls: Refresh reloads the view's
// object space and shows its objects afresh.
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp.SystemModule
{
    public class RefreshController : ViewController
    {
        public RefreshController()
        {
            RefreshAction = new SimpleAction(this, "Refresh", PredefinedCategory.View) { Caption = "Refresh" };
            RefreshAction.Execute += (s, e) => { View.ObjectSpace?.Refresh(); View.Refresh(); };
        }
        public SimpleAction RefreshAction { get; }
    }
}
