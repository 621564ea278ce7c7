// Stand-in for the pivot grid list editor of the application framework
// (DevExpress.ExpressApp.PivotGrid.Win.PivotGridListEditor). A stand-in: a pivot grid control over
// the list view's objects, with one field per column of the view until the program sets its own.
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraPivotGrid;

namespace DevExpress.ExpressApp.PivotGrid.Win
{
    public class PivotGridListEditor : ListEditor
    {
        public PivotGridListEditor(IModelListView model) : base(model) { }
        public PivotGridControl PivotGridControl { get { return Control as PivotGridControl; } }

        protected override object CreateControlsCore()
        {
            var pivot = new PivotGridControl { DataSource = List };
            foreach (var column in View.Columns) pivot.Fields.Add(new PivotGridField(column.PropertyName, PivotArea.RowArea) { Caption = column.Caption });
            return pivot;
        }

        public override void Refresh() { if (PivotGridControl != null) PivotGridControl.DataSource = List; }
    }
}
