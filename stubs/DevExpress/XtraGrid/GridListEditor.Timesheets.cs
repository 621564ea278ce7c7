// Stand-in for the grid list editor of the application framework and its grid view
// (DevExpress.ExpressApp.Win.Editors.GridListEditor; DevExpress.XtraGrid.Views.Grid.GridView).
// A stand-in: the grid view walks the list view's rows; focusing a row makes it the view's current object.
using DevExpress.ExpressApp.Model;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.ExpressApp.Win.Editors
{
    public partial class GridListEditor : Editors.ListEditorBase
    {
        public GridListEditor(IModelListView model) : base(model) { }
        public GridView GridView { get { return (Control as XtraGrid.GridControl)?.MainView as GridView; } }
        protected override object CreateControlsCore() { return new XtraGrid.GridControl { MainView = new XafGridView(this) }; }
    }
}

namespace DevExpress.ExpressApp.Win.Editors.Editors
{
    public abstract class ListEditorBase : ExpressApp.Editors.ColumnsListEditor { protected ListEditorBase(IModelListView model) : base(model) { } }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        readonly ExpressApp.Win.Editors.GridListEditor editor;
        object focused;
        internal GridView(ExpressApp.Win.Editors.GridListEditor editor)
        {
            this.editor = editor;
            focused = editor.View.CurrentObject;
            editor.View.CurrentObjectChanged += (s, e) => { if (editor.View.CurrentObject != null) focused = editor.View.CurrentObject; };
        }
        public const int InvalidRowHandle = -2147483648;
        public int RowCount { get { return editor.List.Count; } }
        /// <summary>The focused row: its object is the list view's current object; a refresh of the list keeps it.</summary>
        public int FocusedRowHandle
        {
            get { return editor.List.IndexOf(editor.View.CurrentObject ?? focused); }
            set { editor.View.CurrentObject = value >= 0 && value < RowCount ? editor.List[value] : null; }
        }
        public int GetNextVisibleRow(int rowHandle) { return rowHandle + 1 < RowCount ? rowHandle + 1 : InvalidRowHandle; }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
    }
}
