// Stand-in for GridListEditor.Grid of the application framework's Windows grid list editor
// (DevExpress.ExpressApp.Win.Editors). A stand-in: the grid control is the list view's grid.
namespace DevExpress.ExpressApp.Win.Editors
{
    public partial class GridListEditor
    {
        public System.Windows.Forms.Control Grid { get { return View?.Control; } }
    }
}
