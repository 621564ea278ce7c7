/*
 * Keeps list views of MovimentoIncassoPagamento from being sorted or grouped from the grid. Once
 * the view's controls exist, OnViewControlsCreated calls UpdateListViewColumnOptions. That method
 * clears any sort or grouping on every column and stops the user from setting one again, so rows
 * stay in the order the data source supplies them.
 */
using System.ComponentModel;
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
    public class MovimentoIncassoPagamentoNoSortViewController : ViewControllerListView {
        /// <summary>
        /// Limits the controller to views whose objects are MovimentoIncassoPagamento.
        /// </summary>
        public MovimentoIncassoPagamentoNoSortViewController() { TargetObjectType = typeof(MovimentoIncassoPagamento); }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnActivated() {
            
            
            base.OnActivated();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnDeactivated() {
            
            
            base.OnDeactivated();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnViewControlsCreated() {
            
            
            base.OnViewControlsCreated();
            
            
            // Columns exist only after the editor has built its controls, so the options are
            // applied here rather than in OnActivated.
            this.UpdateListViewColumnOptions();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void UpdateListViewColumnOptions() {
            
            
            // An editor that does not expose columns yields null here and is left unchanged.
            ColumnsListEditor listEditor = (this.View.Editor as ColumnsListEditor);
            
            
            if ((listEditor != null)) {
                
                
                foreach (ColumnWrapper column in listEditor.Columns) {
                    column.AllowSortingChange = false;
                    column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                    // A SortIndex or GroupIndex of -1 takes the column out of the sort or the
                    // grouping. Together with the two Allow flags set to false, the grid has
                    // neither an initial sort nor grouping, and the user cannot add one.
                    column.SortIndex = -1;
                    column.AllowGroupingChange = false;
                    column.GroupIndex = -1;
                }
            }
        }
    }
}
