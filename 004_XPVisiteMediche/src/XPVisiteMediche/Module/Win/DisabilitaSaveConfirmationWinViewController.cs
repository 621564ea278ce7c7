/*
 * When a detail view shows an object implementing IDisabilitaSaveConfirmationWinViewController,
 * sets the frame's WinModificationsController to AutoRollback, so edits left unsaved are rolled
 * back rather than prompting for confirmation.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;

namespace XPVisiteMediche.Module.Win
{
    public class DisabilitaSaveConfirmationWinViewController : ViewControllerDetailView
    {
        private WinModificationsController worker;

        public DisabilitaSaveConfirmationWinViewController()
        {
            TargetObjectType = typeof(IDisabilitaSaveConfirmationWinViewController);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            this.worker = Frame.GetController<WinModificationsController>();

            // GetController returns null when the frame lacks this controller, and the mode then
            // stays unchanged.
            if (this.worker != null)
            {
                worker.ModificationsHandlingMode = DevExpress.ExpressApp.SystemModule.ModificationsHandlingMode.AutoRollback;
            }
        }
    }
}
