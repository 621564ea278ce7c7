namespace XPVisiteMediche.Module.Win
{
    partial class ImportaFileDaCartellaViewController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImportaFile = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ImportaFile
            // 
            this.ImportaFile.Caption = "Importa File";
            this.ImportaFile.Category = "View";
            this.ImportaFile.ConfirmationMessage = null;
            this.ImportaFile.Id = "ImportaFile";
            this.ImportaFile.ImageName = null;
            this.ImportaFile.Shortcut = null;
            this.ImportaFile.Tag = null;
            this.ImportaFile.TargetObjectsCriteria = null;
            this.ImportaFile.TargetViewId = null;
            this.ImportaFile.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ImportaFile.ToolTip = null;
            this.ImportaFile.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ImportaFile.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ImportaFile_Execute);
            // 
            // ImportaFileDaCartellaViewController
            // 
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction ImportaFile;
    }
}
