/*
 * Adds a "new single entry" button to scheduler list views of TabellaOrario, and feeds extra
 * appointment field mappings into that scheduler. On activation the button is disabled when the
 * global company code is the empty Guid. Once the view's controls exist, the scheduler control is
 * taken from the list editor. Running the action builds a PresenzeGiorno from the scheduler's
 * selected resource and day, then opens it in a new detail window.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win {

    public class TabellaOrarioNuovaPresenzaViewController: ViewController {
        private SchedulerListEditor listEditor;
        private SchedulerControl scheduler;
        private IContainer components;
        private SimpleAction NuovaAssenza;

        public TabellaOrarioNuovaPresenzaViewController() {
            InitializeComponent();
        }

        protected override void OnActivated() {
            base.OnActivated();
            // The "EmptyCodeAzienda" key is removed again on deactivation, so the check is redone
            // on each activation.
            if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty) {
                NuovaAssenza.Enabled.SetItemValue("EmptyCodeAzienda", false);
            }
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // If the editor is not a SchedulerListEditor, scheduler stays null and the action does
            // nothing.
            listEditor = ((ListView)this.View).Editor as SchedulerListEditor;
            if (listEditor != null) {
                scheduler = listEditor.SchedulerControl;
            }
        }
 
        protected override void OnDeactivated() {
            NuovaAssenza.Enabled.RemoveItem("EmptyCodeAzienda");
            base.OnDeactivated();
        }

        private void NuovaAssenza_Execute(System.Object sender, SimpleActionExecuteEventArgs e) {
            DateTime day;
            IObjectSpace objectSpace;
            PresenzeGiorno pGiorno;
            Lavoratore lav;
            ShowViewParameters myViewParam;
            if (scheduler != null) {
                day = scheduler.SelectedInterval.Start;
                // The new PresenzeGiorno and its Lavoratore both come from this separate object
                // space, which the detail view is later built on.
                objectSpace = Application.CreateObjectSpace();
                pGiorno = objectSpace.CreateObject<PresenzeGiorno>();
                if (pGiorno != null) {
                    // The selected resource's Id is used as the Lavoratore key; if no object
                    // matches, Lavoratore is left unset.
                    lav = objectSpace.GetObjectByKey<Lavoratore>(scheduler.SelectedResource.Id);
                    if (lav != null) {
                        pGiorno.Lavoratore = lav;
                    }
                    // Date drops the time of day, so a selection starting at 09:30 stores midnight
                    // of that day.
                    pGiorno.DataPrestazione = day.Date;
                    myViewParam = new ShowViewParameters();
                    myViewParam.CreatedView = Application.CreateDetailView(objectSpace, pGiorno);
                    myViewParam.TargetWindow = TargetWindow.NewWindow;
                    myViewParam.Context = TemplateContext.View;
                    myViewParam.CreateAllControllers = true;
                    this.Application.ShowViewStrategy.ShowView(myViewParam, new ShowViewSource(null, null));
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.NuovaAssenza = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // NuovaAssenza
            // 
            this.NuovaAssenza.Caption = "Nuova Prest. Singola";
            this.NuovaAssenza.Category = "RecordEdit";
            this.NuovaAssenza.ConfirmationMessage = null;
            this.NuovaAssenza.Id = "NuovaAssenza";
            this.NuovaAssenza.TargetObjectType = typeof(TabellaOrario);
            this.NuovaAssenza.ToolTip = "Assegna una Prestazione/Assenza che verrà inserita nel Timesheet";
            this.NuovaAssenza.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.NuovaAssenza_Execute);
            // 
            // TabellaOrarioNuovaPresenzaViewController
            // 
            this.Actions.Add(this.NuovaAssenza);
            this.TargetObjectType = typeof(TabellaOrario);
            this.TargetViewType = ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }
    }


    public class TabellaOrarioCustomFieldMappingsSchedulerListViewController: TabellaOrarioCustomFieldMappingsSchedulerListViewControllerBase {
        /// <summary>
        /// The given mappings are appended to the appointment storage of the underlying Windows
        /// scheduler control.
        /// </summary>
        protected override void AddCustomFieldMappings(System.Collections.Generic.List<MappingBase> mappings) {
            ((DevExpress.ExpressApp.Scheduler.Win.SchedulerListEditor)SchedulerListEditor).SchedulerControl.Storage.Appointments.CustomFieldMappings.AddRange(mappings);
        }

        public TabellaOrarioCustomFieldMappingsSchedulerListViewController() {
        }

    }

}
