namespace XPVisiteMediche.Module.Win {
    partial class TabellaOrarioCopiaTurniViewController {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.CopiaTurni = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // TabellaOrarioCopiaTurniViewController
            // 
            this.TargetObjectType = typeof(TabellaOrario);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            // 
            // CopiaTurni
            // 
            this.CopiaTurni.AcceptButtonCaption = null;
            this.CopiaTurni.CancelButtonCaption = null;
            this.CopiaTurni.Caption = "Copia Turni";
            this.CopiaTurni.Category = "View";
            this.CopiaTurni.ConfirmationMessage = null;
            this.CopiaTurni.Id = "GeneraOrarioTurni";
            this.CopiaTurni.ToolTip = null;
            this.CopiaTurni.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.CopiaTurni_CustomizePopupWindowParams);
            this.CopiaTurni.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.CopiaTurni_Execute);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction CopiaTurni;
    }
}
