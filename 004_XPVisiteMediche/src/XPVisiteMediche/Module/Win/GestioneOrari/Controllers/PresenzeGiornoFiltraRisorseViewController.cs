/*
 * Adds a "Filtra" single-choice action to the PresenzeGiorno_Scheduler view that narrows which
 * scheduler resources are shown, matching them by Oid against all resources, one chosen item, or
 * the workers linked to a chosen Reparto. OnActivated fills the choice list from the database.
 * OnViewControlsCreated then configures the scheduler, selects the first item and hooks scheduler
 * and editor events, which OnDeactivated unhooks. User picks, visible interval or resource
 * changes, and new resource data sources all end in SetResourcesFilter, which rewrites the
 * Criteria of the resource XPCollection. While a Reparto is selected, appointments are also
 * recoloured to mark those belonging to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.Data.Filtering;
using XPVisiteMediche.Module;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/CustomDocument2621.
    public class PresenzeGiornoFiltraRisorseViewController : ViewController
    {
        /// <summary>
        /// Scheduler editor of the current view, or null when the view uses another editor;
        /// handlers test it before filtering, and OnDeactivated reads it again from the view.
        /// </summary>
        private SchedulerListEditor listEditor;

        /// <summary>
        /// InitializeComponent creates the action inside the components container, and
        /// RegisterActions hands the actions in that container to the controller.
        /// </summary>
        public PresenzeGiornoFiltraRisorseViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        /// <summary>
        /// Rebuilds the choice list on each activation, clearing it first so items do not pile up.
        /// The order matters: "--Tutti--" comes first because OnViewControlsCreated selects
        /// Items[0], then departments, then the current-user entry and the workers.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            userChoiceAction1.Items.Clear();

            // The view's own session is used for both lookups below.
            Session Sess1 = ((XPObjectSpace)(this.ObjectSpace)).Session;

            // Null data is the marker SetResourcesFilter treats as no specific resource.
            userChoiceAction1.Items.Add(new ChoiceActionItem("--Tutti--", null));

            #region Reparto
            XPCollection<Reparto> pReparto = new XPCollection<Reparto>(Sess1);
            try
            {
                // Guid.Empty means no group is set, so every Reparto is listed.
                if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
                    pReparto.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("GruppoAzienda = ?", MyGlobalValues.GruppoAzienda.Value);
                pReparto.Sorting = new SortingCollection(new SortProperty[] { new SortProperty("TipoRiga", DevExpress.Xpo.DB.SortingDirection.Ascending) });
                foreach (Reparto r in pReparto)
                {
                    // Every department item gets the same id "----" and carries the Reparto Oid as
                    // data; that id is how SetResourcesFilter and the appointment colouring tell a
                    // department choice from the others.
                    userChoiceAction1.Items.Add(new ChoiceActionItem("----", r.Nome, r.Oid));
                }
            }
            finally { if (pReparto != null) pReparto.Dispose(); }
            #endregion
            #region Lavoratori
            XPCollection<Lavoratore> pLavoratori = new XPCollection<Lavoratore>(Sess1);
            try
            {
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    pLavoratori.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("CodiceAzienda = ?", MyGlobalValues.CodiceAzienda.Value);
                pLavoratori.Sorting = new SortingCollection(new SortProperty[] { new SortProperty("Ragione_Sociale", DevExpress.Xpo.DB.SortingDirection.Ascending) });
                // Its data is the current user id, so choosing it filters resources whose Oid
                // equals that id.
                userChoiceAction1.Items.Add(new ChoiceActionItem("Filtra lavoratore", SecuritySystem.CurrentUserId));
                foreach (Lavoratore l in pLavoratori)
                {
                    // Worker items carry the Lavoratore Oid as data and fall through to the plain
                    // Oid match in SetResourcesFilter.
                    userChoiceAction1.Items.Add(new ChoiceActionItem(l.Caption, l.Oid));
                }
            }
            finally { if (pLavoratori != null) pLavoratori.Dispose(); }
            #endregion
        }

        /// <summary>
        /// Runs after OnActivated, so the choice list is already filled when Items[0] is read
        /// below.
        /// </summary>
        protected override void OnViewControlsCreated()
        {

            base.OnViewControlsCreated();

            // Access and customize the target View control.

            this.listEditor = ((ListView)this.View).Editor as SchedulerListEditor;

            if (this.listEditor != null)
            {
                #region Imposta UI Orario per settimana corrente
                SchedulerControl control = listEditor.SchedulerControl;
                // Day and work-week views both show 05:00 to 22:00.
                control.Views.DayView.VisibleTime = new TimeOfDayInterval(new TimeSpan(5, 0, 0), new TimeSpan(22, 0, 0)); 
                ((WorkWeekView)control.Views.WorkWeekView).ShowFullWeek = true;
                control.Views.WorkWeekView.VisibleTime = new TimeOfDayInterval(new TimeSpan(5, 0, 0), new TimeSpan(22, 0, 0));
                // Removed again in OnDeactivated; the interval handler matters because a
                // department filter depends on control.Start and the active view type.
                control.VisibleResourcesChanged += scheduler_VisibleResourcesChanged;
                control.VisibleIntervalChanged += scheduler_VisibleIntervalChanged;
                control.AppointmentViewInfoCustomizing += SchedulerControl_AppointmentViewInfoCustomizing;
                #endregion
                // Uses the same key as the else branch, which hides the action when the view has
                // no scheduler editor.
                this.userChoiceAction1.Active.SetItemValue("myReason", true);
                // Items[0] is "--Tutti--", so the view opens with only the company restriction.
                this.userChoiceAction1.SelectedItem = this.userChoiceAction1.Items[0];
                ((SchedulerListEditorBase)this.listEditor).ResourceDataSourceCreated += new EventHandler<ResourceDataSourceCreatedEventArgs>(this.editor_ResourceDataSourceCreated);
                // Filters the data source that exists now; the ResourceDataSourceCreated handler
                // covers data sources created later.
                SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction1.SelectedItem.Data, (string)userChoiceAction1.SelectedItem.Id);
                // Change editor UI here.
            }
            else
            {
                userChoiceAction1.Active.SetItemValue("myReason", false);
            }
        }

        /// <summary>
        /// Colours appointments only while a department item is selected: SkyBlue when the
        /// appointment's PresenzeGiorno belongs to that Reparto, Gray otherwise; any other
        /// selection leaves the default appearance.
        /// </summary>
        void SchedulerControl_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e)
        {
            PresenzeGiorno p = null;
            // An occurrence of a recurring series is resolved through its recurrence pattern to
            // reach the PresenzeGiorno.
            if (e.ViewInfo.Appointment.Type == AppointmentType.Occurrence)
                p = (PresenzeGiorno)e.ViewInfo.Appointment.RecurrencePattern.GetSourceObject(listEditor.StorageBase);
            else
                p = (PresenzeGiorno)e.ViewInfo.Appointment.GetSourceObject(listEditor.StorageBase);
            if (p == null)
                return;
            if ((string)userChoiceAction1.SelectedItem.Id != "----")
                return;
            // Both Oids are compared as strings, since Data is held as a boxed object.
            if (userChoiceAction1.SelectedItem.Data.ToString() == p.Reparto.Oid.ToString())
            {
                e.ViewInfo.Appearance.BackColor = Color.SkyBlue;
                return;
            }
            e.ViewInfo.Appearance.BackColor = Color.Gray;
        }
        /// <summary>
        /// A department filter includes presences in the visible dates, so a new interval needs a
        /// new filter.
        /// </summary>
        void scheduler_VisibleIntervalChanged(object sender, EventArgs e)
        {
            if (this.listEditor != null)
            {
                SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction1.SelectedItem.Data, (string)userChoiceAction1.SelectedItem.Id);
            }
        }

        void scheduler_VisibleResourcesChanged(object sender, VisibleResourcesChangedEventArgs args)
        {
            if (this.listEditor != null)
            {
                SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction1.SelectedItem.Data, (string)userChoiceAction1.SelectedItem.Id);
            }
        }

        /// <summary>
        /// Filters the data source passed in the event args; skipped while no item is selected.
        /// </summary>
        void editor_ResourceDataSourceCreated(object sender, ResourceDataSourceCreatedEventArgs e)
        {
            if (this.userChoiceAction1.SelectedItem != null)
            {
                SetResourcesFilter(e.DataSource, userChoiceAction1.SelectedItem.Data, (string)userChoiceAction1.SelectedItem.Id);
            }
        }
        /// <summary>
        /// Turns a choice into Criteria on the resource collection: null data gives the company
        /// filter, or none when no company is set; the "----" id gives an In filter over a computed
        /// list of worker Oids; any other item gives Oid = data.
        /// </summary>
        private void SetResourcesFilter(object dataSource, object resourceId, string id)
        {
            XPCollection col = dataSource as XPCollection;
            if (resourceId == null)
            {
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    col.Criteria = CriteriaOperator.Parse("CodiceAzienda = ?", MyGlobalValues.CodiceAzienda.Value);
                else
                    col.Criteria = null;
                return;
            }
            // Se è stato scelto un Reparto cerco tutti i lavoratori che hanno in orario di quel reparto
            if (id == "----")
            {
                // Collects the Oids that make up the In filter at the end.
                System.Collections.Generic.List<Guid> LavoratoriInReparto = new System.Collections.Generic.List<Guid>();
                Session Sess1 = ((XPObjectSpace)(this.ObjectSpace)).Session;
                XPCollection<Lavoratore> Lavoratori = new XPCollection<Lavoratore>(Sess1);
                try
                {
                    Lavoratori.Criteria = CriteriaOperator.Parse("Reparto = ?", resourceId);
                    foreach (Lavoratore Lav in Lavoratori)
                    {
                        // Workers no longer employed are left out.
                        if (!Lav.AncoraInForza) //Filtra solo lavoratori con contratti validi
                            continue;
                        // With a company set, workers of other companies are skipped.
                        if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                        {
                            if (Lav.CodiceAzienda.Oid != MyGlobalValues.CodiceAzienda.Value)
                                continue;
                        }
                        LavoratoriInReparto.Add(Lav.Oid);
                    }
                    // Appends more Oids from PresenzeGiorno records; it has to run before the In
                    // criterion is built so those workers are included.
                    RicercaLavoratoriNonInReparto(LavoratoriInReparto, resourceId);
                }
                finally { if (Lavoratori != null) Lavoratori.Dispose(); }
                // A worker can be listed twice; repeated values do not change the In result.
                col.Criteria = new DevExpress.Data.Filtering.InOperator("Oid", LavoratoriInReparto);
                return;
            }
            // Worker and current-user items: exact Oid match.
            col.Criteria = new BinaryOperator("Oid", resourceId);
        }

        /// <summary>
        /// Appends to the caller's list the Lavoratori of each PresenzeGiorno in the visible range
        /// that is not a full day and whose Reparto differs from ResourceID. Day view covers one
        /// day from control.Start, any other view seven: with Start on Monday 00:00, Day view asks
        /// for Data from Monday up to Tuesday, others up to the next Monday. Does nothing when
        /// listEditor is null.
        /// </summary>
        private void RicercaLavoratoriNonInReparto(System.Collections.Generic.List<Guid> LavoratoriInReparto, object ResourceID)
        {
            if (this.listEditor != null)
            {
                SchedulerControl control = this.listEditor.SchedulerControl;
                CriteriaOperator FiltroQuery;
                if (listEditor.SchedulerControl.ActiveViewType == SchedulerViewType.Day)
                {
                    // The company condition is added only when a company is set.
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                        FiltroQuery = CriteriaOperator.Parse("GiornoCompleto = False And Data >= ? And Data < ? And CodiceAzienda = ? And Not Reparto = ?", control.Start, control.Start.AddDays(1), MyGlobalValues.CodiceAzienda.Value, ResourceID);
                    else
                        FiltroQuery = CriteriaOperator.Parse("GiornoCompleto = False And Data >= ? And Data < ? And Not Reparto = ?", control.Start, control.Start.AddDays(1), ResourceID);
                }
                else
                {
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                        FiltroQuery = CriteriaOperator.Parse("GiornoCompleto = False And Data >= ? And Data < ? And CodiceAzienda = ? And Not Reparto = ?", control.Start, control.Start.AddDays(7), MyGlobalValues.CodiceAzienda.Value, ResourceID);
                    else
                        FiltroQuery = CriteriaOperator.Parse("GiornoCompleto = False And Data >= ? And Data < ? And Not Reparto = ?", control.Start, control.Start.AddDays(7), ResourceID);
                }
                // Records are read in a separate object space that is disposed here; only their
                // Oids leave the block.
                using (var os = base.Application.CreateObjectSpace())
                {
                    foreach (PresenzeGiorno Pres in new XPCollection<PresenzeGiorno>(((XPObjectSpace)os).Session, FiltroQuery))
                    {
                        // Records without a Lavoratori collection add nothing.
                        if (Pres.Lavoratori != null)
                            foreach (Lavoratore L in Pres.Lavoratori)
                            {
                                LavoratoriInReparto.Add(L.Oid);
                            }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Reads the editor again from the view and removes the handlers added in
        /// OnViewControlsCreated; a new delegate instance still unsubscribes because delegates
        /// compare by target and method.
        /// </summary>
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            this.listEditor = ((ListView)this.View).Editor as SchedulerListEditor;
            if (this.listEditor != null)
            {
                SchedulerControl control = (SchedulerControl)this.listEditor.SchedulerControl;
                ((SchedulerListEditorBase)this.listEditor).ResourceDataSourceCreated -= new EventHandler<ResourceDataSourceCreatedEventArgs>(this.editor_ResourceDataSourceCreated);
                if (control != null)
                {
                    control.VisibleResourcesChanged -= scheduler_VisibleResourcesChanged;
                    control.VisibleIntervalChanged -= scheduler_VisibleIntervalChanged;
                    control.AppointmentViewInfoCustomizing -= SchedulerControl_AppointmentViewInfoCustomizing;
                }
            }
            base.OnDeactivated();
        }

        /// <summary>
        /// Filters with the item just picked, taken from the event args.
        /// </summary>
        private void userChoiceAction1_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            SetResourcesFilter(listEditor.ResourcesDataSource, e.SelectedChoiceActionItem.Data, (string)e.SelectedChoiceActionItem.Id);
        }

        /// <summary>
        /// Disposing the components container also disposes the action it holds.
        /// </summary>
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
            this.userChoiceAction1 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // userChoiceAction1
            // 
            this.userChoiceAction1.Caption = "Filtra";
            this.userChoiceAction1.Category = "View";
            this.userChoiceAction1.ConfirmationMessage = null;
            this.userChoiceAction1.Id = "a79b286f-09f7-407a-b316-a840fadc0e1a";
            this.userChoiceAction1.ToolTip = null;
            this.userChoiceAction1.Execute += new SingleChoiceActionExecuteEventHandler(userChoiceAction1_Execute);
            // 
            // PresenzeGiornoFiltraRisorseViewController
            // 
            this.TargetViewId = "PresenzeGiorno_Scheduler";

        }

        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The "Filtra" action: created in InitializeComponent, refilled in OnActivated, and hidden
        /// or shown in OnViewControlsCreated.
        /// </summary>
        private SingleChoiceAction userChoiceAction1;
    }
}
