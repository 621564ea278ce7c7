using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>The list view controller with the import action, which hands the list's object space to ShowWizard.</summary>
    public abstract class ImportWizViewControllerBase : ViewController
    {
        protected ImportWizViewControllerBase()
        {
            var importAction = new SimpleAction(this, "ImportWizard", PredefinedCategory.Tools) { Caption = "Import Excel" };
            importAction.Execute += (s, e) => ShowWizard(View.ObjectSpace);
        }

        public abstract void ShowWizard(IObjectSpace objectSpace);
    }
}
