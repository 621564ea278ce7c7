namespace XPVisiteMediche.Module.Win.GestioneOrari
{
    partial class IncassiRepartiPopUpInportExcelViewController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImportExcelPopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.CancellaPeriodoPopupWindowShowAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // ImportExcelPopupWindowShowAction1
            // 
            this.ImportExcelPopupWindowShowAction1.AcceptButtonCaption = null;
            this.ImportExcelPopupWindowShowAction1.CancelButtonCaption = null;
            this.ImportExcelPopupWindowShowAction1.Caption = "Import Excel";
            this.ImportExcelPopupWindowShowAction1.Category = "RecordEdit";
            this.ImportExcelPopupWindowShowAction1.ConfirmationMessage = null;
            this.ImportExcelPopupWindowShowAction1.Id = "ImportExcelPopupWindowShowAction";
            this.ImportExcelPopupWindowShowAction1.ToolTip = null;
            this.ImportExcelPopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ImportExcelPopupWindowShowAction1_CustomizePopupWindowParams);
            this.ImportExcelPopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ImportExcelPopupWindowShowAction1_Execute);
            // 
            // CancellaPeriodoPopupWindowShowAction
            // 
            this.CancellaPeriodoPopupWindowShowAction.AcceptButtonCaption = null;
            this.CancellaPeriodoPopupWindowShowAction.CancelButtonCaption = null;
            this.CancellaPeriodoPopupWindowShowAction.Caption = "Cancella periodo";
            this.CancellaPeriodoPopupWindowShowAction.Category = "RecordEdit";
            this.CancellaPeriodoPopupWindowShowAction.ConfirmationMessage = null;
            this.CancellaPeriodoPopupWindowShowAction.Id = "CancellaPeriodoPopupWindowShowAction";
            this.CancellaPeriodoPopupWindowShowAction.ToolTip = null;
            this.CancellaPeriodoPopupWindowShowAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.CancellaPeriodoPopupWindowShowAction_CustomizePopupWindowParams);
            this.CancellaPeriodoPopupWindowShowAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.CancellaPeriodoPopupWindowShowAction_Execute);
			// 
			// IncassiRepartiPopUpInportExcelViewController
			// 
			this.TargetObjectType = typeof(IncassiReparti);
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

		}

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ImportExcelPopupWindowShowAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction CancellaPeriodoPopupWindowShowAction;
    }
}
