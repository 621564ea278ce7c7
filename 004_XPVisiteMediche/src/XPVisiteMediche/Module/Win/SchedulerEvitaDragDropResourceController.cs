/*
 * Stops appointments from being dragged between resources in scheduler list views of Appuntamenti.
 * On activation, if the objects implement IEvent and the view uses a SchedulerListEditor, it waits
 * for the view's controls to be created. It then sets the scheduler's drag-between-resources
 * option to Custom and handles the matching event by refusing every such drag.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.Persistent.Base.General;
using DevExpress.XtraScheduler;

namespace XPVisiteMediche.Module.Win {
    public class SchedulerEvitaDragDropResourceController : ViewController<ListView> {
        public SchedulerEvitaDragDropResourceController() {
            TargetObjectType = typeof(Appuntamenti);
        }
        protected override void OnActivated() {
            base.OnActivated();
            if (View.ObjectTypeInfo.Implements<IEvent>() && View.Editor is SchedulerListEditor) {
                View.ControlsCreated += this.EvitaDragDrop_ViewControlsCreated;
            }
        }
        protected override void OnDeactivated() {
            // This uses the same check as OnActivated, so the handler is removed only when it was
            // added.
            if (View.ObjectTypeInfo.Implements<IEvent>() && View.Editor is SchedulerListEditor) {
                View.ControlsCreated -= this.EvitaDragDrop_ViewControlsCreated;
            }
            base.OnDeactivated();
        }
        void EvitaDragDrop_ViewControlsCreated(object sender, EventArgs e) {
            ((SchedulerListEditor)View.Editor).SchedulerControl.OptionsCustomization.AllowAppointmentDragBetweenResources = UsedAppointmentType.Custom;
            ((SchedulerListEditor)View.Editor).SchedulerControl.AllowAppointmentDragBetweenResources += new AppointmentOperationEventHandler(scheduler_AllowAppointmentDragBetweenResources);
        }
        void scheduler_AllowAppointmentDragBetweenResources(object sender, AppointmentOperationEventArgs e) {
            // Every drag between resources is refused here.
            e.Allow = false;
        }
    }
}
