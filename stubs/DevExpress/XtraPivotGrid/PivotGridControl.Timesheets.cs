// Stand-in for the pivot grid control (DevExpress.XtraPivotGrid: PivotGridControl, PivotGridField,
// the cell and summary event arguments, drill-down data). A stand-in: a plain control that holds
// its fields and computes a cell as the sum (or the custom summary) of a data field over the rows of
// its data source whose row and column field values match; drawing is plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }
    public enum PivotRowTotalsLocation { Near, Far, Tree }
    public enum PivotGroupInterval { Default, Date, DateDay, DateMonth, DateYear }
    public enum PivotFilterType { Excluded, Included }

    public class FormatInfo { public Utils.FormatType FormatType { get; set; } public string FormatString { get; set; } }

    public class PivotGridFieldFilterValues : List<object> { public PivotFilterType FilterType { get; set; } = PivotFilterType.Excluded; }

    public class PivotGridField
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string FieldName { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; } = -1;
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public PivotGroupInterval GroupInterval { get; set; }
        public DevExpress.Data.PivotGrid.PivotSummaryType SummaryType { get; set; } = DevExpress.Data.PivotGrid.PivotSummaryType.Sum;
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public object FieldEdit { get; set; }
        public PivotGridFieldFilterValues FilterValues { get; } = new PivotGridFieldFilterValues();

        /// <summary>The field's value in a row object: the member path, grouped by date when asked.</summary>
        public object GetValue(object row)
        {
            object v = row;
            foreach (string part in (FieldName ?? "").Split('.'))
                v = v?.GetType().GetProperty(part)?.GetValue(v);
            // Only the Date interval is applied here, so DateDay, DateMonth and DateYear leave the
            // value ungrouped, while DevExpress groups by day, month or year.
            return GroupInterval == PivotGroupInterval.Date && v is DateTime d ? d.Date : v;
        }

        internal bool Passes(object row)
        {
            if (FilterValues.Count == 0) return true;
            bool listed = FilterValues.Any(f => Equals(f, GetValue(row)));
            return FilterValues.FilterType == PivotFilterType.Included ? listed : !listed;
        }
    }

    public class PivotGridFieldCollection : List<PivotGridField>
    {
        public new PivotGridField Add(PivotGridField field)
        {
            if (field.AreaIndex < 0) field.AreaIndex = this.Count(f => f.Area == field.Area && f.Visible);
            base.Add(field);
            return field;
        }
        public int GetVisibleFieldCount(PivotArea area) { return this.Count(f => f.Area == area && f.Visible); }
        /// <summary>The visible fields of an area in their AreaIndex order.</summary>
        public IList<PivotGridField> GetFieldsByArea(PivotArea area) { return this.Where(f => f.Area == area && f.Visible).OrderBy(f => f.AreaIndex).ToList(); }
        public PivotGridField this[string fieldName] { get { return this.FirstOrDefault(f => f.FieldName == fieldName); } }
    }

    public class PivotDrillDownDataRow
    {
        public PivotDrillDownDataRow(object listItem) { ListItem = listItem; }
        public object ListItem { get; }
        public object this[PivotGridField field]
        {
            get { return field.GetValue(ListItem); }
            set
            {
                var p = ListItem.GetType().GetProperty(field.FieldName);
                if (p != null && p.CanWrite) p.SetValue(ListItem, Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            }
        }
    }

    public class PivotDrillDownDataSource
    {
        readonly IList<object> rows;
        public PivotDrillDownDataSource(IEnumerable<object> rows) { this.rows = rows.ToList(); }
        public int RowCount { get { return rows.Count; } }
        public PivotDrillDownDataRow this[int index] { get { return new PivotDrillDownDataRow(rows[index]); } }
    }

    public class PivotSummaryValue
    {
        public PivotSummaryValue(object summary) { Summary = summary; }
        public object Summary { get; }
    }

    /// <summary>A cell: the data field, the innermost row and column fields it is grouped by, its rows.</summary>
    public class PivotCellEventArgsBase : EventArgs
    {
        readonly IEnumerable<object> rows;
        internal PivotCellEventArgsBase(PivotGridField dataField, PivotGridField rowField, PivotGridField columnField, IEnumerable<object> rows, object value, PivotGridValueType rowType, PivotGridValueType columnType)
        { DataField = dataField; RowField = rowField; ColumnField = columnField; this.rows = rows; Value = value; RowValueType = rowType; ColumnValueType = columnType; }
        public PivotGridField DataField { get; }
        public PivotGridField RowField { get; }
        public PivotGridField ColumnField { get; }
        public object Value { get; }
        public PivotGridValueType RowValueType { get; }
        public PivotGridValueType ColumnValueType { get; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return new PivotDrillDownDataSource(rows); }
        public object GetFieldValue(PivotGridField field) { object first = rows.FirstOrDefault(); return first == null ? null : field.GetValue(first); }
    }

    public class PivotCellEventArgs : PivotCellEventArgsBase
    {
        internal PivotCellEventArgs(PivotCellEventArgsBase c) : base(c.DataField, c.RowField, c.ColumnField, c.CreateDrillDownDataSource().Rows(), c.Value, c.RowValueType, c.ColumnValueType) { }
    }

    public class PivotCellDisplayTextEventArgs : PivotCellEventArgs
    {
        internal PivotCellDisplayTextEventArgs(PivotCellEventArgsBase c, string text) : base(c) { DisplayText = text; }
        public string DisplayText { get; set; }
    }

    public class PivotCustomAppearanceEventArgs : PivotCellEventArgs
    {
        internal PivotCustomAppearanceEventArgs(PivotCellEventArgsBase c) : base(c) { }
        public XtraScheduler.Drawing.AppearanceObject Appearance { get; } = new XtraScheduler.Drawing.AppearanceObject();
    }
    public delegate void PivotCustomAppearanceEventHandler(object sender, PivotCustomAppearanceEventArgs e);

    public class PivotGridCustomSummaryEventArgs : PivotCellEventArgs
    {
        internal PivotGridCustomSummaryEventArgs(PivotCellEventArgsBase c, object summary) : base(c) { SummaryValue = new PivotSummaryValue(summary); CustomValue = summary; }
        public PivotSummaryValue SummaryValue { get; }
        public object CustomValue { get; set; }
    }
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);

    public class CancelPivotCellEditEventArgs : PivotCellEventArgs
    {
        internal CancelPivotCellEditEventArgs(PivotCellEventArgsBase c) : base(c) { }
        public bool Cancel { get; set; }
    }

    public class PivotCellEditor { public object EditValue { get; set; } }
    public class EditValueChangedEventArgs : PivotCellEventArgs
    {
        internal EditValueChangedEventArgs(PivotCellEventArgsBase c, object value) : base(c) { Editor = new PivotCellEditor { EditValue = value }; }
        public PivotCellEditor Editor { get; }
    }

    public class PivotFieldTooltipShowingEventArgs : EventArgs
    {
        public PivotFieldTooltipShowingEventArgs(PivotGridField field) { Field = field; }
        public PivotGridField Field { get; }
        public bool ShowTooltip { get; set; } = true;
    }
    public delegate void PivotFieldTooltipShowingEventHandler(object sender, PivotFieldTooltipShowingEventArgs e);

    public class PivotFieldValueInfo { public PivotGridField Field { get; set; } }
    public class PivotGridHitInfo
    {
        public PivotGridField HeaderField { get; set; }
        public PivotFieldValueInfo ValueInfo { get; set; }
    }

    public class PivotGridOptionsCustomization { public bool AllowPrefilter { get; set; } }
    public class PivotGridOptionsView
    {
        public PivotRowTotalsLocation RowTotalsLocation { get; set; }
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
    }

    public class PivotGridCells
    {
        readonly PivotGridControl pivot;
        internal PivotGridCells(PivotGridControl pivot) { this.pivot = pivot; }
        /// <summary>The focused cell: X the data field (and column value) index, Y the row value index.</summary>
        public Point FocusedCell { get; set; }
        public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex) { return new PivotCellEventArgs(pivot.Cell(columnIndex, rowIndex)); }
    }

    public class PivotGridControl : Panel
    {
        public PivotGridControl() { Cells = new PivotGridCells(this); }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public IList DataSource { get; set; }
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public List<object> RepositoryItems { get; } = new List<object>();
        public PivotGridCells Cells { get; }
        public event PivotGridCustomSummaryEventHandler CustomSummary;
        /// <summary>
        /// Of these events only CustomSummary is raised in this stub; DevExpress also raises
        /// CustomAppearance, CustomCellDisplayText, the editor events and FieldTooltipShowing as
        /// cells are drawn, edited and hovered.
        /// </summary>
        public event PivotCustomAppearanceEventHandler CustomAppearance;
        public event EventHandler<PivotCellDisplayTextEventArgs> CustomCellDisplayText;
        public event EventHandler<CancelPivotCellEditEventArgs> ShowingEditor;
        public event EventHandler<EditValueChangedEventArgs> EditValueChanged;
        public event PivotFieldTooltipShowingEventHandler FieldTooltipShowing;
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void RefreshData() { Invalidate(); }
        /// <summary>
        /// Always empty in this stub, unlike DevExpress, which reports the header or field value
        /// under the point.
        /// </summary>
        public PivotGridHitInfo CalcHitInfo(Point point) { return new PivotGridHitInfo(); }

        IEnumerable<object> Rows { get { return (DataSource ?? new object[0]).Cast<object>().Where(r => Fields.Where(f => f.Area == PivotArea.FilterArea).All(f => f.Passes(r))); } }

        /// <summary>The distinct value combinations of an area's fields, in order.</summary>
        public IList<object[]> GetAreaValues(PivotArea area)
        {
            var fields = Fields.GetFieldsByArea(area);
            return Rows.Select(r => fields.Select(f => f.GetValue(r)).ToArray()).Distinct(new ValuesComparer()).ToList();
        }

        internal PivotCellEventArgsBase Cell(int columnIndex, int rowIndex)
        {
            var rowValues = GetAreaValues(PivotArea.RowArea);
            var data = Fields.GetFieldsByArea(PivotArea.DataArea);
            object[] row = rowIndex < rowValues.Count ? rowValues[rowIndex] : null;
            PivotGridField dataField = data.Count == 0 ? null : data[Math.Min(columnIndex, data.Count - 1)];
            // Column values are passed as null, so every cell spans all columns in this stub,
            // unlike DevExpress, which also matches the column field values.
            var c = CellArgs(dataField, row, null);
            if (dataField == null || dataField.SummaryType != DevExpress.Data.PivotGrid.PivotSummaryType.Custom) return c;
            // a custom summary's value is the one its handlers give
            var e = new PivotGridCustomSummaryEventArgs(c, c.Value);
            CustomSummary?.Invoke(this, e);
            return new PivotCellEventArgsBase(c.DataField, c.RowField, c.ColumnField, c.CreateDrillDownDataSource().Rows(), e.CustomValue, c.RowValueType, c.ColumnValueType);
        }

        PivotCellEventArgsBase CellArgs(PivotGridField dataField, object[] rowValues, object[] columnValues)
        {
            var rowFields = Fields.GetFieldsByArea(PivotArea.RowArea);
            var columnFields = Fields.GetFieldsByArea(PivotArea.ColumnArea);
            var rows = Rows.Where(r => Matches(r, rowFields, rowValues) && Matches(r, columnFields, columnValues)).ToList();
            // Values are summed whatever the SummaryType is, unlike DevExpress, which counts,
            // averages or takes the minimum or maximum as the field asks.
            object sum = rows.Select(r => dataField?.GetValue(r)).Where(v => v != null && !(v is string)).Aggregate((object)null, (a, v) => a == null ? Convert.ToDecimal(v) : (decimal)a + Convert.ToDecimal(v));
            return new PivotCellEventArgsBase(dataField, rowValues == null || rowValues.Length == 0 ? null : rowFields[rowValues.Length - 1],
                columnValues == null || columnValues.Length == 0 ? null : columnFields[columnValues.Length - 1], rows, sum,
                rowValues == null ? PivotGridValueType.GrandTotal : rowValues.Length < rowFields.Count ? PivotGridValueType.Total : PivotGridValueType.Value,
                columnValues == null ? PivotGridValueType.GrandTotal : columnValues.Length < columnFields.Count ? PivotGridValueType.Total : PivotGridValueType.Value);
        }

        static bool Matches(object row, IList<PivotGridField> fields, object[] values)
        {
            if (values == null) return true;
            for (int i = 0; i < values.Length; i++) if (!Equals(fields[i].GetValue(row), values[i])) return false;
            return true;
        }

        class ValuesComparer : IEqualityComparer<object[]>
        {
            public bool Equals(object[] a, object[] b) { return a.SequenceEqual(b); }
            public int GetHashCode(object[] a) { return a.Aggregate(17, (h, v) => h * 31 + (v?.GetHashCode() ?? 0)); }
        }
    }

    static class DrillDownExtensions
    {
        public static IEnumerable<object> Rows(this PivotDrillDownDataSource source) { for (int i = 0; i < source.RowCount; i++) yield return source[i].ListItem; }
    }
}



