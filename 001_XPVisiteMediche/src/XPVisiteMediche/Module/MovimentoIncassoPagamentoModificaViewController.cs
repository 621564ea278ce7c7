/*
 * Opens the linked MovimentoPrimaNota in a new window when a MovimentoIncassoPagamento row is
 * processed in a list, such as by double-click or Enter, instead of opening the row itself.
 * OnActivated finds the frame's ListViewProcessCurrentObjectController and subscribes to its
 * CustomProcessSelectedItem event. The handler does the work, and OnDeactivated unsubscribes, so
 * the handler runs only while this controller is active.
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
    public class MovimentoIncassoPagamentoModificaViewController : ViewControllerListView {
        /// <summary>
        /// Kept from activation so that OnDeactivated detaches from the same controller instance;
        /// it stays null when the frame has no such controller.
        /// </summary>
        private DevExpress.ExpressApp.SystemModule.ListViewProcessCurrentObjectController processCurrentObjectController;

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnActivated() {
            
            
            base.OnActivated();
            
            
            // GetController returns null when the frame holds no controller of this type, hence
            // the check below.
            processCurrentObjectController = this.Frame.GetController<ListViewProcessCurrentObjectController>();
            
            
            if ((this.processCurrentObjectController != null)) {
                
                
                this.processCurrentObjectController.CustomProcessSelectedItem += new System.EventHandler<CustomProcessListViewSelectedItemEventArgs>(this.processCurrentObjectController_CustomProcessSelectedItem);
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void processCurrentObjectController_CustomProcessSelectedItem(object sender, CustomProcessListViewSelectedItemEventArgs e) {
            
            
            // The object type is checked here at run time. For any other current object, or none,
            // the event is left unhandled and the default processing runs.
            if ((this.View.CurrentObject is MovimentoIncassoPagamento)) {
                
                
                if ((this.Frame.Context == DevExpress.ExpressApp.TemplateContext.View)) {
                    // Marking the event handled stops the default processing, which would
                    // otherwise open the selected row itself.
                    e.Handled = true;
                    
                    
                    DevExpress.ExpressApp.XafApplication app = ((DevExpress.ExpressApp.XafApplication)(this.Application));
                    
                    
                    // A separate object space keeps edits made in the new window apart from the
                    // list's object space; the detail view created below works in it.
                    IObjectSpace objSpace = app.CreateObjectSpace();
                    
                    
                    // The linked entry is loaded again by its Oid through the new session, because
                    // an object belonging to the list's session cannot be shown in a different
                    // object space.
                    MovimentoPrimaNota movimentoPrimaNota = ((XPObjectSpace)(objSpace)).Session.GetObjectByKey<MovimentoPrimaNota>(((MovimentoIncassoPagamento)(this.View.CurrentObject)).MovimentoPrimaNota.Oid);
                    
                    
                    if ((movimentoPrimaNota != null)) {
                        
                        
                        ShowViewParameters svp = new ShowViewParameters();
                        
                        
                        svp.CreatedView = app.CreateDetailView(objSpace, movimentoPrimaNota);
                        
                        
                        // A new window leaves the list's own window and view as they were.
                        svp.TargetWindow = TargetWindow.NewWindow;
                        
                        
                        svp.Context = TemplateContext.View;
                        
                        
                        svp.CreateAllControllers = true;
                        
                        
                        app.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
                    }
                    else if ((objSpace != null)) {
                        // When no entry is found, no view takes over the new object space, so it
                        // is released here.
                        objSpace.Dispose();
                    }
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnDeactivated() {
            
            
            if ((this.processCurrentObjectController != null)) {
                
                
                // A new delegate for the same method on this instance compares equal to the one
                // added in OnActivated, so this removes that handler.
                this.processCurrentObjectController.CustomProcessSelectedItem -= new System.EventHandler<CustomProcessListViewSelectedItemEventArgs>(this.processCurrentObjectController_CustomProcessSelectedItem);
            }
            
            
            base.OnDeactivated();
        }
    }
}
