using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace XPVisiteMediche.Module.Win
{
    public partial class CustomMRUEditEditorFile
    {
        /// <summary>The edit, its settings (whose list is kept in the file) and the view's object space.</summary>
        MRUEdit myControl;
        RepositoryItemMRUEdit myItem;
        IObjectSpace space;
    }
}
