/*
 * Watches TabellaOrario detail views for successful saves. After each commit of the view's
 * ObjectSpace, when the current object is flagged AllDay, it invokes
 * MyEventClass.EventInvokingCode with the TabellaOrario type. Non-all-day records commit without
 * raising it.
 */
using MyEvents;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Scheduler;
using System;
using UtilityFramework;
using UtilityScheduler;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Data;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;

namespace XPVisiteMediche.Module {
    public class TabellaOrarioCommitController : ViewControllerDetailView {
        public TabellaOrarioCommitController() { TargetObjectType = typeof(TabellaOrario); }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Committed fires only after a save succeeds, so a failed save never triggers the
            // event below.
            View.ObjectSpace.Committed += ObjectSpace_Committed;
        }

        private void ObjectSpace_Committed(object sender, EventArgs e) {
            // No current object means nothing to check, so the handler returns.
            if ((TabellaOrario)View.CurrentObject == null) { return; }
            if (((TabellaOrario)View.CurrentObject).AllDay) {
                MyEventClass.EventInvokingCode(typeof(TabellaOrario));
            }
        }

        protected override void OnDeactivated() {
            // Detaching keeps a later commit on this ObjectSpace from calling into a deactivated
            // controller.
            View.ObjectSpace.Committed -= ObjectSpace_Committed;
            base.OnDeactivated();
        }
    }
}
