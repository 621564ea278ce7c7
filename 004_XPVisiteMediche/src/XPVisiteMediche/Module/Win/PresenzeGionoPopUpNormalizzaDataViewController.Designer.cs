namespace XPVisiteMediche.Module.Win {
    partial class PresenzeGionoPopUpNormalizzaDataViewController {
        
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
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction NormalizzaDataShowAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction InserisciAssenzeAction1;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.NormalizzaDataShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.InserisciAssenzeAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // NormalizzaDataShowAction1
            // 
            this.NormalizzaDataShowAction1.AcceptButtonCaption = null;
            this.NormalizzaDataShowAction1.CancelButtonCaption = null;
            this.NormalizzaDataShowAction1.Caption = "Inserisci o normalizza dati";
            this.NormalizzaDataShowAction1.Category = "View";
            this.NormalizzaDataShowAction1.ConfirmationMessage = null;
            this.NormalizzaDataShowAction1.Id = "NormalizzaData";
            this.NormalizzaDataShowAction1.ToolTip = null;
            this.NormalizzaDataShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.NormalizzaDataShowAction1_CustomizePopupWindowParams);
            this.NormalizzaDataShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.NormalizzaDataShowAction1_Execute);
            // 
            // InserisciAssenzeAction1
            // 
            this.InserisciAssenzeAction1.AcceptButtonCaption = null;
            this.InserisciAssenzeAction1.CancelButtonCaption = null;
            this.InserisciAssenzeAction1.Caption = "Inserisci assenze";
            this.InserisciAssenzeAction1.Category = "View";
            this.InserisciAssenzeAction1.ConfirmationMessage = null;
            this.InserisciAssenzeAction1.Id = "InserisciAssenze";
            this.InserisciAssenzeAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.InserisciAssenzeAction1.ToolTip = null;
            this.InserisciAssenzeAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.InserisciAssenzeAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.InserisciAssenzeAction1_CustomizePopupWindowParams);
            this.InserisciAssenzeAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.InserisciAssenzeAction1_Execute);
            // 
            // PresenzeGionoPopUpNormalizzaDataViewController
            // 
            this.TargetObjectType = typeof(XPVisiteMediche.Module.PresenzeGiorno);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TypeOfView = typeof(DevExpress.ExpressApp.View);
            this.RegisterActions(this.components);

        }
        #endregion
    }
}
