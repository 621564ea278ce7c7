/*
 * Keeps two pivot-grid list views on a dashboard filtered to the week shown by a scheduler list
 * view on the same dashboard, and reloads them when the scheduler's data or selection changes.
 * Activation hooks control creation for the items of one dashboard id. As each nested view's
 * control appears, its view is captured by view id and wired to events. Scheduler interval changes
 * recompute the week start and replace a keyed criterion on each grid's collection source, while
 * commits, selection and resource changes refresh the grids' object spaces. Deactivation removes
 * these handlers again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win;
using System.Management;
using System.Linq.Expressions;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Templates;
using Quartz;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win.SystemModule;
using BelbenoFramework.Module;


namespace XPVisiteMediche.Module.Win
{
    public class TabellaOrarioDashboardViewController : ViewControllerDashboardView
    {
        ListView SchedulerListView;
        /// <summary>
        /// Week start last written into the first pivot grid's criterion; comparing against it lets
        /// FiltraSettimana skip rewriting the filter while the scheduler stays in the same week.
        /// </summary>
        DateTime DataInizioSettimana;
        /// <summary>
        /// Same cache as DataInizioSettimana, but for PivotGridBudgetSettimana, so each grid tracks
        /// its own applied week independently.
        /// </summary>
        DateTime DataInizioSettimana1;
        SchedulerListEditor schedulerEditor;
        ListView PivotGridBudgetSettimana;
        ListView PivotGridListView;
        private IContainer components;

        #region Costruttore e dichiarazione viste
        public TabellaOrarioDashboardViewController()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Only this dashboard id gets handlers, so on any other dashboard the controller
            // activates but does nothing.
            if (((DashboardView)View).Id == "TabsOrdineMedici_DashboardView")
            {
                foreach (DashboardViewItem item in ((DashboardView)View).GetItems<DashboardViewItem>())
                {
                    item.ControlCreated += new EventHandler<EventArgs>(item_ControlCreated);
                }
            }
                
        }
        private void item_ControlCreated(object sender, EventArgs e)
        {
            // Views are matched by model view id, and items with any other id are ignored.
            // Creation order among the three items is not assumed: FiltraSettimana needs both
            // schedulerEditor and a grid captured, which is why it is called again from several
            // later events.
            switch (((DashboardViewItem)sender).Frame.View.Id)
            {
                case "FormOrdinePrimarioOrario_ListView_Copy_SchedulerListView":
                    SchedulerListView = (ListView)((DashboardViewItem)sender).Frame.View;
                    SchedulerListView.CurrentObjectChanged += new EventHandler(SchedulerListView_CurrentObjectChanged);
                    SchedulerListView.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                    // If the editor is not a SchedulerListEditor, schedulerEditor stays null and
                    // neither grid is ever filtered by week.
                    schedulerEditor = SchedulerListView.Editor as SchedulerListEditor;
                    if (schedulerEditor != null)
                        schedulerEditor.ControlsCreated += new EventHandler(schedulerEditor_ControlsCreated);
                    break;
                case "FormOrdinePrimarioOrario_ListView_Copy_PivotGrid_ListView":
                    PivotGridListView = (ListView)((DashboardViewItem)sender).Frame.View;
                    // Resetting to MinValue makes the next FiltraSettimana see a different week
                    // and write this grid's criterion, even if another grid already matched the
                    // current week.
                    DataInizioSettimana = DateTime.MinValue;
                    // The nested frame's actions toolbar is hidden only when its template supports
                    // toggling it; other templates keep their toolbar.
                    ISupportActionsToolbarVisibility container1 = ((DashboardViewItem)sender).Frame.Template as ISupportActionsToolbarVisibility;
                    if (container1 != null)
                    {
                        container1.SetVisible(false);
                    }
                    PivotGridListView.ControlsCreated += new EventHandler(PivotGridListView_ControlsCreated);
                    PivotGridListView.ControlsCreating += new EventHandler(PivotGridListView_ControlsCreating);
                    break;
                case "FormOrdinePrimarioTabsPrimario_ListView_Copy_PivotGrid_ListView":
                    PivotGridBudgetSettimana = (ListView)((DashboardViewItem)sender).Frame.View;
                    DataInizioSettimana1 = DateTime.MinValue;
                    PivotGridBudgetSettimana.ControlsCreated += new EventHandler(PivotGridBudgetSettimana_ControlsCreated);
                    PivotGridBudgetSettimana.ControlsCreating += new EventHandler(PivotGridBudgetSettimana_ControlsCreating);
                    ISupportActionsToolbarVisibility container = ((DashboardViewItem)sender).Frame.Template as ISupportActionsToolbarVisibility;
                    if (container != null)
                    {
                        container.SetVisible(false);
                    }
                    break;
            }  
        }
        /// <summary>
        /// Creating and created events both apply the filter; calls for an unchanged week do
        /// nothing because of the cached week start.
        /// </summary>
        void PivotGridListView_ControlsCreating(object sender, EventArgs e)
        {
            FiltraSettimana();
        }
        void PivotGridBudgetSettimana_ControlsCreating(object sender, EventArgs e)
        {
            FiltraSettimana();
        }
        void PivotGridBudgetSettimana_ControlsCreated(object sender, EventArgs e)
        {
            FiltraSettimana();
        }
        void PivotGridListView_ControlsCreated(object sender, EventArgs e)
        {
            FiltraSettimana();
        }
        void schedulerEditor_ControlsCreated(object sender, EventArgs e)
        {
            if (schedulerEditor != null)
            {
                // These subscriptions wait for ControlsCreated because SchedulerControl is reached
                // through the editor's created controls.
                schedulerEditor.SchedulerControl.VisibleIntervalChanged += new EventHandler(SchedulerControl_VisibleIntervalChanged);
                schedulerEditor.SchedulerControl.VisibleResourcesChanged += new VisibleResourcesChangedEventHandler(SchedulerControl_VisibleResourcesChanged);
                FiltraSettimana();
            }
        }
        void SchedulerControl_VisibleResourcesChanged(object sender, VisibleResourcesChangedEventArgs args)
        {
            AggiornaPivotGridListView();
        }
        /// <summary>
        /// The filter is updated before the refresh so the reload uses the new week's criteria.
        /// </summary>
        void SchedulerControl_VisibleIntervalChanged(object sender, EventArgs e)
        {
            FiltraSettimana();
            AggiornaPivotGridListView();
        }

        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            AggiornaPivotGridListView();
        }
        void SchedulerListView_CurrentObjectChanged(object sender, EventArgs e)
        {
            AggiornaPivotGridListView();
        }

        /// <summary>
        /// Each grid is reloaded only if it has been captured, so this is harmless before either
        /// grid exists.
        /// </summary>
        void AggiornaPivotGridListView()
        {
            if (PivotGridBudgetSettimana != null)
                PivotGridBudgetSettimana.ObjectSpace.Refresh();
            if (PivotGridListView != null)
                PivotGridListView.ObjectSpace.Refresh();
        }
        /// <summary>
        /// Both grids use a half-open seven-day window starting at the value returned by
        /// CALHelperClass.PrimoGiornoSettimanaLunedi for the scheduler's Start: with start S, rows
        /// match from S up to but not including S plus seven days. Rows also pass when IdCustom
        /// equals MyGlobalValues.CodiceAzienda.Value or is null.
        /// </summary>
        void FiltraSettimana()
        {
            if (schedulerEditor != null && PivotGridBudgetSettimana != null)
            {
                // The helper result is compared first, so the criterion is replaced only when the
                // scheduler has moved into a different week.
                if (DataInizioSettimana1 != CALHelperClass.PrimoGiornoSettimanaLunedi(schedulerEditor.Start))
                {
                    DataInizioSettimana1 = CALHelperClass.PrimoGiornoSettimanaLunedi(schedulerEditor.Start);
                    // Writing under a fixed key replaces this controller's earlier week filter
                    // without touching other entries in the Criteria dictionary. Unlike the second
                    // grid, rows with no GiornoCalendario also pass here.
                    PivotGridBudgetSettimana.CollectionSource.Criteria["ListaHeadCountFilter"] =
                        CriteriaOperator.Parse("((GiornoCalendario>= ? and GiornoCalendario < ?) or GiornoCalendario is null)" +
                       " and (IdCustom =? or IdCustom is null)",
                      DataInizioSettimana1,
                      DataInizioSettimana1.AddDays(7),
                      MyGlobalValues.CodiceAzienda.Value);
                }
            }
            if (schedulerEditor != null && PivotGridListView != null)
            {
                if (DataInizioSettimana != CALHelperClass.PrimoGiornoSettimanaLunedi(schedulerEditor.Start))
                {
                    DataInizioSettimana = CALHelperClass.PrimoGiornoSettimanaLunedi(schedulerEditor.Start);
                    // This grid filters on GiornoSettimana and has no null branch for the date, so
                    // rows without a GiornoSettimana are excluded.
                    PivotGridListView.CollectionSource.Criteria["ListaHeadCountFilter1"] =
                        CriteriaOperator.Parse("(GiornoSettimana>= ? and GiornoSettimana < ?) " +
                       " and (IdCustom =? or IdCustom is null)",
                      DataInizioSettimana,
                      DataInizioSettimana.AddDays(7),
                      MyGlobalValues.CodiceAzienda.Value);
                }
            }
        }
        #endregion 

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so it detaches the instance added earlier.
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events and release other references and resources.
            if (PivotGridBudgetSettimana != null)
            {
                PivotGridBudgetSettimana.ControlsCreated -= new EventHandler(PivotGridBudgetSettimana_ControlsCreated);
                PivotGridBudgetSettimana.ControlsCreating -= new EventHandler(PivotGridBudgetSettimana_ControlsCreating); 
            }
            if (schedulerEditor != null)
                schedulerEditor.ControlsCreated -= new EventHandler(schedulerEditor_ControlsCreated);
            if (PivotGridListView != null)
            {
                PivotGridListView.ControlsCreated -= new EventHandler(PivotGridListView_ControlsCreated);
            }
            if (schedulerEditor != null)
            {
                // SchedulerControl is checked because the handlers were only added once the
                // editor's controls existed.
                if (schedulerEditor.SchedulerControl != null)
                {
                    schedulerEditor.SchedulerControl.VisibleIntervalChanged -= new EventHandler(SchedulerControl_VisibleIntervalChanged);
                    schedulerEditor.SchedulerControl.VisibleResourcesChanged -= new VisibleResourcesChangedEventHandler(SchedulerControl_VisibleResourcesChanged);
                }
            }
            if (PivotGridListView != null)
                PivotGridListView.ControlsCreating -= new EventHandler(PivotGridListView_ControlsCreating);
            if (SchedulerListView != null)
            {
                if (SchedulerListView.ObjectSpace != null)
                    SchedulerListView.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                SchedulerListView.CurrentObjectChanged -= new EventHandler(SchedulerListView_CurrentObjectChanged);
            }
            // Mirrors the id check in OnActivated, so handlers are removed only from the items
            // that received them.
            if (((DashboardView)View).Id == "TabsOrdineMedici_DashboardView")
            {
                foreach (DashboardViewItem item in ((DashboardView)View).GetItems<DashboardViewItem>())
                {
                    item.ControlCreated -= new EventHandler<EventArgs>(item_ControlCreated);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                // Only the designer container is released here; the captured views are not
                // disposed by this controller.
                if (components != null)
                    components.Dispose();

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Limiting the controller to DashboardView is what makes the casts of View to
        /// DashboardView in OnActivated and OnDeactivated valid.
        /// </summary>
        private void InitializeComponent()
        {
            TargetViewType = ViewType.DashboardView;
            TypeOfView = typeof(DashboardView);
        }

        
    }
}
