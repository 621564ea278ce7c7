namespace XPVisiteMediche.Module {
    #region

    using System.ComponentModel;

    using DevExpress.ExpressApp;

    using LicenseProviders;

    #endregion

    /// <summary>
    ///     The view controller detail view.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class ViewControllerDetailView : ViewController<DetailView> {
        /// <summary>
        ///     Validates the licence of the <see cref="ViewControllerDetailView" /> class.
        /// </summary>
        static ViewControllerDetailView() {
            // The check runs before the first instance exists; a failure leaves the type
            // uninitialized, so each later attempt to create this controller fails again.
            LicenseManager.Validate(typeof(ViewControllerDetailView));
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ViewControllerDetailView" /> class.
        /// </summary>
        public ViewControllerDetailView() {
        }
    }
}
