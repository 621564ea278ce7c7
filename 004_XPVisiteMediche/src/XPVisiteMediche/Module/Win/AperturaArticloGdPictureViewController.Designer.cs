namespace XPVisiteMediche.Module.Win
{
    partial class AperturaArticloGdPictureViewController
    {
        /// <summary>The detail view's image viewer, found when its controls are made.</summary>
        private MyGdPictureViewer editor;

        /// <summary>The controller's target is set in its constructor; it has no designer-made actions.</summary>
        private void InitializeComponent()
        {
        }
    }
}
