/*
 * Adds a popup action to the TabellaOrario scheduler list view that copies the work shifts of a
 * chosen shift type onto the day selected in the scheduler. When the popup opens, a new
 * TabellaOrarioPopUp is created and committed in its own object space and shown as a detail view.
 * On accept, TurniLavoro records stored on the matching weekday of a fixed reference week are
 * recreated as TabellaOrario entries on the selected date, and the list's object space is then
 * refreshed. Execute needs the scheduler captured in OnViewControlsCreated, and the action is
 * disabled while MyGlobalValues.CodiceAzienda is Guid.Empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Scheduler.Win;
namespace XPVisiteMediche.Module.Win {
    public partial class TabellaOrarioCopiaTurniViewController : ViewController {
        /// <summary>
        /// Set only when the list editor is a SchedulerListEditor; if it stays null,
        /// CopiaTurni_Execute does nothing.
        /// </summary>
        private SchedulerListEditor listEditor;
        private SchedulerControl scheduler;
        public TabellaOrarioCopiaTurniViewController() {
            InitializeComponent();
            // Registers the CopiaTurni action that InitializeComponent created in components.
            RegisterActions(components);
        }
        protected override void OnActivated() {
            // The disable uses the key GeneraOrarioTurni, which OnDeactivated removes, so the
            // disabled state does not carry over to the next activation.
            base.OnActivated();
            // Perform various tasks depending on the target View.
            if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty)
                CopiaTurni.Enabled.SetItemValue("GeneraOrarioTurni", false);
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
            listEditor = ((DevExpress.ExpressApp.ListView)View).Editor as SchedulerListEditor;
            if (listEditor != null) {
                scheduler = (SchedulerControl)listEditor.SchedulerControl;
                // One handler serves both the appointment and the resource storage.
                scheduler.Storage.AppointmentCollectionAutoReloading += new CancelListChangedEventHandler(OnCollectionAutoReloading);
                scheduler.Storage.ResourceCollectionAutoReloading += new CancelListChangedEventHandler(OnCollectionAutoReloading);
            }
        }
        void OnCollectionAutoReloading(object sender, CancelListChangedEventArgs e) {
            // Only moves and property-descriptor changes are cancelled; additions, deletions, item
            // changes and resets still trigger a reload.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemMoved ||
                e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorChanged ||
                e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorAdded ||
                e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorDeleted)
                e.Cancel = true;
        }
        protected override void OnDeactivated() {
            CopiaTurni.Enabled.RemoveItem("GeneraOrarioTurni");
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events and release other references and resources.
        }
        private void CopiaTurni_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            IObjectSpace objectSpace;
            TabellaOrarioPopUp newTurno;
            {
                // The popup object is committed at once, so a TabellaOrarioPopUp record is saved
                // each time the popup opens, even if the user cancels.
                objectSpace = Application.CreateObjectSpace();
                newTurno = objectSpace.CreateObject<TabellaOrarioPopUp>();
                newTurno.NumeroSettimana = NumeroSettimana.UNO;
                objectSpace.CommitChanges();
            }
            e.View = Application.CreateDetailView(objectSpace, newTurno);
        }
        private void CopiaTurni_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            if (scheduler != null) {
                using (IObjectSpace objectSpace = Application.CreateObjectSpace()) {
                    Session session = ((XPObjectSpace)objectSpace).Session;
                    DayOfWeek dayofweek;
                    // DayOfWeek.Sunday is 0, so it is remapped to 7; Monday to Sunday become 1 to
                    // 7, e.g. a selected Sunday gives 7.
                    if (scheduler.SelectedInterval.Start.Date.DayOfWeek != 0) dayofweek = scheduler.SelectedInterval.Start.Date.DayOfWeek;
                    else dayofweek = (DayOfWeek)7; //sunday counts as day 7, so the week runs from monday to sunday
                    int dayBack = (int)dayofweek;
                    // The weekday number picks day 1 to 7 of this fixed month; the lookup relies
                    // on day N of that month falling on weekday N.
                    DateTime weeknow = new DateTime(2018, 1, dayBack, 0, 0, 0);
                    // The half-open range from midnight to the next midnight selects shifts that
                    // start on that reference day and have the shift type chosen in the popup.
                    var Xpv = CriteriaOperator.Parse("[StartOn] >= ? and [StartOn] < ? and [TipoTurno]=?", new object[] { weeknow, weeknow.AddDays(1), ((TabellaOrarioPopUp)e.PopupWindowViewCurrentObject).TipoTurnoLavoro.Oid });
                    XPCollection<TurniLavoro> turniLavoro = new XPCollection<TurniLavoro>(session, Xpv, new SortProperty[] { });
                    try {
                        // Assigning Criteria replaces the constructor criteria, so Xpv is combined
                        // again with the company filter.
                        if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                            turniLavoro.Criteria = Xpv & CriteriaOperator.Parse("[CodiceAzienda]=?", new object[] { MyGlobalValues.CodiceAzienda.Value });
                        foreach (TurniLavoro TurnoLav in turniLavoro) {
                            // Shifts that are not assigned to a worker are skipped.
                            if (TurnoLav.Nome.AsssegnatoALavoratore == null) continue;
                            TabellaOrario XpvTabellaOrario = objectSpace.CreateObject<TabellaOrario>();
                            XpvTabellaOrario.AllDay = TurnoLav.AllDay;
                            // The date comes from the selected interval start, the time of day
                            // from the source shift.
                            XpvTabellaOrario.StartOn = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, TurnoLav.StartOn.Hour, TurnoLav.StartOn.Minute, TurnoLav.StartOn.Second);
                            // The day count CALHelperClass.CALDaysBetween returns for the source
                            // start and end dates is added, so a shift ending on a later date ends
                            // that many days after the selected date.
                            XpvTabellaOrario.EndOn = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, TurnoLav.EndOn.Hour, TurnoLav.EndOn.Minute, TurnoLav.EndOn.Second).AddDays(CALHelperClass.CALDaysBetween(TurnoLav.StartOn.Date, TurnoLav.EndOn.Date));
                            XpvTabellaOrario.LavoroInReparto = (Reparto)TurnoLav.LavoroInReparto;
                            XpvTabellaOrario.NomeLavoratore = (Lavoratore)TurnoLav.Nome.AsssegnatoALavoratore;
                            XpvTabellaOrario.Save();
                        }
                    }
                    finally {
                        // The collection is disposed even if the copy loop throws.
                        if (turniLavoro != null) ((IDisposable)turniLavoro).Dispose();
                    }
                    // All new entries are committed together after the loop; refreshing the view's
                    // own object space makes the scheduler load them.
                    objectSpace.CommitChanges();
                    View.ObjectSpace.Refresh();
                }
            }
        }
        // Override to dispose of resources.
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
