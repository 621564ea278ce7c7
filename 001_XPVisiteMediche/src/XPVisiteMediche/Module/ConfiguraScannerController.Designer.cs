#pragma warning disable 1591

namespace XPVisiteMediche.Module {
    partial class ConfiguraScannerController {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::DevExpress.ExpressApp.Actions.SimpleAction SceltaSorgenteAction;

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
			this.components = new global::System.ComponentModel.Container();
			this.SceltaSorgenteAction = new global::DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// TargetObjectType_IProperty
			// 
			this.SceltaSorgenteAction.Category = "Twain";
			this.SceltaSorgenteAction.ConfirmationMessage = null;
			this.SceltaSorgenteAction.Id = "TargetObjectType_IProperty";
			this.SceltaSorgenteAction.ImageName = null;
			this.SceltaSorgenteAction.Shortcut = null;
			this.SceltaSorgenteAction.Tag = null;
			this.SceltaSorgenteAction.TargetObjectsCriteria = null;
			this.SceltaSorgenteAction.TargetObjectType = typeof(global::XPVisiteMediche.Module.ConfiguraScanner);
			this.SceltaSorgenteAction.TargetViewId = null;
			this.SceltaSorgenteAction.TargetViewType = global::DevExpress.ExpressApp.ViewType.DetailView;
			this.SceltaSorgenteAction.ToolTip = null;
			this.SceltaSorgenteAction.TypeOfView = typeof(global::DevExpress.ExpressApp.DetailView);
			this.SceltaSorgenteAction.Caption = "Selezione sorgente predefinita (TWAIN)";
			this.SceltaSorgenteAction.Execute += new global::DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.SceltaSorgenteAction_Execute);
			// 
			// TargetObjectType
			// 
			this.TargetObjectType = typeof(global::XPVisiteMediche.Module.ConfiguraScanner);
			this.TargetViewType = global::DevExpress.ExpressApp.ViewType.DetailView;
			this.TypeOfView = typeof(global::DevExpress.ExpressApp.DetailView);
			this.Activated += new global::System.EventHandler(this.ConfiguraScannerController_Activated);

        }
        #endregion
    }
}
#pragma warning restore 1591
