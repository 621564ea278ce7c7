/*
 * Gives TurniLavoro list views shown in a scheduler a resource filter choice and a command that
 * copies a day's shifts to another day. OnActivated rebuilds the filter items from the database:
 * two items with null Data, resource items carrying an Oid, and one item per Reparto with child
 * shift types whose Id is "TipiTurnoLavoro". Once the view's controls exist, the scheduler is
 * configured and its events are hooked. Every event and every user choice then routes the selected
 * item's Data and Id to SetResourcesFilter, which rewrites the criteria of the resources
 * collection. The same selected item drives appointment shading and the clone popup, and
 * OnDeactivated unhooks the events.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using XPVisiteMediche.Module.GestioneEventi.Controllers;
using XPVisiteMediche.Module.GestioneEventi.Controllers.XPObject;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.XtraScheduler;
using System.Drawing;
using DevExpress.XtraScheduler.Drawing;
using XPVisiteMediche.Module;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers {
    /// <summary>
    /// InitializeComponent limits the controller to ListViews of TurniLavoro. listEditor, set when
    /// the view's controls are created, and userChoiceAction.SelectedItem are the state that every
    /// handler reads.
    /// </summary>
    public class TurniLavoroResourcesFilterViewController : ViewController {
        /// <summary>
        /// Stays null when the view's editor is not a SchedulerListEditor, and every handler checks
        /// this before touching the scheduler.
        /// </summary>
        private SchedulerListEditor listEditor;
        /// <summary>
        /// After OnActivated this holds only the last Reparto item created; each loop pass
        /// overwrites it.
        /// </summary>
        private ChoiceActionItem setRepartoItem;
        private ChoiceActionItem setRisorsaItem;
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction userChoiceAction;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ClonaGiornoPopUp;

        /// <summary>
        /// InitializeComponent must run first, because it creates the container whose actions
        /// RegisterActions registers.
        /// </summary>
        public TurniLavoroResourcesFilterViewController() {
            InitializeComponent();
            RegisterActions(components);
        }

        protected override void OnActivated() {
            base.OnActivated();

            // Clearing first stops items from piling up when the controller is activated again.
            userChoiceAction.Items.Clear();
            DevExpress.Xpo.Session currentSession = ((XPObjectSpace)this.ObjectSpace).Session;

            // Null Data sends SetResourcesFilter down its null branch, which applies the company
            // filter or no filter at all.
            userChoiceAction.Items.Add(new ChoiceActionItem("Tutti i reparti", null));
            // Selecting this parent also carries null Data; only its child items filter to a
            // single resource.
            setRisorsaItem = new ChoiceActionItem("Tutte le Risorse", null);
            userChoiceAction.Items.Add(setRisorsaItem);
            XPCollection<TurniLavoroRisorse> myColectRisorse = new XPCollection<TurniLavoroRisorse>(currentSession);
            try {
                // With an empty company Guid no criteria is set, so every TurniLavoroRisorse row
                // is listed.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {
                    myColectRisorse.Criteria = CriteriaOperator.Parse("[OptimisticLockField] = 0 And [CodiceAzienda] = ?", MyGlobalValues.CodiceAzienda.Value);
                }
                myColectRisorse.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("Caption", DevExpress.Xpo.DB.SortingDirection.Ascending));
                foreach (TurniLavoroRisorse eResourceSorgente in myColectRisorse) {
                    // The two-argument item keeps the resource Oid in Data, which
                    // SetResourcesFilter later matches against the resources' key (Oid).
                    setRisorsaItem.Items.Add(new ChoiceActionItem(eResourceSorgente.Caption, eResourceSorgente.Oid));
                }
            } finally {
                if (myColectRisorse != null) {
                    ((IDisposable)myColectRisorse).Dispose();
                }
            }

            // Reparti are narrowed by GruppoAzienda against CodiceGruppo, not by CodiceAzienda as
            // resources are.
            XPCollection<Reparto> myColectReparto = new XPCollection<Reparto>(currentSession);
            try {
                if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty) {
                    myColectReparto.Criteria = CriteriaOperator.Parse("[OptimisticLockField] = 0 And [CodiceGruppo] = ?", MyGlobalValues.GruppoAzienda.Value);
                }
                myColectReparto.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("Nome", DevExpress.Xpo.DB.SortingDirection.Ascending));
                foreach (Reparto eReparto in myColectReparto) {
                    // In the three-argument form the Reparto's Nome becomes the Id and its Oid
                    // becomes the Data.
                    setRepartoItem = new ChoiceActionItem(eReparto.Nome, eReparto.Nome, eReparto.Oid);
                    userChoiceAction.Items.Add(setRepartoItem);
                    this.FillRepartoItemWithEnumValues(setRepartoItem, eReparto, currentSession);
                }
            } finally {
                if (myColectReparto != null) {
                    ((IDisposable)myColectReparto).Dispose();
                }
            }
        }
        /// <summary>
        /// Adds the shift types of one Reparto as children of its item. Every child gets the same
        /// Id, "TipiTurnoLavoro", which SetResourcesFilter, the appointment shading and the clone
        /// popup test for. The child items differ only in Data, which holds each type's Oid.
        /// </summary>
        private void FillRepartoItemWithEnumValues(ChoiceActionItem parentItem, Reparto myRepartoObject, Session currentSession) {
            // TipoTurnoLavoro
            XPCollection<TipiTurnoLavoro> myCollectTipiTurnoLavoro = new XPCollection<TipiTurnoLavoro>(currentSession);
            try {
                // With no company set, only the Reparto constraint is applied.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {
                    myCollectTipiTurnoLavoro.Criteria = CriteriaOperator.Parse("[OptimisticLockField] = 0 And [CodiceAzienda] = ? And [Reparto] = ?", MyGlobalValues.CodiceAzienda.Value, myRepartoObject.Oid);
                } else {
                    myCollectTipiTurnoLavoro.Criteria = CriteriaOperator.Parse("[OptimisticLockField] = 0 And [Reparto] = ?", myRepartoObject.Oid);
                }
                myCollectTipiTurnoLavoro.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("NomeTipoTurno", DevExpress.Xpo.DB.SortingDirection.Ascending));
                foreach (TipiTurnoLavoro eTipoTurno in myCollectTipiTurnoLavoro) {
                    parentItem.Items.Add(new ChoiceActionItem("TipiTurnoLavoro", eTipoTurno.NomeTipoTurno, eTipoTurno.Oid));
                }
            } finally {
                if (myCollectTipiTurnoLavoro != null) {
                    ((IDisposable)myCollectTipiTurnoLavoro).Dispose();
                }
            }
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // The cast to ListView holds because TypeOfView is ListView. The "as" yields null for
            // any non-scheduler editor.
            this.listEditor = ((ListView)this.View).Editor as SchedulerListEditor;
            if (this.listEditor != null) {
                // Comportamento calendario
                SchedulerControl currentScheduler = this.listEditor.SchedulerControl;
                // The day view and the work week view both show 05:00 to 22:00, and the work week
                // view shows all seven days.
                currentScheduler.Views.DayView.VisibleTime = new TimeOfDayInterval(new TimeSpan(5, 0, 0), new TimeSpan(22, 0, 0));
                currentScheduler.Views.WorkWeekView.ShowFullWeek = true;
                currentScheduler.Views.WorkWeekView.VisibleTime = new TimeOfDayInterval(new TimeSpan(5, 0, 0), new TimeSpan(22, 0, 0));
                // Agganciamenti e comportamenti
                currentScheduler.VisibleResourcesChanged += scheduler_VisibleResourcesChanged;
                currentScheduler.VisibleIntervalChanged += scheduler_VisibleIntervalChanged;
                currentScheduler.AppointmentViewInfoCustomizing += SchedulerControl_AppointmentViewInfoCustomizing;
            }
            // Without a scheduler the action is hidden through its Active key, and the rest of
            // this method is skipped.
            if (this.listEditor == null) {
                this.userChoiceAction.Active.SetItemValue("ScelteUtenteSchedulerTurni", false);
                return;
            } else {
                this.userChoiceAction.Active.SetItemValue("ScelteUtenteSchedulerTurni", true);
                // Starts on the first item, "Tutti i reparti", whose null Data gives the
                // company-only filter or no filter.
                this.userChoiceAction.SelectedItem = this.userChoiceAction.Items[0];
                // If the editor later creates a new resources data source, the current selection
                // is applied to it as well.
                this.listEditor.ResourceDataSourceCreated += new EventHandler<ResourceDataSourceCreatedEventArgs>(this.editor_ResourceDataSourceCreated);
                this.SetResourcesFilter(this.listEditor.ResourcesDataSource, this.userChoiceAction.SelectedItem.Data, (string)this.userChoiceAction.SelectedItem.Id);
            }
        }

        /// <summary>
        /// Occurrences are generated from a recurrence pattern, so their TurniLavoro is read from
        /// the pattern. All-day shifts keep their default colour.
        /// </summary>
        private void SchedulerControl_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e) {
            TurniLavoro currentSourceObject = null;
            if (e.ViewInfo.Appointment.Type == AppointmentType.Occurrence) {
                currentSourceObject = (TurniLavoro)e.ViewInfo.Appointment.RecurrencePattern.GetSourceObject(this.listEditor.StorageBase);
            } else {
                currentSourceObject = (TurniLavoro)e.ViewInfo.Appointment.GetSourceObject(this.listEditor.StorageBase);
            }
            if (currentSourceObject != null) {
                if (currentSourceObject.AllDay) {
                    return;
                }
                // Shading applies only while a shift type is chosen. Shifts of that type
                // (TipoTurno equal to the chosen Oid) turn SkyBlue and all others turn
                // White, so the two sets stand apart.
                if ((string)this.userChoiceAction.SelectedItem.Id == "TipiTurnoLavoro") {
                    // Colora
                    if (this.userChoiceAction.SelectedItem.Data.ToString() == currentSourceObject.TipoTurno.Oid.ToString()) {
                        e.ViewInfo.Appearance.BackColor = Color.SkyBlue;
                    } else {
                        e.ViewInfo.Appearance.BackColor = Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// Re-applies the current filter when the visible date range changes.
        /// </summary>
        private void scheduler_VisibleIntervalChanged(object sender, EventArgs e) {
            if (this.listEditor != null) {
                this.SetResourcesFilter(this.listEditor.ResourcesDataSource, this.userChoiceAction.SelectedItem.Data, (string)this.userChoiceAction.SelectedItem.Id);
            }
        }
        /// <summary>
        /// Re-applies the current filter when the set of visible resources changes.
        /// </summary>
        private void scheduler_VisibleResourcesChanged(object sender, VisibleResourcesChangedEventArgs args) {
            if (this.listEditor != null) {
                this.SetResourcesFilter(this.listEditor.ResourcesDataSource, this.userChoiceAction.SelectedItem.Data, (string)this.userChoiceAction.SelectedItem.Id);
            }
        }
        void editor_ResourceDataSourceCreated(object sender, ResourceDataSourceCreatedEventArgs e) {
            // The data source can be created before OnViewControlsCreated picks a selection, and
            // SelectedItem is null until then.
            if (this.userChoiceAction.SelectedItem != null) {
                SetResourcesFilter(e.DataSource, this.userChoiceAction.SelectedItem.Data, (string)this.userChoiceAction.SelectedItem.Id);
            }
        }
        /// <summary>
        /// Chooses resource criteria from the item's Data and Id. Null Data gives the company
        /// filter, or clears the filter when the company Guid is empty. Id "TipiTurnoLavoro" keeps
        /// resources that own any shift of that type. Any other Data is matched against Oid. For
        /// example, if shifts of type T belong to resources A, A and B, the In list is {A, A, B}
        /// and A and B stay visible.
        /// </summary>
        private void SetResourcesFilter(object dataSource, object resourceId, string id) {
            // The resources data source is used as an XPCollection, and its Criteria is what the
            // scheduler's resource list shows.
            XPCollection xpco = dataSource as XPCollection;
            if (resourceId == null) {
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) {
                    xpco.Criteria = CriteriaOperator.Parse("[OptimisticLockField] = 0 And [CodiceAzienda] = ?", MyGlobalValues.CodiceAzienda.Value);
                } else {
                    xpco.Criteria = null;
                }
                return;
            } else {
                if (id == "TipiTurnoLavoro") {
                    // Determina elenco risorse del reparto
                    Session currentSession = ((XPObjectSpace)this.ObjectSpace).Session;
                    List<Guid> myResourceIds = new List<Guid>();
                    // Shifts are read in the controller's own session and limited only by
                    // TipoTurno, not by the visible date range.
                    XPCollection<TurniLavoro> myCollectTurniLavoroObject = new XPCollection<TurniLavoro>(currentSession);
                    try {
                        // TipoTurno is compared with the shift-type Oid from the item's
                        // Data.
                        myCollectTurniLavoroObject.Criteria = CriteriaOperator.Parse("[TipoTurno] = ?", resourceId);
                        foreach (TurniLavoro eTurnoLavoro in myCollectTurniLavoroObject) {
                            // Nome is the shift's resource, so a resource with several shifts is
                            // added more than once; duplicates do not change the In result.
                            myResourceIds.Add(eTurnoLavoro.Nome.Oid);
                        }
                    } finally {
                        if (myCollectTurniLavoroObject != null) {
                            ((IDisposable)myCollectTurniLavoroObject).Dispose();
                        }
                    }
                    // Only the resources found above are shown; the In list may be empty when no
                    // shift has this type.
                    xpco.Criteria = new InOperator("Oid", myResourceIds);
                    return;
                } else {
                    // Any other non-null choice filters resources by direct equality of "Oid"
                    // with the item's Data.
                    xpco.Criteria = new BinaryOperator("Oid", resourceId);
                    return;
                }
            }
        }
        /// <summary>
        /// Detaches exactly the handlers that OnViewControlsCreated attached.
        /// </summary>
        protected override void OnDeactivated() {
            base.OnDeactivated();
            if (this.listEditor != null && this.listEditor.SchedulerControl != null) {
                this.listEditor.ResourceDataSourceCreated -= this.editor_ResourceDataSourceCreated;
                SchedulerControl currentScheduler = this.listEditor.SchedulerControl;
                if (currentScheduler != null) {
                    currentScheduler.VisibleResourcesChanged -= scheduler_VisibleResourcesChanged;
                    currentScheduler.VisibleIntervalChanged -= scheduler_VisibleIntervalChanged;
                    currentScheduler.AppointmentViewInfoCustomizing -= SchedulerControl_AppointmentViewInfoCustomizing;
                }
            }
        }

        /// <summary>
        /// Runs when the user picks an item, and applies that item rather than reading
        /// SelectedItem.
        /// </summary>
        private void userChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            SetResourcesFilter(this.listEditor.ResourcesDataSource, e.SelectedChoiceActionItem.Data, (string)e.SelectedChoiceActionItem.Id);
        }

        /// <summary>
        /// The popup gets its own object space and a detail view whose current object comes from
        /// TurniLavoroPopUpClone.GetInstance in that session.
        /// </summary>
        private void ClonaGiornoPopUp_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            IObjectSpace os = this.Application.CreateObjectSpace();
            e.View = this.Application.CreateDetailView(os, this.Application.FindDetailViewId(typeof(TurniLavoroPopUpClone)), true, TurniLavoroPopUpClone.GetInstance((Session)((XPObjectSpace)os).Session));
        }

        /// <summary>
        /// Copies shifts only when a shift type is selected and the scheduler is in Day view; every
        /// other state returns without changes. The copies keep LavoroInReparto, TipoTurno and
        /// Nome. Their StartOn and EndOn are passed through RoundingDate.CambiaGiornoNelMeseAData
        /// with the popup's NumeroGiorno.
        /// </summary>
        private void ClonaGiornoPopUp_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            if (this.userChoiceAction.SelectedItem == null) {
                return;
            }
            if (!(Convert.ToString(this.userChoiceAction.SelectedItem.Id) == "TipiTurnoLavoro")) {
                return;
            }
            if (this.listEditor == null) {
                return;
            }
            if (this.listEditor.SchedulerControl == null) {
                return;
            }
            SchedulerControl currentScheduler = this.listEditor.SchedulerControl;
            if (currentScheduler == null) {
                return;
            }
            if (currentScheduler.ActiveViewType != SchedulerViewType.Day) {
                return;
            }
            // With scheduler Start S, the match requires StartOn >= S and EndOn <= S + 1 day, so a
            // shift ending after S + 1 day is not copied.
            CriteriaOperator myCriteria = CriteriaOperator.Parse(
                "[StartOn] >= ? And [EndOn] <= ? And [TipoTurno] = ?"
                , currentScheduler.Start
                , currentScheduler.Start.AddDays(1)
                , this.userChoiceAction.SelectedItem.Data
            );
            // A separate object space lets all copies be committed together, apart from the view's
            // object space.
            IObjectSpace os = this.Application.CreateObjectSpace();
            try {
                XPCollection<TurniLavoro> eTurniLavoro = new XPCollection<TurniLavoro>(((XPObjectSpace)os).Session, myCriteria);
                foreach (TurniLavoro ePartenzaTurno in eTurniLavoro) {
                    TurniLavoro myObjectNew = os.CreateObject<TurniLavoro>();
                    myObjectNew.LavoroInReparto = ePartenzaTurno.LavoroInReparto;
                    myObjectNew.TipoTurno = ePartenzaTurno.TipoTurno;
                    myObjectNew.StartOn = RoundingDate.CambiaGiornoNelMeseAData(ePartenzaTurno.StartOn, ((TurniLavoroPopUpClone)e.PopupWindowViewCurrentObject).NumeroGiorno);
                    myObjectNew.EndOn = RoundingDate.CambiaGiornoNelMeseAData(ePartenzaTurno.EndOn, ((TurniLavoroPopUpClone)e.PopupWindowViewCurrentObject).NumeroGiorno);
                    myObjectNew.Nome = ePartenzaTurno.Nome;
                    myObjectNew.Save();
                }
                // One commit saves every copy, then the view is refreshed so the new shifts
                // appear.
                os.CommitChanges();
                this.View.Refresh();
            } finally {
                if (os != null) {
                    ((IDisposable)os).Dispose();
                }
            }
        }

        /// <summary>
        /// The components container owns both actions, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both actions inside components. ItemIsMode keeps the chosen filter item selected,
        /// and that selection is what the other handlers read back.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.userChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.ClonaGiornoPopUp = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // userChoiceAction
            // 
            this.userChoiceAction.Caption = "Filtri Risorse";
            this.userChoiceAction.Category = "View";
            this.userChoiceAction.ConfirmationMessage = null;
            this.userChoiceAction.Id = "ScelteUtenteSchedulerTurni";
            this.userChoiceAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.userChoiceAction.TargetObjectType = typeof(XPVisiteMediche.Module.TurniLavoro);
            this.userChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.userChoiceAction.ToolTip = null;
            this.userChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.userChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.userChoiceAction_Execute);
            // 
            // ClonaGiornoPopUp
            // 
            this.ClonaGiornoPopUp.AcceptButtonCaption = null;
            this.ClonaGiornoPopUp.CancelButtonCaption = null;
            this.ClonaGiornoPopUp.Caption = "Clona Turni In Altro Giorno";
            this.ClonaGiornoPopUp.Category = "View";
            this.ClonaGiornoPopUp.ConfirmationMessage = null;
            this.ClonaGiornoPopUp.Id = "ClonaGiornoPopUp";
            this.ClonaGiornoPopUp.TargetObjectType = typeof(XPVisiteMediche.Module.TurniLavoro);
            this.ClonaGiornoPopUp.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ClonaGiornoPopUp.ToolTip = null;
            this.ClonaGiornoPopUp.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ClonaGiornoPopUp.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ClonaGiornoPopUp_CustomizePopupWindowParams);
            this.ClonaGiornoPopUp.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ClonaGiornoPopUp_Execute);
            // 
            // TurniLavoroResourcesFilterViewController
            // 
            this.TargetObjectType = typeof(XPVisiteMediche.Module.TurniLavoro);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }
    }
}
