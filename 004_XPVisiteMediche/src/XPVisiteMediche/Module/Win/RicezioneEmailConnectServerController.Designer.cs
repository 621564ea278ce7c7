namespace XPVisiteMediche.Module.Win {
    partial class RicezioneEmailConnectServerController {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                    if (pop != null) pop.Dispose();
                    if (processCurrentObjectController != null) processCurrentObjectController.Dispose();
                    if (myLongOperation != null) myLongOperation.Dispose();
                    if (message != null) message.Dispose();
                }
                if (record != null) {
                    record.Dispose();
                    record = null;
                }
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
            this.ConnectServerAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.SalvaEmailInArchivioAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.CancellaEmailDaServerAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.SalvaEmaileCancellaAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.MostraDatiMittente = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ConnectServerAction
            // 
            this.ConnectServerAction.AcceptButtonCaption = "Connetti";
            this.ConnectServerAction.CancelButtonCaption = null;
            this.ConnectServerAction.Caption = "Apri connessione";
            this.ConnectServerAction.Category = "RecordEdit";
            this.ConnectServerAction.ConfirmationMessage = null;
            this.ConnectServerAction.Id = "ConnectServerAction";
            this.ConnectServerAction.ImageName = "User_Status_Online";
            this.ConnectServerAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.ConnectServerAction.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.ConnectServerAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.ConnectServerAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ConnectServerAction.ToolTip = "Mostra lelenco delle email";
            this.ConnectServerAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ConnectServerAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ConnectServerAction_CustomizePopupWindowParams);
            this.ConnectServerAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ConnectServerAction_Execute);
            // 
            // SalvaEmailInArchivioAction
            // 
            this.SalvaEmailInArchivioAction.Caption = "Salva in Archivio";
            this.SalvaEmailInArchivioAction.Category = "RecordEdit";
            this.SalvaEmailInArchivioAction.ConfirmationMessage = null;
            this.SalvaEmailInArchivioAction.Id = "SalvaEmailInArchivioAction";
            this.SalvaEmailInArchivioAction.ImageName = "Action_Edit_SaveAndNew";
            this.SalvaEmailInArchivioAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.SalvaEmailInArchivioAction.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.SalvaEmailInArchivioAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SalvaEmailInArchivioAction.ToolTip = "Salva l'email nell'archivio";
            this.SalvaEmailInArchivioAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.SalvaEmailInArchivioAction_Execute);
            // 
            // CancellaEmailDaServerAction
            // 
            this.CancellaEmailDaServerAction.Caption = "Cancella da server";
            this.CancellaEmailDaServerAction.ConfirmationMessage = "Cancellare le email selezionate dal server?";
            this.CancellaEmailDaServerAction.Id = "CancellaEmailDaServerAction";
            this.CancellaEmailDaServerAction.ImageName = "Clear";
            this.CancellaEmailDaServerAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.CancellaEmailDaServerAction.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.CancellaEmailDaServerAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.CancellaEmailDaServerAction.ToolTip = "Cancella le email dal server";
            this.CancellaEmailDaServerAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CancellaEmailDaServerAction_Execute);
            // 
            // SalvaEmaileCancellaAction
            // 
            this.SalvaEmaileCancellaAction.Caption = "Salva e cancella";
            this.SalvaEmaileCancellaAction.Category = "RecordEdit";
            this.SalvaEmaileCancellaAction.ConfirmationMessage = null;
            this.SalvaEmaileCancellaAction.Id = "SalvaEmaileCancellaAction";
            this.SalvaEmaileCancellaAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SalvaEmaileCancellaAction.ImageName = "Action_Edit_DetailedRecord";
            this.SalvaEmaileCancellaAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.SalvaEmaileCancellaAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.SalvaEmaileCancellaAction.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.SalvaEmaileCancellaAction.ToolTip = "Salva email nell archivio e poi la cancella";
            this.SalvaEmaileCancellaAction.EmptyItemsBehavior = DevExpress.ExpressApp.Actions.EmptyItemsBehavior.None;
            this.SalvaEmaileCancellaAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SalvaEmaileCancellaAction_Execute);
            // 
            // MostraDatiMittente
            // 
            this.MostraDatiMittente.Caption = "Dati mittente";
            this.MostraDatiMittente.Category = "RecordEdit";
            this.MostraDatiMittente.ConfirmationMessage = null;
            this.MostraDatiMittente.Id = "MostraDatiMittente";
            this.MostraDatiMittente.ImageName = "BO_Contact";
            this.MostraDatiMittente.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.MostraDatiMittente.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.MostraDatiMittente.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.MostraDatiMittente.ToolTip = "Mostra Dati Mittente";
            this.MostraDatiMittente.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.MostraDatiMittente_Execute);
            // 
            // RicezioneEmailConnectServerController
            // 
            this.Actions.Add(this.ConnectServerAction);
            this.Actions.Add(this.SalvaEmailInArchivioAction);
            this.Actions.Add(this.CancellaEmailDaServerAction);
            this.Actions.Add(this.SalvaEmaileCancellaAction);
            this.Actions.Add(this.MostraDatiMittente);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.RicezioneEmail);
            this.TypeOfView = typeof(DevExpress.ExpressApp.View);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ConnectServerAction;
        private DevExpress.ExpressApp.Actions.SimpleAction SalvaEmailInArchivioAction;
        private DevExpress.ExpressApp.Actions.SimpleAction CancellaEmailDaServerAction;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SalvaEmaileCancellaAction;
        private DevExpress.ExpressApp.Actions.SimpleAction MostraDatiMittente;
    }
}
