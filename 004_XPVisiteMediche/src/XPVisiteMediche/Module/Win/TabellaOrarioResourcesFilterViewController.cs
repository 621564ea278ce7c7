/*
 * Filters and colors a scheduler list of TabellaOrario shifts, either by a single worker or by
 * department. OnActivated fills two single-choice actions from the database. OnViewControlsCreated
 * then configures the scheduler, hooks its events and applies the first filter. Each later choice,
 * visible interval change, resource change or new resource data source reapplies
 * SetResourcesFilter using the selected "Colora" item. In department mode that filter keeps the
 * department's in-force workers plus anyone with a shift there in the visible day or week, and the
 * appointment customizing handler tints those shifts. OnDeactivated unhooks the events and nulls
 * listEditor, which most handlers check before acting.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.Data.Filtering;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module.Win {
    /// <summary>
    /// Only targets TabellaOrario list views; both actions stay disabled unless the view's editor
    /// is a SchedulerListEditor.
    /// </summary>
    public class TabellaOrarioResourcesFilterViewController : ViewControllerListView {
        /// <summary>
        /// Set in OnViewControlsCreated and reset to null in OnDeactivated; a null value makes the
        /// event handlers return without touching the scheduler.
        /// </summary>
        private SchedulerListEditor listEditor;
        /// <summary>
        /// Owns both actions, so disposing it in Dispose also disposes them.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its selected item drives every call to SetResourcesFilter: null Data shows all
        /// resources, Id "Colora per reparto" switches to department mode, and any other item
        /// filters to the one Oid in Data.
        /// </summary>
        private SingleChoiceAction userChoiceAction;
        /// <summary>
        /// Only narrows department mode to workers who are also linked through _Reparto to the
        /// chosen department; its blank first item carries null Data, meaning no extra restriction.
        /// </summary>
        private SingleChoiceAction repartoChoiceAction;

        public TabellaOrarioResourcesFilterViewController() {

            InitializeComponent();
            RegisterActions(components);
        }

        protected override void OnActivated() {

            base.OnActivated();

            // Items are rebuilt on every activation, so clearing first stops entries from piling
            // up when the controller is activated again.
            userChoiceAction.Items.Clear();
            repartoChoiceAction.Items.Clear();

            DevExpress.Xpo.Session session = (Session)((XPObjectSpace)this.ObjectSpace).Session;

            using(XPCollection<Reparto> repartoCollection = new XPCollection<Reparto>(session)) {

                // Must stay at index 0, because OnViewControlsCreated selects Items[0] as the
                // default, and its null Data makes SetResourcesFilter show all resources.
                userChoiceAction.Items.Add(new ChoiceActionItem("Mostra tutti", null));
                repartoChoiceAction.Items.Add(new ChoiceActionItem("", null));

                // An empty GruppoAzienda leaves the query unfiltered, so every department is
                // listed.
                if(MyGlobalValues.GruppoAzienda.Value != Guid.Empty) {

                    repartoCollection.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[CodiceGruppo]=?", new object[] { MyGlobalValues.GruppoAzienda.Value });
                }

                repartoCollection.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("Nome", DevExpress.Xpo.DB.SortingDirection.Ascending));

                foreach(Reparto r in repartoCollection) {

                    // The three-argument constructor takes id, caption and data, so every
                    // department item shares the Id "Colora per reparto". That shared Id is what
                    // SetResourcesFilter and the coloring handler test, while Data holds the
                    // department Oid.
                    userChoiceAction.Items.Add(new ChoiceActionItem("Colora per reparto", r.Nome, r.Oid));
                    repartoChoiceAction.Items.Add(new ChoiceActionItem(r.Nome, r.Oid));
                }
            }

            using(XPCollection<Lavoratore> lavoratori = new XPCollection<Lavoratore>(session)) {

                if(MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {

                    lavoratori.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[CodiceAzienda]=?", new object[] { MyGlobalValues.CodiceAzienda.Value });
                }

                lavoratori.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("NomeLavoratore", DevExpress.Xpo.DB.SortingDirection.Ascending));

                // Added after the department entries and before the workers, so the final order
                // is: show all, departments, current user, workers.
                userChoiceAction.Items.Add(new ChoiceActionItem("Utente corrente", SecuritySystem.CurrentUserId));

                foreach(Lavoratore l in lavoratori) {

                    userChoiceAction.Items.Add(new ChoiceActionItem(l.Caption, l.Oid));
                }
            }
        }

        protected override void OnViewControlsCreated() {

            base.OnViewControlsCreated();

            listEditor = this.View.Editor as SchedulerListEditor;

            // Any non-scheduler editor disables both actions under the "User filter" key and skips
            // all scheduler setup.
            if(listEditor == null) {

                userChoiceAction.Active["User filter"] = false;
                repartoChoiceAction.Active["User filter"] = false;
                return;
            }

            {
                SchedulerControl control = ((SchedulerControl)listEditor.SchedulerControl);

                var x = control.Views;
                // The day and work-week views both show 05:00 to 22:00, and the work-week view
                // shows all seven days.
                x.DayView.VisibleTime = new TimeOfDayInterval(new TimeSpan(05, 00, 00), new TimeSpan(22, 00, 00));
                x.WorkWeekView.ShowFullWeek = true;
                x.WorkWeekView.VisibleTime = new TimeOfDayInterval(new TimeSpan(05, 00, 00), new TimeSpan(22, 00, 00));

                // Interval changes matter because department mode counts shifts starting within
                // the visible day or week, so moving the view changes which workers qualify.
                control.VisibleResourcesChanged += scheduler_VisibleResourcesChanged;
                control.VisibleIntervalChanged += scheduler_VisibleIntervalChanged;

                control.AppointmentViewInfoCustomizing += new AppointmentViewInfoCustomizingEventHandler(SchedulerControl_AppointmentViewInfoCustomizing);
                control.TimelineView.AppointmentDisplayOptions.StatusDisplayType = AppointmentStatusDisplayType.Time;
                // Adds a 30-minute scale to the timeline, and auto height lets each appointment
                // grow to fit its text.
                control.TimelineView.Scales.Add(new DevExpress.XtraScheduler.TimeScaleFixedInterval(TimeSpan.FromMinutes(30)));
                control.TimelineView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
            }

            userChoiceAction.Active["User filter"] = true;
            repartoChoiceAction.Active["User filter"] = true;
            // Starting on "Mostra tutti" and the blank department means the first filter only
            // applies the company restriction, if one is set.
            userChoiceAction.SelectedItem = userChoiceAction.Items[0];
            repartoChoiceAction.SelectedItem = repartoChoiceAction.Items[0];

            // The scheduler can rebuild its resource source later, so the filter is reapplied to
            // each new source through this event.
            listEditor.ResourceDataSourceCreated += new EventHandler<ResourceDataSourceCreatedEventArgs>(editor_ResourceDataSourceCreated);

            SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction.SelectedItem.Data, (String)userChoiceAction.SelectedItem.Id);
        } // OnViewControlsCreated

        /// <summary>
        /// Colors shifts only in department mode: a timed shift whose LavoroInReparto matches the
        /// chosen department turns SkyBlue, and any other timed shift turns Gray. All-day shifts
        /// and the other modes keep their default look.
        /// </summary>
        private void SchedulerControl_AppointmentViewInfoCustomizing(Object sender, AppointmentViewInfoCustomizingEventArgs e) {

            TabellaOrario orario;

            if(listEditor == null || listEditor.StorageBase == null) {

                return;
            }

            // An occurrence of a recurring series has no source object of its own, so the
            // persistent TabellaOrario is read through its recurrence pattern.
            if(e.ViewInfo.Appointment.Type != AppointmentType.Occurrence) {

                orario = (TabellaOrario)e.ViewInfo.Appointment.GetSourceObject(listEditor.StorageBase);

            } else {

                orario = (TabellaOrario)e.ViewInfo.Appointment.RecurrencePattern.GetSourceObject(listEditor.StorageBase);
            }

            if(orario == null) {

                return;
            }

            if(orario.AllDay == true) {

                return;
            }

            if((String)userChoiceAction.SelectedItem.Id != "Colora per reparto") {

                return;
            }

            // Both Oids are compared as strings, because Data is typed as object and a reference
            // comparison of boxed values would never match.
            if(userChoiceAction.SelectedItem.Data.ToString() == orario.LavoroInReparto.Oid.ToString()) {

                e.ViewInfo.Appearance.BackColor = Color.SkyBlue;
                return;
            }

            e.ViewInfo.Appearance.BackColor = Color.Gray;
        }

        /// <summary>
        /// Only reapplies the filter when an item is selected; in department mode this recomputes
        /// which workers had shifts in the new range.
        /// </summary>
        private void scheduler_VisibleIntervalChanged(Object sender, EventArgs e) {

            if(listEditor == null) {

                return;
            }

            if(userChoiceAction.SelectedItem != null) {

                SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction.SelectedItem.Data, (String)userChoiceAction.SelectedItem.Id);
            }
        }

        private void scheduler_VisibleResourcesChanged(Object sender, VisibleResourcesChangedEventArgs args) {

            if(listEditor != null) {

                SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction.SelectedItem.Data, (String)userChoiceAction.SelectedItem.Id);
            }
        }

        /// <summary>
        /// Filters the newly created source from the event arguments instead of
        /// listEditor.ResourcesDataSource, which may not point to it yet.
        /// </summary>
        private void editor_ResourceDataSourceCreated(Object sender, ResourceDataSourceCreatedEventArgs e) {

            if(userChoiceAction.SelectedItem != null) {

                SetResourcesFilter(e.DataSource, userChoiceAction.SelectedItem.Data, (String)userChoiceAction.SelectedItem.Id);
            }
        }

        /// <summary>
        /// Uses the item passed in the event, because the action's SelectedItem may not yet reflect
        /// the new choice at this point.
        /// </summary>
        private void userChoiceAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e) {

            SetResourcesFilter(listEditor.ResourcesDataSource, e.SelectedChoiceActionItem.Data, (String)e.SelectedChoiceActionItem.Id);
        }

        /// <summary>
        /// Has three outcomes, depending on resourceId and id. A null resourceId gives a company
        /// filter, or none if no company is set. Any other id gives a filter on the single Oid.
        /// "Colora per reparto" gives an In filter on a computed list of worker Oids.
        /// </summary>
        private void SetResourcesFilter(Object dataSource, Object resourceId, String id) {

            XPCollection collection = dataSource as XPCollection;

            if(resourceId == null) {

                if(collection == null) {

                    return;
                }

                if(MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {

                    collection.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[CodiceAzienda]=?", new object[] { MyGlobalValues.CodiceAzienda.Value });

                } else {

                    collection.Criteria = null;
                }

                return;
            }

            if(id != "Colora per reparto") {

                collection.Criteria = new DevExpress.Data.Filtering.BinaryOperator("Oid", resourceId);
                return;
            }

            // Workers are loaded in a separate object space created and disposed here, so the
            // view's own session isn't used for this query.
            using(IObjectSpace os = Application.CreateObjectSpace()) {

                DevExpress.Xpo.Session session = (Session)(object)((XPObjectSpace)os).Session;
                List<Guid> lavIdInReparto = new List<Guid>();

                using(XPCollection<Lavoratore> lavInReparto = new XPCollection<Lavoratore>(session)) {

                    if(repartoChoiceAction.SelectedItem.Data == null) {

                        lavInReparto.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Reparto.Oid]=?", resourceId);

                    } else {

                        // With a department also chosen in the second action, a worker must match
                        // resourceId through Reparto and the chosen department through _Reparto.
                        lavInReparto.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Reparto.Oid]=? AND [_Reparto.Oid]=?", resourceId, repartoChoiceAction.SelectedItem.Data);
                    }


                    foreach(Lavoratore lm in lavInReparto) {

                        // Workers whose AncoraInForza is false are skipped, and when a company is
                        // set, so is anyone from another company.
                        if(lm.AncoraInForza == false) {

                            continue;
                        }

                        if(MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {

                            if(lm.CodiceAzienda.Oid != MyGlobalValues.CodiceAzienda.Value) {

                                continue;
                            }

                            lavIdInReparto.Add(lm.Oid);

                            continue;
                        }

                        lavIdInReparto.Add(lm.Oid);
                    }


                    // Adds workers who have shifts in this department within the visible range
                    // even though they don't belong to it, so borrowed staff still appear as
                    // resources.
                    RicercaLavoratoriNonInReparto(lavIdInReparto, resourceId);

                    if(repartoChoiceAction.SelectedItem.Data != null) {

                        RicercaLavoratoriNonInReparto(lavIdInReparto, repartoChoiceAction.SelectedItem.Data);
                    }
                }

                // The list holds each Oid once, because the helper only adds Oids that aren't
                // already present.
                collection.Criteria = new DevExpress.Data.Filtering.InOperator("Oid", lavIdInReparto);
            }
        }

        /// <summary>
        /// Appends to the list passed in, so the caller's list grows in place; nothing is returned.
        /// </summary>
        private void RicercaLavoratoriNonInReparto(List<Guid> LavoratoriInReparto, object ResourceID) {

            if(listEditor == null) {

                return;
            }

            SchedulerControl control = listEditor.SchedulerControl;

            DevExpress.Data.Filtering.CriteriaOperator criteriaAppuntamentoProprieta;

            // The Day view counts one day from control.Start, and every other view counts seven.
            // Both ends are inclusive, so with Start at midnight a shift starting exactly at the
            // next midnight, or seven days later, is still counted.
            if(listEditor.SchedulerControl.ActiveViewType == SchedulerViewType.Day) {

                if(MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {
                    
                    // With a company set, only shifts whose worker belongs to that
                    // company are counted.
                    criteriaAppuntamentoProprieta = DevExpress.Data.Filtering.CriteriaOperator.Parse("[StartOn] >= ? And [StartOn] <= ? And [NomeLavoratore.CodiceAzienda]=? And [LavoroInReparto.Oid]=?", control.Start, control.Start.AddDays(1d), MyGlobalValues.CodiceAzienda.Value, ResourceID);
                
                } else {

                    criteriaAppuntamentoProprieta = DevExpress.Data.Filtering.CriteriaOperator.Parse("[StartOn] >= ? And [StartOn] <= ? And [LavoroInReparto.Oid]=?", control.Start, control.Start.AddDays(1d), ResourceID);
                }

            } else {

                if(MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {

                    criteriaAppuntamentoProprieta = DevExpress.Data.Filtering.CriteriaOperator.Parse("[StartOn] >= ? And [StartOn] <= ? And [NomeLavoratore.CodiceAzienda]=? And [LavoroInReparto.Oid]=?", control.Start, control.Start.AddDays(7d), MyGlobalValues.CodiceAzienda.Value, ResourceID);
                
                } else {

                    criteriaAppuntamentoProprieta = DevExpress.Data.Filtering.CriteriaOperator.Parse("[StartOn] >= ? And [StartOn] <= ? And [LavoroInReparto.Oid]=?",control.Start, control.Start.AddDays(7d), ResourceID);
                }
            }


            using(IObjectSpace localObjectSpace = Application.CreateObjectSpace()) {

                XPCollection<TabellaOrario> appuntamenti = new XPCollection<TabellaOrario>(((XPObjectSpace)localObjectSpace).Session, criteriaAppuntamentoProprieta);

                foreach(TabellaOrario orario in appuntamenti) {

                    // A shift can list several workers, and each one not already present is added.
                    if(orario.Lavoratori != null) {

                        foreach(Lavoratore l in orario.Lavoratori) {

                            if(LavoratoriInReparto.Contains(l.Oid) == false) {

                                LavoratoriInReparto.Add(l.Oid);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnDeactivated() {

            base.OnDeactivated();

            if(listEditor != null && listEditor.SchedulerControl != null) {

                // Removing a new delegate works because delegates built from the same method and
                // instance compare equal.
                listEditor.ResourceDataSourceCreated -= new EventHandler<ResourceDataSourceCreatedEventArgs>(editor_ResourceDataSourceCreated);

                SchedulerControl control = ((SchedulerControl)listEditor.SchedulerControl);

                if(control != null) {

                    control.VisibleResourcesChanged -= scheduler_VisibleResourcesChanged;
                    control.VisibleIntervalChanged -= scheduler_VisibleIntervalChanged;
                    control.AppointmentViewInfoCustomizing -= new AppointmentViewInfoCustomizingEventHandler(SchedulerControl_AppointmentViewInfoCustomizing);
                }
            }

            // Nulling the field makes any late scheduler event return early.
            listEditor = null;
        }

        /// <summary>
        /// Re-runs the filter with the "Colora" selection; the department choice is read inside
        /// SetResourcesFilter and only changes the result in department mode.
        /// </summary>
        private void repartoChoiceAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e) {

            SetResourcesFilter(listEditor.ResourcesDataSource, userChoiceAction.SelectedItem.Data, (String)userChoiceAction.SelectedItem.Id);
        }

        protected override void Dispose(Boolean disposing) {

            if(disposing && (components != null)) {

                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both actions are created inside components and added to Actions. repartoChoiceAction is
        /// limited to list views, while userChoiceAction accepts any view type.
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            this.userChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.repartoChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // userChoiceAction
            // 
            this.userChoiceAction.Caption = "Colora";
            this.userChoiceAction.Category = "ObjectsCreation";
            this.userChoiceAction.ConfirmationMessage = null;
            this.userChoiceAction.Id = "Colora appuntamenti";
            this.userChoiceAction.TargetObjectType = typeof(TabellaOrario);
            this.userChoiceAction.ToolTip = null;
            this.userChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.View);
            this.userChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.userChoiceAction_Execute);
            // 
            // repartoChoiceAction
            // 
            this.repartoChoiceAction.Caption = "Reparto";
            this.repartoChoiceAction.Category = "ObjectsCreation";
            this.repartoChoiceAction.ConfirmationMessage = null;
            this.repartoChoiceAction.Id = "Reparto";
            this.repartoChoiceAction.TargetObjectType = typeof(TabellaOrario);
            this.repartoChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.repartoChoiceAction.ToolTip = null;
            this.repartoChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.repartoChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.repartoChoiceAction_Execute);

            this.Actions.Add(this.userChoiceAction);
            this.Actions.Add(this.repartoChoiceAction);

            this.TargetObjectType = typeof(TabellaOrario);
        }
    }
}
