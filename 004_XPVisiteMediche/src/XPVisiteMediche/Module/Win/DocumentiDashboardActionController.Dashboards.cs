using System;

namespace XPVisiteMediche.Module.Win
{
    public partial class DocumentiDashboardActionController
    {
        /// <summary>
        /// The tree item's current-record handler, subscribed in item_ControlCreated; its body is in
        /// no file of the program, so a record chosen in the tree changes nothing in the grid.
        /// </summary>
        void treeListView_CurrentObjectChanged(object sender, EventArgs e)
        {
        }
    }
}
