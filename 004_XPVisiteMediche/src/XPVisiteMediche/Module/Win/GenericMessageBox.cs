using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// A question in a modal window with OK and Cancel, shown through the action's show-view
    /// parameters; OK runs the handler, Cancel only closes the window.
    /// </summary>
    public class GenericMessageBox
    {
        public delegate void MessageBoxEventHandler(object sender, DialogControllerAcceptingEventArgs e);

        public GenericMessageBox(ShowViewParameters svp, XafApplication app, string message, MessageBoxEventHandler accept)
        {
            IObjectSpace os = app.CreateObjectSpace();
            var text = new MessageBoxTextMessage(((XPObjectSpace)os).Session, message);
            svp.CreatedView = app.CreateDetailView(os, text);
            svp.TargetWindow = TargetWindow.NewModalWindow;
            var dialog = new DialogController();
            dialog.Accepting += (s, e) => accept(s, e);
            svp.Controllers.Add(dialog);
        }
    }
}
