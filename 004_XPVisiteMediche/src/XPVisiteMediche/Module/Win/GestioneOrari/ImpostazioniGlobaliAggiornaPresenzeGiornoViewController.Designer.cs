namespace XPVisiteMediche.Module.Win.GestioneOrari
{
    partial class ImpostazioniGlobaliAggiornaPresenzeGiornoViewController
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AggiornaPresenzeGiornoSimpleAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // AggiornaPresenzeGiornoSimpleAction1
            // 
            this.AggiornaPresenzeGiornoSimpleAction1.Caption = "Aggiorna Presenze Giorno";
            this.AggiornaPresenzeGiornoSimpleAction1.Category = "RecordEdit";
            this.AggiornaPresenzeGiornoSimpleAction1.ConfirmationMessage = null;
            this.AggiornaPresenzeGiornoSimpleAction1.Id = "AggiornaPresenzeGiornoSimpleAction1";
            this.AggiornaPresenzeGiornoSimpleAction1.ToolTip = null;
            this.AggiornaPresenzeGiornoSimpleAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AggiornaPresenzeGiornoSimpleAction1_Execute);
            // 
            // ImpostazioniGlobaliAggiornaPresenzeGiornoViewController
            // 
            this.TargetObjectType = typeof(ImpostazioniGlobali);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);

        }

        #endregion
    }
}
