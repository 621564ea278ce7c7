using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using LanriVia.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraScheduler;

namespace XPVisiteMediche.Module.Win{
    public partial class AppuntamentiFilterStatusViewController {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction FiltraStatoAppuntamentoAction;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction FiltraRepartiInAppuntamentiAction;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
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
            this.FiltraStatoAppuntamentoAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.FiltraRepartiInAppuntamentiAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            //
            //FiltraStatoAppuntamentoAction
            //
            this.FiltraStatoAppuntamentoAction.Category = "View";
            this.FiltraStatoAppuntamentoAction.Caption = "Filtra stato App.";
            this.FiltraStatoAppuntamentoAction.ConfirmationMessage = null;
            this.FiltraStatoAppuntamentoAction.Id = "Appuntamenti_ViewAppuntamenti_Stato";
            this.FiltraStatoAppuntamentoAction.ImageName = null;
            this.FiltraStatoAppuntamentoAction.Shortcut = null;
            this.FiltraStatoAppuntamentoAction.Tag = null;
            this.FiltraStatoAppuntamentoAction.TargetObjectsCriteria = null;
            this.FiltraStatoAppuntamentoAction.TargetObjectType = typeof(Appuntamenti);
            this.FiltraStatoAppuntamentoAction.TargetViewId = null;
            this.FiltraStatoAppuntamentoAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.FiltraStatoAppuntamentoAction.ToolTip = null;
            this.FiltraStatoAppuntamentoAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.FiltraStatoAppuntamentoAction.Execute += new SingleChoiceActionExecuteEventHandler(this.FiltraStatoAppuntamentoAction_Execute);
            //
            //FiltraRepartiInAppuntamentiAction
            //
            this.FiltraRepartiInAppuntamentiAction.Caption = "Filtra reparti";
            this.FiltraRepartiInAppuntamentiAction.ConfirmationMessage = null;
            this.FiltraRepartiInAppuntamentiAction.Id = "90f9a913-a885-49cc-80c6-b93fb8bf1a48";
            this.FiltraRepartiInAppuntamentiAction.ImageName = null;
            this.FiltraRepartiInAppuntamentiAction.Shortcut = null;
            this.FiltraRepartiInAppuntamentiAction.Tag = null;
            this.FiltraRepartiInAppuntamentiAction.TargetObjectsCriteria = null;
            this.FiltraRepartiInAppuntamentiAction.TargetObjectType = typeof(Appuntamenti);
            this.FiltraRepartiInAppuntamentiAction.TargetViewId = null;
            this.FiltraRepartiInAppuntamentiAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.FiltraRepartiInAppuntamentiAction.ToolTip = null;
            this.FiltraRepartiInAppuntamentiAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.FiltraRepartiInAppuntamentiAction.Execute += new SingleChoiceActionExecuteEventHandler(this.FiltraRepartiInAppuntamentiAction_Execute);
            //
            //AppuntamentiFilterStatusViewController
            //
            this.TargetObjectType = typeof(Appuntamenti);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }
        #endregion
    }
}
