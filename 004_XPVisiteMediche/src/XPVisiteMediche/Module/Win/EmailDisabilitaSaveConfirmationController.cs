/*
 * Makes views of received-email objects read-only when the controller activates, and switches the
 * frame's unsaved-changes handling to confirmation.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.SystemModule;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using VisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    public class EmailDisabilitaSaveConfirmationController : ViewControllerDetailView
    {
        public EmailDisabilitaSaveConfirmationController()
        {
            // Activation is limited to views of RicezioneEmail objects.
            TargetObjectType = typeof(RicezioneEmail);
       }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            ((WinModificationsController)Frame.GetController<WinModificationsController>()).ModificationsHandlingMode = ModificationsHandlingMode.Confirmation;
            // Each flag is a keyed list, so the view stays locked under this key until that same
            // key is set back to true, whatever other keys allow.
            View.AllowEdit["SaveConfirmationController"] = false;
            View.AllowNew["SaveConfirmationController"] = false;
            View.AllowDelete["SaveConfirmationController"] = false;
        }
    }
}
