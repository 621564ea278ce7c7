/*
 * Adds a "Configurazione Scanner" action to list views of IConfiguraScanner objects. Running it
 * opens, in a new modal window, an editable detail view of the object returned by
 * ConfiguraScanner.GetInstance, loaded in a separate object space.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module.Win
{
    public class ConfigurazioneScannerViewController : ViewController
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction ConfigurazioneScannerAction;

        public ConfigurazioneScannerViewController()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because components and the action only exist
            // after that call.
            RegisterActions(components);
            TargetObjectType = typeof(IConfiguraScanner);
        }
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        private void ConfigurazioneScannerAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // A new object space keeps the modal window's edits apart from the list view's. The
            // cast below requires that space to be an XPObjectSpace.
            IObjectSpace os = Application.CreateObjectSpace();
            DetailView dv = Application.CreateDetailView(os, ConfiguraScanner.GetInstance( ((XPObjectSpace)os).Session ));

            e.ShowViewParameters.CreatedView = dv;
            dv.ViewEditMode = ViewEditMode.Edit;
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns the action, so disposing it also releases the action.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ConfigurazioneScannerAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ConfigurazioneScannerAction
            // 
            this.ConfigurazioneScannerAction.Caption = "Configurazione Scanner";
            this.ConfigurazioneScannerAction.Category = "RecordEdit";
            this.ConfigurazioneScannerAction.ConfirmationMessage = null;
            this.ConfigurazioneScannerAction.Id = "ConfigurazioneScannerAction";
            this.ConfigurazioneScannerAction.ImageName = null;
            this.ConfigurazioneScannerAction.Shortcut = null;
            this.ConfigurazioneScannerAction.Tag = null;
            this.ConfigurazioneScannerAction.TargetObjectsCriteria = null;
            this.ConfigurazioneScannerAction.TargetViewId = null;
            this.ConfigurazioneScannerAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ConfigurazioneScannerAction.ToolTip = null;
            this.ConfigurazioneScannerAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ConfigurazioneScannerAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ConfigurazioneScannerAction_Execute);
            // 
            // ConfigurazioneScannerViewController
            // 
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }
    }
}
