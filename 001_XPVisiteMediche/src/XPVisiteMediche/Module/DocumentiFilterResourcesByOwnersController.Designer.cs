namespace XPVisiteMediche.Module {
    partial class DocumentiFilterResourcesByOwnersController {
        /// <summary>The controller's targets are set in its constructor; it has no designer-made actions.</summary>
        private void InitializeComponent() {
        }
    }
}
