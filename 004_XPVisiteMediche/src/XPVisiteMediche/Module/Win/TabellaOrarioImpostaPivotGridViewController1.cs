/*
 * Reshapes the pivot grid in list views of TabellaOrario into a fixed layout. InitializeComponent
 * limits the controller to those list views. When the view's controls are created, it takes the
 * pivot control from the list editor and replaces all of its fields with four: Legajo and Sede as
 * rows, Date as columns, and Codice as the summed data. The control reference is kept only while
 * the controller is active.
 */
namespace XPVisiteMediche.Module.Win {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.PivotGrid.Win;
    using DevExpress.Utils;
    using DevExpress.XtraPivotGrid;
    
    
    public class TabellaOrarioImpostaPivotGridViewController1 : ViewControllerListView {
        
        /// <summary>
        /// Set in OnViewControlsCreated only when the editor is a pivot editor, and cleared in
        /// OnDeactivated.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGrid;
        
        private DevExpress.XtraPivotGrid.PivotGridField legajo;
        
        private DevExpress.XtraPivotGrid.PivotGridField legajo1;
        
        private DevExpress.XtraPivotGrid.PivotGridField legajo3;
        
        private DevExpress.XtraPivotGrid.PivotGridField legajo10;
        
        private System.ComponentModel.IContainer components;
        
        public TabellaOrarioImpostaPivotGridViewController1() {
            this.InitializeComponent();
        }
        
        protected override void OnActivated() {
            base.OnActivated();
        }
        
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            DevExpress.ExpressApp.ListView view = this.View;
            // With any other list editor the controller adds nothing and the view keeps its
            // default layout.
            if (!(view.Editor is DevExpress.ExpressApp.PivotGrid.Win.PivotGridListEditor)) {
                return;
            }
            this.pivotGrid = ((DevExpress.ExpressApp.PivotGrid.Win.PivotGridListEditor)(view.Editor)).PivotGridControl;
            // Batches every field change below so the grid recalculates once, at the EndUpdate
            // call.
            this.pivotGrid.BeginUpdate();
            this.pivotGrid.OptionsCustomization.AllowPrefilter = true;
            // Removes the fields the editor generated, so only the four added below remain.
            this.pivotGrid.Fields.Clear();

            this.legajo = new DevExpress.XtraPivotGrid.PivotGridField("Legajo", DevExpress.XtraPivotGrid.PivotArea.RowArea);
            this.legajo.Caption = "Legajo";
            this.legajo.FilterValues.Clear();
            this.pivotGrid.Fields.Add(this.legajo);

            this.legajo1 = new DevExpress.XtraPivotGrid.PivotGridField("Sede", DevExpress.XtraPivotGrid.PivotArea.RowArea);
            this.legajo1.Caption = "Sede";
            this.pivotGrid.Fields.Add(this.legajo1);

            this.legajo3 = new DevExpress.XtraPivotGrid.PivotGridField("Codice", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            this.legajo3.Caption = "Codice";
            // The n2 format shows two decimals, so a value of 3 appears as 3.00, using the current
            // culture's separators.
            this.legajo3.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.legajo3.ValueFormat.FormatString = "{0:n2}";
            this.legajo3.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.legajo3.CellFormat.FormatString = "{0:n2}";
            this.pivotGrid.Fields.Add(this.legajo3);

            this.legajo10 = new DevExpress.XtraPivotGrid.PivotGridField("Data", DevExpress.XtraPivotGrid.PivotArea.ColumnArea);
            this.legajo10.Caption = "Data";
            this.legajo10.Width = 110;
            // Groups column values by calendar day and ignores the time, so two timestamps on the
            // same day share one column.
            this.legajo10.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            this.legajo10.CellFormat.FormatString = "{0:d}";
            this.legajo10.ValueFormat.FormatString = "{0:d}";
            this.legajo10.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.pivotGrid.Fields.Add(this.legajo10);

            this.pivotGrid.EndUpdate();
        }
        
        protected override void OnDeactivated() {
            base.OnDeactivated();
            // Clears the reference so the controller does not keep the control of a view it no
            // longer serves.
            this.pivotGrid = null;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.TargetObjectType = typeof(XPVisiteMediche.Module.TabellaOrario);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }
    }
}
