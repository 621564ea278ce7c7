/*
 * Adds an Excel import wizard to list views. The constructor creates a component container,
 * registers the base class's actions into it and restricts the controller to list views;
 * ShowWizard opens the wizard modally for the current view's object type and collection source.
 */
namespace XPVisiteMediche.Module.Win {
    using global::DevExpress.ExpressApp;
    using global::DevExpress.ExpressApp.DC;
    using global::DevExpress.ExpressApp.Xpo;
    using System.ComponentModel;
    using System.Windows.Forms;

    [LicenseProvider(typeof(AssemblyLicenseProvider))]
    public class ImportWizViewController : ImportWizViewControllerBase {
        private IContainer components;

        static ImportWizViewController() {
            // Runs once per type, so license validation happens before the first instance is
            // built.
            LicenseManager.Validate(typeof(ImportWizViewController));
        }

        public ImportWizViewController() {
            this.InitializeComponent();
            this.RegisterActions(components);
            TargetViewType = ViewType.ListView;
        }

        public override void ShowWizard(IObjectSpace objectSpace) {
            // The cast throws unless the object space is XPO-based.
            new Xpand.ExpressApp.ImportWizard.Win.Wizard.ExcelImportWizard((XPObjectSpace)objectSpace, View.ObjectTypeInfo, Xpand.ExpressApp.ImportWizard.Helper.GetCurrentCollectionSource(this), Application).ShowDialog();
        }

        protected override void Dispose(bool disposing) {
            // The container is released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
