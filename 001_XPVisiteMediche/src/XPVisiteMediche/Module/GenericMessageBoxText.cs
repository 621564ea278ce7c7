using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// A message in a modal window, shown through the action's show-view parameters.
    /// </summary>
    public class GenericMessageBoxText
    {
        public GenericMessageBoxText(ShowViewParameters svp, XafApplication app, string message)
        {
            IObjectSpace os = app.CreateObjectSpace();
            svp.CreatedView = app.CreateDetailView(os, new MessageBoxTextMessage(((XPObjectSpace)os).Session, message));
            svp.TargetWindow = TargetWindow.NewModalWindow;
        }
    }
}
