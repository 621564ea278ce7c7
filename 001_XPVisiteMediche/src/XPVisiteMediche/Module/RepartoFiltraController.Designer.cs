namespace XPVisiteMediche.Module {
	partial class RepartoFiltraController {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ScegliRepartoAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// _View
			// 
			this.TargetObjectType = typeof(XPVisiteMediche.Module.IFilterReparti);
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			// 
			// ScegliRepartoAction
			// 
			this.ScegliRepartoAction.Caption = "Reparto";
			this.ScegliRepartoAction.Category = "RibbonTab.Insert";
			this.ScegliRepartoAction.ConfirmationMessage = null;
			this.ScegliRepartoAction.Id = "ScegliRepartoAction";
			this.ScegliRepartoAction.ImageName = null;
			this.ScegliRepartoAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
			this.ScegliRepartoAction.Shortcut = null;
			this.ScegliRepartoAction.Tag = null;
			this.ScegliRepartoAction.TargetObjectsCriteria = null;
			this.ScegliRepartoAction.TargetViewId = null;
			this.ScegliRepartoAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.ScegliRepartoAction.ToolTip = null;
			this.ScegliRepartoAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.ScegliRepartoAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.ScegliRepartoAction_Execute);

		}
		#endregion
		private DevExpress.ExpressApp.Actions.SingleChoiceAction ScegliRepartoAction;
	}
}
