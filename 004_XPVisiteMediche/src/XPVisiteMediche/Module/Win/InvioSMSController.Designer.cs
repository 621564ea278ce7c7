namespace XPVisiteMediche.Module.Win
{
	partial class InvioSMSController
	{
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.InvioSMSAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// InvioSMSAction
			// 
			this.InvioSMSAction.Caption = "Invio SMS";
			this.InvioSMSAction.Category = "Edit";
			this.InvioSMSAction.ConfirmationMessage = null;
			this.InvioSMSAction.Id = "InvioSMSAction";
			this.InvioSMSAction.ImageName = "btnInvioSMS";
			this.InvioSMSAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
			this.InvioSMSAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.InvioSMSAction.TargetObjectType = typeof(InvioSMS);
			this.InvioSMSAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.InvioSMSAction.ToolTip = "Invio dell\'SMS";
			this.InvioSMSAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
			this.InvioSMSAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.InvioSMSAction_Execute);
			// 
			// InvioSMSController
			// 
			this.TargetObjectType = typeof(InvioSMS);
			this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
			this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);

		}

		#endregion

		private DevExpress.ExpressApp.Actions.SimpleAction InvioSMSAction;
	}
}
