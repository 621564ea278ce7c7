/*
 * Customizes OreOrdinarie list views shown in a pivot grid: it replaces the grid's fields with a
 * fixed layout, lets cells be edited as text and writes edited values back to the data.
 * OnViewControlsCreated wires the events and adds the fields between BeginUpdate and EndUpdate. It
 * then calls CustomizePivotGrid to attach the shared text editor and turn on grand totals. While
 * the grid is drawn, "Ore" cells show text only at the innermost row and column level. Editing is
 * refused in grand-total cells, and a finished edit is pushed as a double into each record behind
 * the cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraPivotGrid;
using DevExpress.Xpo;
using DevExpress.ExpressApp.PivotGrid.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Utils;
using XPVisiteMediche;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win {
    public class OreOrdinariePivotGridViewController : ViewController<ListView> {
      /// <summary>
      /// A single editor instance is shared by every field; it is registered with the grid before
      /// CustomizePivotGrid assigns it.
      /// </summary>
      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _repositoryItemTextEdit;
      /// <summary>
      /// Set only when the view uses a PivotGridListEditor; the event handlers read it and assume
      /// it is set.
      /// </summary>
      private PivotGridControl _pivotGridControl;
      private PivotGridField bases1;

        public OreOrdinariePivotGridViewController()
          : base() {
            // The controller activates only for list views whose objects are OreOrdinarie.
            TargetObjectType = typeof(OreOrdinarie);
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // This code is called when View Controls are created (for instance, of ListView).
            if (View.Editor is PivotGridListEditor) {
                _pivotGridControl = ((PivotGridListEditor)View.Editor).PivotGridControl;
                _repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                _pivotGridControl.RepositoryItems.Add(_repositoryItemTextEdit);
                _pivotGridControl.ShowingEditor += _pivotGridControl_ShowingEditor;
                _pivotGridControl.EditValueChanged += _pivotGridControl_EditValueChanged;
                // Batches the option and field changes so the grid recomputes its layout once, at
                // EndUpdate.
                _pivotGridControl.BeginUpdate();
                _pivotGridControl.OptionsView.RowTotalsLocation = DevExpress.XtraPivotGrid.PivotRowTotalsLocation.Far;
                _pivotGridControl.OptionsCustomization.AllowPrefilter = true;
                // Drops the editor's generated fields so only the eight fields added below appear.
                _pivotGridControl.Fields.Clear();

                PivotGridField freeField;
                freeField = new PivotGridField("Free", PivotArea.RowArea);
                freeField.Caption = "€";
                freeField.AreaIndex = 1;
                _pivotGridControl.Fields.Add(freeField);

                PivotGridField dataField;
                dataField = new PivotGridField("Data", PivotArea.RowArea);
                dataField.Caption = "Data";
                dataField.Width = 100;
                dataField.AreaIndex = 2;
                _pivotGridControl.Fields.Add(dataField);

                PivotGridField freeFilterField;
                // The same "Free" property is also offered in the filter area, besides its
                // row-area field.
                freeFilterField = new PivotGridField("Free", PivotArea.FilterArea);
                freeFilterField.Caption = "€";
                _pivotGridControl.Fields.Add(freeFilterField);

                PivotGridField nomeField;
                nomeField = new PivotGridField("Nome", PivotArea.ColumnArea);
                nomeField.Caption = "Nome";
                _pivotGridControl.Fields.Add(nomeField);

                PivotGridField funzioneField;
                funzioneField = new PivotGridField("Funzione", PivotArea.DataArea);
                funzioneField.AreaIndex = 0;
                funzioneField.Caption = "Funzione";
                _pivotGridControl.Fields.Add(funzioneField);

                bases1 = new PivotGridField("Base", PivotArea.DataArea);
                bases1.AreaIndex = 1;
                bases1.Caption = "Base";
                _pivotGridControl.Fields.Add(bases1);

                PivotGridField oreField;
                oreField = new PivotGridField("Ore", PivotArea.DataArea);
                oreField.AreaIndex = 2;
                oreField.Caption = "Ore";
                _pivotGridControl.Fields.Add(oreField);

                PivotGridField oreCustomField;
                // A second data field bound to "Ore", so "Ore" values appear in two data columns.
                oreCustomField = new PivotGridField("Ore", PivotArea.DataArea);
                oreCustomField.AreaIndex = 3;
                oreCustomField.Caption = "Funzione";
                oreCustomField.CellFormat.FormatType = FormatType.Custom;
                _pivotGridControl.Fields.Add(oreCustomField);

                _pivotGridControl.EndUpdate();
                // Runs after all fields exist, so the shared editor reaches each of the eight.
                CustomizePivotGrid();
                _pivotGridControl.CustomCellDisplayText += PivotGridControl_CustomCellDisplayText;
            }
  
        }

        private void PivotGridControl_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e) {
            if (e.Value == null)
                return;
            // Both data fields bound to "Ore" pass this check; all other data fields keep the
            // grid's text.
            if (e.DataField.FieldName != "Ore")
                return;
            if (e.RowField != null && e.ColumnField != null) {
                int dataColumnLimit;
                // The last visible field in an area has index count minus one. For example, with
                // two visible row fields and one column field, only cells at row index 1 and
                // column index 0 keep their text.
                dataColumnLimit = _pivotGridControl.Fields.GetVisibleFieldCount(PivotArea.ColumnArea) - 1;
                int dataRowLimit;
                dataRowLimit = _pivotGridControl.Fields.GetVisibleFieldCount(PivotArea.RowArea) - 1;
                if (e.RowField.AreaIndex != dataRowLimit || e.ColumnField.AreaIndex != dataColumnLimit)
                    e.DisplayText = string.Empty;
                else {
                    PivotDrillDownDataSource source;
                    source = e.CreateDrillDownDataSource();
                    int i;
                    i = 0;
                    // Each pass overwrites DisplayText, so the last underlying record's value is
                    // shown. With no records, the grid's own text stays.
                    while (i < source.RowCount) {
                        e.DisplayText = Convert.ToString(source[i][e.DataField]);
                        i++;
                    }
                }
            }
            else {
                // Total cells have no row or column field, so they are blanked.
                e.DisplayText = string.Empty;
            }
        }

        private void CustomizePivotGrid() {
            foreach (PivotGridField field in _pivotGridControl.Fields) {
                // Filter-area fields get the editor too, since every field in the collection is
                // visited.
                field.FieldEdit = _repositoryItemTextEdit;
            }
            _pivotGridControl.OptionsView.ShowRowGrandTotals = true;
            _pivotGridControl.OptionsView.ShowColumnGrandTotals = true;
        }

        //cancel edits in grand total cells
        void _pivotGridControl_ShowingEditor(object sender, CancelPivotCellEditEventArgs e) {
            PivotCellEventArgs cellInfo;
            // The check uses the focused cell, not a cell from the event arguments.
            cellInfo = GetFocusedCellInfo(sender as PivotGridControl);
                if (cellInfo.RowValueType == PivotGridValueType.GrandTotal)
                    e.Cancel = true;
                else if (cellInfo.ColumnValueType == PivotGridValueType.GrandTotal)
                    e.Cancel = true;

        }

        PivotCellEventArgs GetFocusedCellInfo(PivotGridControl pivot) {
            Point focusedCell = pivot.Cells.FocusedCell;
            // The cast assumes GetCellInfo returns a PivotCellEventArgs for the focused
            // coordinates.
            return (PivotCellEventArgs)pivot.Cells.GetCellInfo(focusedCell.X, focusedCell.Y);
        }

        void _pivotGridControl_EditValueChanged(object sender, EditValueChangedEventArgs e) {
            PivotDrillDownDataSource ds;
            int i;
            // The drill-down source holds the records aggregated into the edited cell.
            ds = (PivotDrillDownDataSource)e.CreateDrillDownDataSource();

            for (i = 0; i < ds.RowCount; i++) {
                ds[i][e.DataField] = Convert.ToDouble(e.Editor.EditValue);
            }

        }

    }
}
