namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    partial class OreOrdinarieAggiungiAssenzeViewController1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction AggiungiAssenzePopupWindowShowAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction InserisciVelocePopupWindowShowAction1;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AggiungiAssenzePopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.InserisciVelocePopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // AggiungiAssenzePopupWindowShowAction1
            // 
            this.AggiungiAssenzePopupWindowShowAction1.AcceptButtonCaption = null;
            this.AggiungiAssenzePopupWindowShowAction1.CancelButtonCaption = null;
            this.AggiungiAssenzePopupWindowShowAction1.Caption = "Aggiungi assenza";
            this.AggiungiAssenzePopupWindowShowAction1.Category = "RecordEdit";
            this.AggiungiAssenzePopupWindowShowAction1.ConfirmationMessage = null;
            this.AggiungiAssenzePopupWindowShowAction1.Id = "OreOrdinarieAggiungiAssenza";
            this.AggiungiAssenzePopupWindowShowAction1.ToolTip = "Aggiungi assenza";
            this.AggiungiAssenzePopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.AggiungiAssenzePopupWindowShowAction1_CustomizePopupWindowParams);
            this.AggiungiAssenzePopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.AggiungiAssenzePopupWindowShowAction1_Execute);
            // 
            // InserisciVelocePopupWindowShowAction1
            // 
            this.InserisciVelocePopupWindowShowAction1.AcceptButtonCaption = null;
            this.InserisciVelocePopupWindowShowAction1.CancelButtonCaption = null;
            this.InserisciVelocePopupWindowShowAction1.Caption = "Inserisci veloce";
            this.InserisciVelocePopupWindowShowAction1.Category = "RecordEdit";
            this.InserisciVelocePopupWindowShowAction1.ConfirmationMessage = null;
            this.InserisciVelocePopupWindowShowAction1.Id = "OreOrdinarieInserimentoVeloceOre";
            this.InserisciVelocePopupWindowShowAction1.ToolTip = null;
            this.InserisciVelocePopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.InserisciVelocePopupWindowShowAction1_CustomizePopupWindowParams);
            this.InserisciVelocePopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.InserisciVelocePopupWindowShowAction1_Execute);
            // 
            // OreOrdinarieAggiungiAssenzeViewController1
            // 
            this.Actions.Add(this.AggiungiAssenzePopupWindowShowAction1);
            this.Actions.Add(this.InserisciVelocePopupWindowShowAction1);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.OreOrdinarie);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }

        #endregion
    }
}
