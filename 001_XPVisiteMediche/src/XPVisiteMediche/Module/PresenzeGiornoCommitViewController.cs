/*
 * Hooks the Committed event of a PresenzeGiorno detail view's object space once its controls
 * exist. After each save it calls MyEventClass.EventInvokingCode with TabellaOrario when the
 * current object is AllDay, and with OreOrdinarie every time. The handler is detached again on
 * deactivation.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.Security;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module {
    public class PresenzeGiornoCommitViewController : ViewControllerDetailView {
        public PresenzeGiornoCommitViewController() { TargetObjectType = typeof(PresenzeGiorno); }
        protected override void OnViewControlsCreated() { // Access and customize the target View control.
            base.OnViewControlsCreated();
            View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        void ObjectSpace_Committed(object sender, EventArgs e) {
            // The cast relies on TargetObjectType, which keeps this controller active only on
            // PresenzeGiorno views.
            if (((PresenzeGiorno)View.CurrentObject).AllDay) { // If appointment is all day
                MyEventClass.EventInvokingCode(typeof(TabellaOrario));
            }
            MyEventClass.EventInvokingCode(typeof(OreOrdinarie));
        }
        protected override void OnDeactivated() {// Unsubscribe from previously subscribed events and release other references and resources.
            // A new delegate still removes the earlier subscription because delegate equality
            // compares target and method.
            View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
            base.OnDeactivated();
        }
    }
}
