using System.Linq;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// A controller of the lists nested in a detail view. MasterDetailViewId is the image viewer of
    /// the master detail view, null when that view has none.
    /// </summary>
    public class NestedListViewControllerBase : ViewController
    {
        public NestedListViewControllerBase()
        {
            TargetViewType = ViewType.ListView;
            TargetViewNesting = Nesting.Nested;
        }

        protected MyGdPictureViewer MasterDetailViewId
        {
            get { return ((Frame as NestedFrame)?.ViewItem?.View as DetailView)?.GetItems<MyGdPictureViewer>().FirstOrDefault(); }
        }
    }
}
