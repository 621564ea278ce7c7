/*
 * Adds a date-range filter to the root list view of PresenzeGiorno objects. Two date parameter
 * actions hold the start and end dates, and executing either one, once both have a value, calls
 * FiltraPresenze. FiltraPresenze keeps a single named criterion on the view's collection source,
 * so each new range replaces the last one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.PivotGrid.Win;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers {
    public class PresenzeGiornoFilterViewController : ViewControllerListView {
        PivotGridControl _pivotGridControl;
        private System.ComponentModel.IContainer components;
        private ParametrizedAction DataDaAction1;
        private ParametrizedAction DataAAction1;

        public PresenzeGiornoFilterViewController() {
            InitializeComponent();
            RegisterActions(components);
        }

        private void PivotGridControl_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e) {
            if (e.Value != null && Convert.ToInt32(e.Value) == 0 && e.RowField != null && e.ColumnField != null) {
                e.DisplayText = string.Format("{0:hh':'mm}", e.GetFieldValue(e.RowField));
            }
        }
        #region Default XAF Controller's Events
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
        /// <summary>
        /// Filters only when both bounds have a value, so choosing the start date alone leaves the
        /// list unchanged; the casts rely on ValueType being DateTime, as set in
        /// InitializeComponent.
        /// </summary>
        private void DataDaAction1_Execute(object sender, ParametrizedActionExecuteEventArgs e) {
            if (DataAAction1.Value != null && DataDaAction1.Value != null)
                FiltraPresenze((DateTime)DataDaAction1.Value, (DateTime)DataAAction1.Value);
        }
        /// <summary>
        /// Does the same as the start-date handler, so whichever date is chosen second applies the
        /// filter with both values.
        /// </summary>
        private void DataAAction1_Execute(object sender, ParametrizedActionExecuteEventArgs e) {
            if (DataDaAction1.Value != null && DataAAction1.Value != null)
                FiltraPresenze((DateTime)DataDaAction1.Value, (DateTime)DataAAction1.Value);
        }

        #region Filtri su data
        private void DataDaAction1_EditValueChanged(object sender, EventArgs e) {
            DataDaAction1.DoExecute(((BaseEdit)sender).EditValue);
        }
        private void DataAAction1_EditValueChanged(object sender, EventArgs e) {
            DataAAction1.DoExecute(((BaseEdit)sender).EditValue);
        }
        /// <summary>
        /// Example: 1 March to 3 March keeps rows dated 1, 2 or 3 March; a start date later than
        /// the end date matches no rows.
        /// </summary>
        private void FiltraPresenze(DateTime dataDa, DateTime dataA) {
            CriteriaOperator co;
            // DataPrestazione.Date drops the time of day on both sides, so a row dated on the end day
            // still matches even if its time is after midnight.
            co = CriteriaOperator.Parse("DataPrestazione.Date >= ? AND DataPrestazione.Date <= ?", dataDa, dataA);
            // Uses one fixed key, so a new range overwrites the old criterion instead of stacking
            // another condition, and the key is added first so the indexer sets an entry that
            // already exists.
            if (!((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria.ContainsKey("DateTime Filter")) {
                ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria.Add("DateTime Filter", null);
            }
            ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Criteria["DateTime Filter"] = co;
        }
        #endregion

        #endregion

        /// <summary>
        /// Both actions were created with components as their container, so disposing it also
        /// disposes them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The target settings limit both actions and the filter to the root
        /// PresenzeGiorno_ListView of PresenzeGiorno.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.DataDaAction1 = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            this.DataAAction1 = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            // 
            // DataDaAction1
            // 
            this.DataDaAction1.Caption = "Data da";
            this.DataDaAction1.Category = "Filters";
            this.DataDaAction1.ConfirmationMessage = null;
            this.DataDaAction1.Id = "DataDaAction1";
            this.DataDaAction1.NullValuePrompt = null;
            this.DataDaAction1.ShortCaption = null;
            this.DataDaAction1.Tag = "DataDaAction1";
            this.DataDaAction1.ToolTip = null;
            this.DataDaAction1.ValueType = typeof(System.DateTime);
            this.DataDaAction1.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.DataDaAction1_Execute);
            // 
            // DataAAction1
            // 
            this.DataAAction1.Caption = "Data a";
            this.DataAAction1.Category = "Filters";
            this.DataAAction1.ConfirmationMessage = null;
            this.DataAAction1.Id = "DataAAction1";
            this.DataAAction1.NullValuePrompt = null;
            this.DataAAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.DataAAction1.ShortCaption = null;
            this.DataAAction1.Tag = "DataAAction1";
            this.DataAAction1.ToolTip = null;
            this.DataAAction1.ValueType = typeof(System.DateTime);
            this.DataAAction1.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.DataAAction1_Execute);
            // 
            // PresenzeGiornoFilterViewController
            // 
            this.Actions.Add(this.DataDaAction1);
            this.Actions.Add(this.DataAAction1);
            this.TargetObjectType = typeof(PresenzeGiorno);
            this.TargetViewId = "PresenzeGiorno_ListView";
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
        }
        #endregion
    }
}
