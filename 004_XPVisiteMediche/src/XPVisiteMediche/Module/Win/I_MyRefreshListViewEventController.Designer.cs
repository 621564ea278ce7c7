namespace XPVisiteMediche.Module.Win
{
    partial class I_MyRefreshListViewEventController
    {
        /// <summary>The designer's part: no components.</summary>
        private void InitializeComponent() { }
    }
}
