/*
 * A controller for TabellaOrario list views that hides the scheduler's date navigation bar and
 * adds two toggle actions. One action shows or hides the editor's date navigator calendar; the
 * other adds or removes a keyed filter criterion on the view's collection source. Each action
 * swaps its caption to match its own boolean state. The navigator reference is set when view
 * controls are created and cleared on deactivation, so the calendar toggle works only between
 * those events.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;


namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    public class TabellaOrarioSchedulerHideDateNavigator : ViewControllerListView
    {
        private DevExpress.ExpressApp.Scheduler.Win.SchedulerListEditor listEditor;
        /// <summary>
        /// True means the calendar is shown; reset on each control creation to match the initial
        /// caption.
        /// </summary>
        private bool mytoggle = true;
        /// <summary>
        /// True means the filter is applied; not reset on reactivation.
        /// </summary>
        private bool mytoggleAssenze;
        private DevExpress.XtraScheduler.DateNavigator navigator;
        IContainer components;
        private SimpleAction NascondiDateNavigatorAction1;
        private SimpleAction SoloAllDayAction1;

        public TabellaOrarioSchedulerHideDateNavigator()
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
            listEditor = View.Editor as DevExpress.ExpressApp.Scheduler.Win.SchedulerListEditor;
            mytoggle = true;
            if (listEditor != null)
            {
                // Cached so the toggle action can show or hide the calendar later; left null when
                // the editor is not a scheduler editor, and the toggle action then does
                // nothing.
                navigator = (DevExpress.XtraScheduler.DateNavigator)listEditor.DateNavigator;
                // Hides the navigation bar above the scheduler, which is separate from the
                // calendar panel.
                listEditor.SchedulerControl.DateNavigationBar.Visible = false;
            }
        }

        protected override void OnDeactivated()
        {
            if (navigator != null)
            {
                // Cleared so the controller drops the old view's control; the calendar toggle then
                // returns early until controls are recreated.
                navigator = null;
            }
            base.OnDeactivated();
        }

        private void NascondiDateNavigatorAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (navigator == null)
                return;

            // Starting from true, the first click hides the calendar.
            if (mytoggle)
                mytoggle = false;
            else
                mytoggle = true;

            navigator.Visible = mytoggle;

            if (mytoggle)
                NascondiDateNavigatorAction1.Caption = "UNREADABLE_69950";
            else
                NascondiDateNavigatorAction1.Caption = "UNREADABLE_69970";
        }

        private void SoloAllDayAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (mytoggleAssenze)
            {
                mytoggleAssenze = false;
                // Both branches use the same key, so one filter is replaced or removed rather than
                // stacked.
                View.CollectionSource.Criteria["UNREADABLE_69986"] = null;
                SoloAllDayAction1.Caption = "UNREADABLE_70066";
            }
            else
            {
                mytoggleAssenze = true;
                View.CollectionSource.Criteria["UNREADABLE_69986"] = CriteriaOperator.Parse("UNREADABLE_70010", new object[0]);
                SoloAllDayAction1.Caption = "UNREADABLE_70038";
            }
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
        /// Both actions are owned by the components container, which Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NascondiDateNavigatorAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.SoloAllDayAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // NascondiDateNavigatorAction1
            // 
            this.NascondiDateNavigatorAction1.Caption = "UNREADABLE_69950";
            this.NascondiDateNavigatorAction1.Category = "UNREADABLE_5664";
            this.NascondiDateNavigatorAction1.ConfirmationMessage = null;
            this.NascondiDateNavigatorAction1.Id = "UNREADABLE_70094";
            this.NascondiDateNavigatorAction1.TargetObjectType = typeof(TabellaOrario);
            this.NascondiDateNavigatorAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.NascondiDateNavigatorAction1.ToolTip = null;
            this.NascondiDateNavigatorAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.NascondiDateNavigatorAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.NascondiDateNavigatorAction1_Execute);
            // 
            // SoloAllDayAction1
            // 
            this.SoloAllDayAction1.Caption = "UNREADABLE_70154";
            this.SoloAllDayAction1.ConfirmationMessage = null;
            this.SoloAllDayAction1.Id = "UNREADABLE_70180";
            this.SoloAllDayAction1.ToolTip = null;
            this.SoloAllDayAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.SoloAllDayAction1_Execute);
            // 
            // TabellaOrarioSchedulerHideDateNavigator
            // 
            this.Actions.Add(this.NascondiDateNavigatorAction1);
            this.Actions.Add(this.SoloAllDayAction1);
            this.TargetObjectType = typeof(TabellaOrario);
        }
    }
}
