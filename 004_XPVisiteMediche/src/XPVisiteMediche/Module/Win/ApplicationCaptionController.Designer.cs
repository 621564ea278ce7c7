namespace XPVisiteMediche.Module.Win
{
    partial class ApplicationCaptionController
    {
        /// <summary>The designer's part: no components.</summary>
        private void InitializeComponent() { }
    }
}
