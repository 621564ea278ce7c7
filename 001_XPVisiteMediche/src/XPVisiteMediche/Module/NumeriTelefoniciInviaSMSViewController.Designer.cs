namespace XPVisiteMediche.Module {
    partial class NumeriTelefoniciInviaSMSViewController {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.InvioSMSDaNumeroTelefonico = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // InvioSMSDaNumeroTelefonico
            // 
            this.InvioSMSDaNumeroTelefonico.Caption = "Inivia SMS";
            this.InvioSMSDaNumeroTelefonico.Category = "View";
            this.InvioSMSDaNumeroTelefonico.ConfirmationMessage = null;
            this.InvioSMSDaNumeroTelefonico.Id = "InvioSMSDaNumeroTelefonico";
            this.InvioSMSDaNumeroTelefonico.ImageName = "iconaInviaMail";
            this.InvioSMSDaNumeroTelefonico.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.InvioSMSDaNumeroTelefonico.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.InvioSMSDaNumeroTelefonico.TargetObjectType = typeof(XPVisiteMediche.Module.NumeriTelefonici);
            this.InvioSMSDaNumeroTelefonico.ToolTip = null;
            this.InvioSMSDaNumeroTelefonico.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.InvioSMSDaNumeroTelefonico_Execute);
            // 
            // NumeriTelefoniciInviaSMSViewController
            // 
            this.TargetObjectType = typeof(XPVisiteMediche.Module.NumeriTelefonici);

        }

        #endregion
        private DevExpress.ExpressApp.Actions.SimpleAction InvioSMSDaNumeroTelefonico;
    }
}
