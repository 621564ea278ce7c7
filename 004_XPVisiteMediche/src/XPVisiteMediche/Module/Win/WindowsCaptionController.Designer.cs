namespace XPVisiteMediche.Module.Win
{
    partial class WindowsCaptionController
    {
        /// <summary>The designer's part: no components.</summary>
        private void InitializeComponent() { }
    }
}
