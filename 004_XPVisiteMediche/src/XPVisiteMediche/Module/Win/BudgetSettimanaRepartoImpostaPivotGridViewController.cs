/*
 * Rebuilds the pivot grid layout for list views of `BudgetSettimanaReparto`, the target type set
 * in the designer part of the class. The work happens in `OnViewControlsCreated`, after the list
 * editor has built its control. It does nothing unless the editor is a pivot grid editor;
 * otherwise it clears the grid's fields and adds its own data and row fields. The field members
 * are reassigned each time controls are created, and `OnActivated` and `OnDeactivated` only call
 * the base class.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.PivotGrid.Win;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.ViewInfo;

namespace XPVisiteMediche.Module.Win {
    public partial class BudgetSettimanaRepartoImpostaPivotGridViewController : ViewControllerListView {
        /// <summary>
        /// Grid taken from the list editor; it is only set once the editor is confirmed to be a
        /// `PivotGridListEditor`.
        /// </summary>
        private PivotGridControl pivotGrid;
        private PivotGridField legajo;
        private PivotGridField legajo1;
        private PivotGridField legajo3;
        private PivotGridField legajo4;
        private PivotGridField legajo6;
        private PivotGridField legajo7;
        private PivotGridField legajo10;
        private PivotGridField legajo11;

        public BudgetSettimanaRepartoImpostaPivotGridViewController() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            ListView lv = this.View;
            // Other editors, such as a plain grid, leave the view untouched, so the cast below
            // never runs on them.
            if (!(lv.Editor is PivotGridListEditor)) {
                return;
            }
            // Access and customize the target View control.
            pivotGrid = (PivotGridControl)((PivotGridListEditor)lv.Editor).PivotGridControl;
            // Batches every field change into one refresh; `EndUpdate` at the end must stay paired
            // with this call.
            pivotGrid.BeginUpdate();
            pivotGrid.OptionsCustomization.AllowPrefilter = true;
            // Drops every field already on the grid, so only the fields added below are shown.
            pivotGrid.Fields.Clear();

            legajo3 = new PivotGridField("Budget_Fatturato", PivotArea.DataArea);
            legajo3.Caption = "Budget Fatturato";
            // Data fields get `AreaIndex` 1, 2 and 3, which sets their order among the data
            // columns.
            legajo3.AreaIndex = 1;
            legajo3.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "N0" gives whole numbers with group separators, e.g. 12345.6 is shown as 12,346 in
            // an English culture.
            legajo3.ValueFormat.FormatString = "N0";
            legajo3.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo3.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo3);
            
            legajo6 = new PivotGridField("Budget_Confezioni_Trattate", PivotArea.DataArea);
            legajo6.AreaIndex = 2;
            legajo6.Caption = "Budget Confezioni Trattate";
            legajo6.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo6.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo6);
            
            legajo4 = new PivotGridField("Budget_Ricette", PivotArea.DataArea);
            legajo4.AreaIndex = 3;
            legajo4.Caption = "Budget Ricette";
            legajo4.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo4.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo4);
            
            legajo = new PivotGridField("Settimana", PivotArea.RowArea);
            legajo.Caption = "Settimana";
            pivotGrid.Fields.Add(legajo);
            
            legajo10 = new PivotGridField("DataInizio", PivotArea.RowArea);
            legajo10.Caption = "Data Inizio";
            legajo10.Width = 120;
            // Grouping by `Date` drops the time part, so values on the same day fall into one row.
            legajo10.GroupInterval = PivotGroupInterval.Date;
            // "d" is the culture's short date pattern.
            legajo10.CellFormat.FormatString = "d";
            legajo10.ValueFormat.FormatString = "d";
            legajo10.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            pivotGrid.Fields.Add(legajo10);
            
            // A second field bound to the same `DataInizio` property, kept hidden so only the
            // date-formatted field above appears in the row area.
            legajo7 = new PivotGridField("DataInizio", PivotArea.RowArea);
            legajo7.Caption = "DataInizio";
            legajo7.Visible = false;
            legajo7.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo7.ValueFormat.FormatString = "N0";
            legajo7.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo7.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo7);
            
            legajo1 = new PivotGridField("Reparto", PivotArea.DataArea);
            legajo1.Caption = "Reparto";
            legajo1.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo1.ValueFormat.FormatString = "N0";
            legajo1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo1.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo1);
            
            legajo11 = new PivotGridField("ColliConsegnati", PivotArea.DataArea);
            legajo11.Caption = "N° Colli Evasi";
            legajo11.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo11.ValueFormat.FormatString = "N0";
            legajo11.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            legajo11.CellFormat.FormatString = "N0";
            pivotGrid.Fields.Add(legajo11);
            
            // Applies all changes made since `BeginUpdate` in one refresh.
            pivotGrid.EndUpdate();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
    }
}
