/*
 * A dashboard-view controller that adds no behavior beyond its type's license check.
 */
namespace XPVisiteMediche.Module {
    using System.ComponentModel;

    using DevExpress.ExpressApp;
    using LicenseProviders;

    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class ViewControllerDashboardView : ViewController<DashboardView> {
        static ViewControllerDashboardView() {
            // Throws when no valid license is granted, so the type becomes unusable.
            LicenseManager.Validate(typeof(ViewControllerDashboardView));
        }

        public ViewControllerDashboardView() {
        }
    }
}
