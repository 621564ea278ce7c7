namespace XPVisiteMediche.Module {
    #region

    using System.ComponentModel;

    using DevExpress.ExpressApp;

    using LicenseProviders;

    #endregion

    /// <summary>
    ///     The view controller list view.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class ViewControllerListView : ViewController<ListView> {
        /// <summary>
        ///     Validates the licence of the <see cref="ViewControllerListView" /> class.
        /// </summary>
        static ViewControllerListView() {
            // Runs once per app domain; if the licence check throws here, it is wrapped in
            // TypeInitializationException and every later use of this type fails.
            LicenseManager.Validate(typeof(ViewControllerListView));
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ViewControllerListView" /> class.
        /// </summary>
        public ViewControllerListView() {
        }
    }
}
