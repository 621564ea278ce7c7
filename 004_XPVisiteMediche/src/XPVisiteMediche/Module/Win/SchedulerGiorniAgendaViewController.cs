/*
 * Lets the user set how many days a scheduler's Agenda view shows when it lists objects
 * implementing IEvent. Once the view's controls exist, a scheduler editor gets its Agenda view set
 * to 31 days, and select-all is turned off for that view. The "Numero giorni" action is active
 * only while the Agenda view is showing, and a view-switch handler keeps it that way. Deactivation
 * removes every key this controller set and unhooks the handler.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.Persistent.Base.General;
using DevExpress.XtraScheduler;

namespace XPVisiteMediche.Module.Win
{
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#xaf/clsDevExpressExpressAppScheduler
    public class SchedulerGiorniAgendaViewController : ViewControllerListView
    {
        /// <summary>
        /// Takes an integer typed by the user and applies it to the Agenda view's day count.
        /// </summary>
        ParametrizedAction NumeroGiorniAction1;
        SchedulerListEditor listEditor;
        SchedulerControl scheduler;
        SelezionaTutteLeRigheViewController controller;
        private IContainer components;
        public SchedulerGiorniAgendaViewController()
        {
            InitializeComponent();
            TargetObjectType = typeof(IEvent);
        }

        protected override void OnActivated() {
            base.OnActivated();
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            controller = Frame.GetController<SelezionaTutteLeRigheViewController>();

            listEditor = View.Editor as SchedulerListEditor;
            // Views with any other editor keep select-all, and the action is hidden for them.
            if (listEditor != null)
            {
                // The "CanSelectAll" key switches the other controller off, and OnDeactivated
                // removes that key again.
                if (controller != null)
                    controller.Active["CanSelectAll"] = false;
                scheduler = (SchedulerControl)listEditor.SchedulerControl;
                scheduler.ActiveViewChanged += new EventHandler(Scheduler_ActiveViewChanged);
                // The handler fires only on later view switches, so the current view sets the
                // starting state here.
                if (scheduler.ActiveViewType == SchedulerViewType.Agenda)
                {
                    NumeroGiorniAction1.Active["Enabled"] = true;
                }
                else
                {
                    NumeroGiorniAction1.Active["Enabled"] = false;
                }
                // The action's box and the Agenda view both start at 31 days, so they match.
                NumeroGiorniAction1.Value = 31;
                scheduler.AgendaView.DayCount = 31;
            }
            else
            {
                NumeroGiorniAction1.Active["Enabled"] = false;
            }
        }

        void Scheduler_ActiveViewChanged(object sender, EventArgs e)
        {
            if (scheduler.ActiveViewType != SchedulerViewType.Agenda)
            {
                NumeroGiorniAction1.Active["Enabled"] = false;
            }
            else
            {
                NumeroGiorniAction1.Active["Enabled"] = true;
            }
        }
        protected override void OnDeactivated() {

            if (controller != null)
                controller.Active.RemoveItem("CanSelectAll");

            if (scheduler != null)
                scheduler.ActiveViewChanged -= new System.EventHandler(Scheduler_ActiveViewChanged);
            NumeroGiorniAction1.Active.RemoveItem("Enabled");

            base.OnDeactivated();
        }

        private void NumeroGiorniAction1_Execute(object sender, ParametrizedActionExecuteEventArgs e)
        {
            // An empty box gives null, and zero or a negative number shows the same message; both
            // leave DayCount unchanged.
            if (e.ParameterCurrentValue == null)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show("Scheduled.NessunValore");

            }
            else if ((int)e.ParameterCurrentValue <= 0)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show("Scheduled.NessunValore");
            }
            else
            {

                // A value of 7, for example, makes the Agenda view list seven days.
                scheduler.AgendaView.DayCount = (int)e.ParameterCurrentValue;
            }
        }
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
            this.NumeroGiorniAction1 = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            // 
            // NumeroGiorniAction1
            // 
            this.NumeroGiorniAction1.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.NumeroGiorniAction1.Caption = "Numero giorni";
            this.NumeroGiorniAction1.Category = "Filters";
            this.NumeroGiorniAction1.ConfirmationMessage = null;
            this.NumeroGiorniAction1.Id = "NumeroGiorniAction1";
            this.NumeroGiorniAction1.ShortCaption = null;
            this.NumeroGiorniAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.NumeroGiorniAction1.ToolTip = null;
            this.NumeroGiorniAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.NumeroGiorniAction1.ValueType = typeof(int);
            this.NumeroGiorniAction1.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.NumeroGiorniAction1_Execute);
            // 
            // SchedulerGiorniAgendaViewController
            // 
            this.Actions.Add(this.NumeroGiorniAction1);

        }

        #endregion
    }
}
