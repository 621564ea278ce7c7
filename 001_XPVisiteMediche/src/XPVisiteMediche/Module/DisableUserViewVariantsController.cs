/*
 * While a list view is active, this controller switches off the frame's UserViewVariantsController
 * by adding a keyed false entry to its Active list, and removes that entry when the view
 * deactivates so that the other entries in the list again decide whether the controller is active.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.ViewVariantsModule;
using it.belvitor.XPCore.Module.XPOClasses;

// For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
namespace XPVisiteMediche.Module
{
    public class DisableUserViewVariantsController : ViewController<ListView>
    {
        public DisableUserViewVariantsController()
        {
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            UserViewVariantsController controller = Frame.GetController<UserViewVariantsController>();

            if (controller != null)
            {
                // The key string must match the one removed in OnDeactivated, or the variants
                // controller would stay disabled after this view closes.
                controller.Active["DisableUserViewVariantsController"] = false;

            }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            UserViewVariantsController controller = Frame.GetController<UserViewVariantsController>();

            if (controller != null)
            {
                // The entry is removed instead of being set to true, so any other reason that
                // disables the controller still applies.
                controller.Active.RemoveItem("DisableUserViewVariantsController");
            }
        }
    }
}
