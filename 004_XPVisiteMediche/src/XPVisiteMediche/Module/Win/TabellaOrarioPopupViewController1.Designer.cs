namespace XPVisiteMediche.Module.Win {
    partial class TabellaOrarioPopupViewController1 {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.Continua = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// Continua
			// 
			this.Continua.Caption = "Continua";
			this.Continua.Category = "View";
			this.Continua.ConfirmationMessage = null;
			this.Continua.Id = "587b0fb2-a491-4632-9262-428913ad7bf9";
			this.Continua.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
			this.Continua.TargetObjectType = typeof(XPVisiteMediche.Module.PopUpNormalizzaData);
			this.Continua.ToolTip = null;
			this.Continua.TypeOfView = typeof(DevExpress.ExpressApp.View);
			this.Continua.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.Continua_Execute);
			// 
			// TabellaOrarioPopupViewController1
			// 
			this.TargetObjectType = typeof(XPVisiteMediche.Module.PopUpNormalizzaData);
			this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
		}

		#endregion

        public DevExpress.ExpressApp.Actions.SimpleAction Continua;
    }
}
