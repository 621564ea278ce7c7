// Stand-in for the grid's columns and unbound data (DevExpress.XtraGrid.Columns: GridColumn,
// GridColumnCollection; DevExpress.XtraGrid.Views.Base: CustomColumnDataEventArgs;
// DevExpress.ExpressApp.Win.Editors: XafGridView, the grid list editor's columns, DefaultPropertyEditor,
// RepositoryItemLookupEdit, LookupEdit; DevExpress.XtraEditors.Controls/Popup: the lookup's close-up;
// DevExpress.Utils: EditorShowMode, FormatInfo, AppearanceObjectEx). A stand-in: the grid view's
// columns are the list view model's columns plus those added; a cell of an unbound column is asked
// of the CustomUnboundColumnData handlers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public class FormatInfo { public FormatType FormatType { get; set; } public string FormatString { get; set; } }
    public partial class TextOptions { public HorzAlignment HAlignment { get; set; } }
    public class AppearanceObjectEx { public TextOptions TextOptions { get; } = new TextOptions(); }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
    }
    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// Sort and group settings are only stored, and rows keep the order of the list. In
        /// DevExpress, setting them sorts or groups the view.
        /// </summary>
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, bool isGetData) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior { public EditorShowMode EditorShowMode { get; set; } }

    public partial class GridView
    {
        GridColumnCollection columns;
        /// <summary>The columns: the list view model's columns, then those added.</summary>
        public GridColumnCollection Columns
        {
            get
            {
                if (columns == null)
                {
                    columns = new GridColumnCollection();
                    if (editor.Model != null) foreach (IModelColumn c in editor.Model.Columns) columns.Add(new GridColumn { FieldName = c.PropertyName, Caption = c.Caption, Width = c.Width, VisibleIndex = columns.Count });
                }
                return columns;
            }
        }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>The cell's value as the grid shows it: the row's member, or for an unbound column the value its handlers give.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, editor.List[rowHandle], column); }
        /// <summary>
        /// The public overload uses the row handle as an index into the editor's list, and that
        /// handle also becomes the list source index. In DevExpress a handle is a row's position in
        /// the view, which differs from the list index once the view is sorted or grouped, and
        /// group rows have negative handles.
        /// </summary>
        internal object GetRowCellValue(int rowHandle, object row, GridColumn column)
        {
            if (column.UnboundType == UnboundColumnType.Bound) return DevExpress.ExpressApp.ListView.MemberValue(row, column.FieldName);
            var e = new CustomColumnDataEventArgs(column, rowHandle, row, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    /// <summary>The grid view of the framework's grid list editor.</summary>
    public class XafGridView : XtraGrid.Views.Grid.GridView
    {
        internal XafGridView(GridListEditor editor) : base(editor) { }
    }

    public class DefaultPropertyEditor : DXPropertyEditor
    {
        public DefaultPropertyEditor(DetailView view, IModelPropertyEditor model) : base(view, model) { }
    }

    public partial class GridListEditor
    {
        class Wrapper : ColumnWrapper
        {
            public Wrapper(GridColumn column) { Column = column; }
            public GridColumn Column { get; }
            public override string PropertyName { get { return Column.FieldName; } }
            public override bool AllowSortingChange { get { return Column.OptionsColumn.AllowSort != DefaultBoolean.False; } set { Column.OptionsColumn.AllowSort = value ? DefaultBoolean.True : DefaultBoolean.False; } }
            public override bool AllowGroupingChange { get { return Column.OptionsColumn.AllowGroup != DefaultBoolean.False; } set { Column.OptionsColumn.AllowGroup = value ? DefaultBoolean.True : DefaultBoolean.False; } }
            public override ColumnSortOrder SortOrder { get { return Column.SortOrder; } set { Column.SortOrder = value; } }
            public override int SortIndex { get { return Column.SortIndex; } set { Column.SortIndex = value; } }
            public override int GroupIndex { get { return Column.GroupIndex; } set { Column.GroupIndex = value; } }
        }

        public override IList<ColumnWrapper> Columns { get { return GridView.Columns.Select(c => (ColumnWrapper)new Wrapper(c)).ToList(); } }
        public override ColumnWrapper AddColumn(IModelColumn columnInfo)
        {
            var column = new GridColumn { FieldName = columnInfo.PropertyName, Caption = columnInfo.Caption, Width = columnInfo.Width, VisibleIndex = GridView.Columns.Count };
            GridView.Columns.Add(column);
            return new Wrapper(column);
        }
        public override void RemoveColumn(ColumnWrapper column) { GridView.Columns.Remove(((Wrapper)column).Column); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The drop-down of a lookup: the value it would close with.</summary>
    public class PopupLookUpEditForm { public object ResultValue { get; set; } }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    /// <summary>A lookup cell editor's settings and its close-up events.</summary>
    public class RepositoryItemLookupEdit : RepositoryItem
    {
        public event CancelEventHandler QueryCloseUp;
        public event XtraEditors.Controls.CloseUpEventHandler CloseUp;
    }

    public partial class LookupEdit : System.Windows.Forms.ComboBox
    {
        public XtraEditors.Popup.PopupLookUpEditForm PopupForm { get; } = new XtraEditors.Popup.PopupLookUpEditForm();
    }
}
