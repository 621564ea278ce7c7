/*
 * Watches saves made from a MovimentoPrimaNota detail view and, after each one, calls
 * MyEventClass.EventInvokingCode with the type MovimentoIncassoPagamento. The Committed handler is
 * attached once the view's controls are created. It is detached on deactivation, while the view's
 * object space can still be reached.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Security;


namespace XPVisiteMediche.Module {
    public class MovimentoPrimaNotaViewcontroller : ViewControllerDetailView {
        public MovimentoPrimaNotaViewcontroller() { TargetObjectType = typeof(MovimentoPrimaNota); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnViewControlsCreated() {
            
            
            base.OnViewControlsCreated();
            
            
            // Committed is raised after the object space has saved its changes, so the call below
            // follows a completed save.
            this.View.ObjectSpace.Committed += ObjectSpace_Committed;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ObjectSpace_Committed(object sender, EventArgs e) {
            
            
            MyEventClass.EventInvokingCode(typeof(MovimentoIncassoPagamento));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnDeactivated() {
            
            
            // Detaching before base.OnDeactivated stops the object space from keeping a reference
            // to this controller and calling it after the controller is no longer active.
            this.View.ObjectSpace.Committed -= ObjectSpace_Committed;
            
            
            base.OnDeactivated();
        }
    }
}
