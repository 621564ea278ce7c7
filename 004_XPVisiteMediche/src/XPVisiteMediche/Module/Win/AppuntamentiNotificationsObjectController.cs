/*
 * Adds an "Uscita" simple action in the Task category to detail views of XAF NotificationsObject,
 * and executing it closes the current view. All wiring happens in InitializeComponent. The
 * lifecycle overrides only pass through to the base class.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.XtraRichEdit;
using DevExpress.Persistent.Base.Reports;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Notifications;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win
{
    public class AppuntamentiNotificationsObjectController : ViewController
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built with the components container as its owner, so disposing the container also
        /// disposes the action.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SimpleAction UscitaAction1;

        public AppuntamentiNotificationsObjectController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// Ignores its arguments and closes whichever notifications detail view the controller is
        /// active in.
        /// </summary>
        private void UscitaAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            View.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the action, hooks Execute, adds it to Actions so the framework displays it, then
        /// restricts activation to NotificationsObject detail views.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UscitaAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // UscitaAction1
            // 
            this.UscitaAction1.Caption = "Uscita";
            this.UscitaAction1.Category = "Task";
            this.UscitaAction1.ConfirmationMessage = null;
            this.UscitaAction1.Id = "UscitaAction1";
            this.UscitaAction1.ToolTip = null;
            this.UscitaAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.UscitaAction1_Execute);
            // 
            // AppuntamentiNotificationsObjectController
            // 
            this.Actions.Add(this.UscitaAction1);
            this.TargetObjectType = typeof(DevExpress.ExpressApp.Notifications.NotificationsObject);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView =  typeof(DevExpress.ExpressApp.DetailView);
        }
    }
}
