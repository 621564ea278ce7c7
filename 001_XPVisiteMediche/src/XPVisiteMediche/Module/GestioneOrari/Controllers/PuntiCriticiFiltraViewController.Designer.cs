namespace XPVisiteMediche.Module.GestioneOrari.Controllers {
    partial class PuntiCriticiFiltraViewController {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.userChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.singleChoiceAction1 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // userChoiceAction
            // 
            this.userChoiceAction.Caption = "Impiegato";
            this.userChoiceAction.Category = "Filters";
            this.userChoiceAction.ConfirmationMessage = null;
            this.userChoiceAction.Id = "SelezionaDipendenteAction";
            this.userChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.userChoiceAction.ToolTip = null;
            this.userChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.userChoiceAction_Execute);
            // 
            // singleChoiceAction1
            // 
            this.singleChoiceAction1.Caption = "Gruppi";
            this.singleChoiceAction1.Category = "Filters";
            this.singleChoiceAction1.ConfirmationMessage = null;
            this.singleChoiceAction1.Id = "SoftwareUsageFilterAction";
            this.singleChoiceAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.singleChoiceAction1.ToolTip = null;
            this.singleChoiceAction1.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.singleChoiceAction1_Execute);
            // 
            // PuntiCriticiFiltraViewController
            // 
            this.Actions.Add(this.singleChoiceAction1);
            this.Actions.Add(this.userChoiceAction);
            this.TargetObjectType = typeof(PuntiCriticiDettaglioAzienda);
        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction singleChoiceAction1;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction userChoiceAction;
    }
}
