namespace XPVisiteMediche.Module
{
    partial class MovimentoIncassoPagamentoCopiaDataController
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        DevExpress.ExpressApp.Actions.SimpleAction CopiaDataAction1;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CopiaDataAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // CopiaDataAction1
            // 
            this.CopiaDataAction1.Caption = "CopiaDataAction1";
            this.CopiaDataAction1.ConfirmationMessage = null;
            this.CopiaDataAction1.Id = "CopiaDataAction1";
            this.CopiaDataAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.CopiaDataAction1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.CopiaDataAction1.TargetObjectType = typeof(XPVisiteMediche.Module.MovimentoIncassoPagamento);
            this.CopiaDataAction1.ToolTip = null;
            this.CopiaDataAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CopiaDataAction1_Execute);
            // 
            // MovimentoIncassoPagamentoCopiaDataController
            // 
            this.Actions.Add(this.CopiaDataAction1);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.MovimentoIncassoPagamento);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.Any;
            this.TypeOfView = typeof(DevExpress.ExpressApp.View);

        }

        #endregion
    }
}
