// Stand-in for the grid control and the grid view's filter, display-text and preview hooks
// (DevExpress.XtraGrid: GridControl; Views.Base: ColumnView, CustomColumnDisplayTextEventArgs;
// Views.Grid: CalcPreviewText, GridOptionsView; DevExpress.ExpressApp.Editors.ILookupPopupFrameTemplate).
// A stand-in: the control holds the list editor's grid view as its main view; the view's filter
// string becomes the list view's criteria; display and preview texts are asked of the handlers.
using System;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : System.Windows.Forms.DataGridView
    {
        public BaseView MainView { get; set; }
        public BaseView FocusedView { get { return MainView; } }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView { }
    public abstract class ColumnView : BaseView
    {
        protected abstract ExpressApp.ListView ListView { get; }
        string filter;
        public string ActiveFilterString
        {
            get { return filter; }
            set { filter = value; ListView.CollectionSource.Criteria["ActiveFilter"] = CriteriaOperator.Parse(value); }
        }
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        /// <summary>The text the grid shows for the value in the column.</summary>
        internal string GetColumnDisplayText(GridColumn column, object value)
        {
            var e = new CustomColumnDisplayTextEventArgs(column, value);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
    }
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value) { Column = column; Value = value; DisplayText = DevExpress.ExpressApp.Utils.ReflectionHelper.GetObjectDisplayText(value); }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView { public bool ShowPreview { get; set; } }
    public class CalcPreviewTextEventArgs : EventArgs
    {
        public CalcPreviewTextEventArgs(object row) { Row = row; PreviewText = ""; }
        public object Row { get; }
        public string PreviewText { get; set; }
    }
    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);

    public partial class GridView : ColumnView
    {
        protected override ExpressApp.ListView ListView { get { return editor.View; } }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public event CalcPreviewTextEventHandler CalcPreviewText;
        /// <summary>The preview line under the row: none while the preview is hidden.</summary>
        public string GetPreviewText(int rowHandle) { return GetPreviewText(editor.List[rowHandle]); }
        internal string GetPreviewText(object row)
        {
            if (!OptionsView.ShowPreview) return "";
            var e = new CalcPreviewTextEventArgs(row);
            CalcPreviewText?.Invoke(this, e);
            return e.PreviewText;
        }
        public void RefreshData() { editor.View.Refresh(); }
    }
}

namespace DevExpress.ExpressApp.Editors { public interface ILookupPopupFrameTemplate { } }
