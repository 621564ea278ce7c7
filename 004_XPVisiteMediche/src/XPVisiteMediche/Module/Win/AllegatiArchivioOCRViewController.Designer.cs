namespace XPVisiteMediche.Module.Win {
    partial class AllegatiArchivioOCRViewController {
		private System.ComponentModel.IContainer components;
		private DevExpress.ExpressApp.Actions.SimpleAction EseguiOCRAction2;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.EseguiOCRAction2 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// EseguiOCRAction2
			// 
			this.EseguiOCRAction2.Caption = "Esegui OCR";
			this.EseguiOCRAction2.Category = "Edit";
			this.EseguiOCRAction2.ConfirmationMessage = null;
			this.EseguiOCRAction2.Id = "EseguiOCRAction2";
			this.EseguiOCRAction2.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.EseguiOCRAction2.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.EseguiOCRAction2.ToolTip = "Esegui OCR";
			this.EseguiOCRAction2.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.EseguiOCRAction2.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EseguiOCRAction2_Execute);
		}
    }
}
