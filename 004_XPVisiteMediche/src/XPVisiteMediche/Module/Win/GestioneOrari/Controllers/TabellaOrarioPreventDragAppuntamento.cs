/*
 * Stops drag-and-drop moves in a TabellaOrario scheduler list view when they would switch an
 * appointment between all-day and timed. Once the view controls exist, the controller finds the
 * scheduler and subscribes to its AppointmentDrop event. The handler compares the AllDay flag
 * before and after the drop. If the flag changes, it cancels the drop and shows a warning toast.
 * Deactivation detaches the handler using the stored scheduler reference.
 */
using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using XPVisiteMediche.Module.Win.GestioneOrari.Controls;
using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers {
    public class TabellaOrarioPreventDragAppuntamento : ViewController<DevExpress.ExpressApp.ListView> {

        private MessageOptions options;
        /// <summary>
        /// Stored so OnDeactivated can detach from the same control; it stays null when the view's
        /// editor is not a scheduler.
        /// </summary>
        private SchedulerControl scheduler;
        private IContainer components;

        public TabellaOrarioPreventDragAppuntamento() {
            InitializeComponent();
            options = new MessageOptions();
        }

        protected override void OnActivated() {
            base.OnActivated();
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();

            options.Message = string.Format(@"L'appuntamento si riferisce a due giorni diversi e non sarà spostato", "");
            options.Type = InformationType.Warning;
            options.Web.Position = InformationPosition.Top;
            options.Win.Caption = "";
            options.Win.Type = WinMessageType.Toast;

            if (View.Editor is SchedulerListEditor) {
                scheduler = ((SchedulerListEditor)View.Editor).SchedulerControl;

                if (scheduler != null) {
                    scheduler.AppointmentDrop +=new AppointmentDragEventHandler(Scheduler_AppointmentDrop);
                }
            }
        }

        void Scheduler_AppointmentDrop(object sender, DevExpress.XtraScheduler.AppointmentDragEventArgs e) {
            bool SorgenteAllday     = e.SourceAppointment.AllDay;
            bool DestinazioneAllday = e.EditedAppointment.AllDay;

            // Together the two checks reject exactly the drops where AllDay changes, for example
            // dragging an all-day event into a timed slot; setting Allow to false keeps the
            // appointment where it was.
            if (SorgenteAllday & !DestinazioneAllday) {
                Application.ShowViewStrategy.ShowMessage(options);
                e.Allow = false;
            }
            if (!SorgenteAllday & DestinazioneAllday) {
                Application.ShowViewStrategy.ShowMessage(options);
                e.Allow = false;
            }
        }

        protected override void OnDeactivated() {
            if (scheduler != null) {
                // Removing a freshly created delegate still works because delegates compare equal
                // by target and method.
                scheduler.AppointmentDrop -= new AppointmentDragEventHandler(Scheduler_AppointmentDrop);
            }
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controller activates only for views of TabellaOrario objects.
        /// </summary>
        private void InitializeComponent() {
            TargetObjectType = typeof(TabellaOrario);
        }
    }
}
