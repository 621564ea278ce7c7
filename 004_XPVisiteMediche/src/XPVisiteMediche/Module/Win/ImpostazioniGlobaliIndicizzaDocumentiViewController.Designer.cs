namespace XPVisiteMediche.Module.Win 
{
    partial class ImpostazioniGlobaliIndicizzaDocumentiViewController 
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) 
        {
            if (disposing) 
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
            this.IndicizzaFileDocumentiAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // IndicizzaFileDocumentiAction
            // 
            this.IndicizzaFileDocumentiAction.Caption = "Indicizza file";
            this.IndicizzaFileDocumentiAction.Category = "RecordEdit";
            this.IndicizzaFileDocumentiAction.ConfirmationMessage = "Confermare l'indicizzazione dei file documenti?";
            this.IndicizzaFileDocumentiAction.Id = "IndicizzaFileActionR1VisiteMediche";
            this.IndicizzaFileDocumentiAction.ImageName = null;
            this.IndicizzaFileDocumentiAction.Shortcut = null;
            this.IndicizzaFileDocumentiAction.Tag = null;
            this.IndicizzaFileDocumentiAction.TargetObjectsCriteria = null;
            this.IndicizzaFileDocumentiAction.TargetObjectType = typeof(XPVisiteMediche.Module.ImpostazioniGlobali);
            this.IndicizzaFileDocumentiAction.TargetViewId = null;
            this.IndicizzaFileDocumentiAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.IndicizzaFileDocumentiAction.ToolTip = null;
            this.IndicizzaFileDocumentiAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.IndicizzaFileDocumentiAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.IndicizzaFileDocumentiAction_Execute);
            // 
            // ImpostazioniGlobaliIndicizzaDocumentiViewController
            // 
            this.TargetObjectType = typeof(XPVisiteMediche.Module.ImpostazioniGlobali);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);

        }
        #endregion
        private DevExpress.ExpressApp.Actions.SimpleAction IndicizzaFileDocumentiAction;
    }
}
