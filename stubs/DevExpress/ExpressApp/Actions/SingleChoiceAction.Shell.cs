// Stand-in for a member of the application framework's single-choice action
// (DevExpress.ExpressApp.Actions.SingleChoiceAction.SelectedIndex). A stand-in written from the
// program's calls: the position of the selected item among the items.
namespace DevExpress.ExpressApp.Actions
{
    public partial class SingleChoiceAction
    {
        public int SelectedIndex
        {
            get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
            set { SelectedItem = value < 0 || value >= Items.Count ? null : Items[value]; }
        }
    }
}
