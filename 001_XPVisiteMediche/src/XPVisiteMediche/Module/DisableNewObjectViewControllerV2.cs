/*
 * Turns the New action of NewObjectViewController on or off for views of MyFilterAziendaBaseObject
 * types, based on whether MyGlobalValues.CodiceAzienda holds a non-empty Guid. The Aziende view
 * follows the opposite rule from the other types, and the vote is withdrawn when the controller
 * deactivates.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using System.Windows.Forms;

namespace XPVisiteMediche.Module {
    public class DisableNewObjectViewControllerV2 : ViewController
    {
        /// <summary>
        /// Taken from the frame in OnActivated so OnDeactivated can remove the same Active key;
        /// stays null when the frame has no such controller.
        /// </summary>
        NewObjectViewController newController;
        public DisableNewObjectViewControllerV2()
            : base()
        {
            TargetObjectType = typeof(MyFilterAziendaBaseObject);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            newController = Frame.GetController<NewObjectViewController>();
            if (newController == null)
            {
                return;
            }
            // True when the view's type is Aziende or one of its base types; here a non-empty
            // CodiceAzienda hides New, the reverse of the branch below.
            if (((DevExpress.ExpressApp.View)View).ObjectTypeInfo.Type.IsAssignableFrom(typeof(Aziende)))
            {
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                {
                    newController.NewObjectAction.Active.SetItemValue("autorizzazioneazienda", false);
                    return;
                }
                newController.NewObjectAction.Active.SetItemValue("autorizzazioneazienda", true);
                return;
            }
            // For every other targeted type, New is allowed only when CodiceAzienda is non-empty.
            if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
            {
                newController.NewObjectAction.Active.SetItemValue("autorizzazioneazienda", true);
                return;
            }
            newController.NewObjectAction.Active.SetItemValue("autorizzazioneazienda", false);
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (newController != null)
            {
                // Removing the key, rather than setting it true, leaves other Active entries on
                // the action untouched.
                newController.NewObjectAction.Active.RemoveItem("autorizzazioneazienda");
            }
            newController = null;
        }
    }
}
