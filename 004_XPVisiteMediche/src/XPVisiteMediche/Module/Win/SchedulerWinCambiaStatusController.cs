/*
 * Fills the appointment status list with five fixed, colour-coded statuses whenever a view of
 * Appuntamenti gets its controls. For a list view shown by the scheduler list editor, it also
 * makes all-day appointments in the day view show their status as bounds, then refills the control
 * storage's statuses. For a detail view, it refills the statuses of each status-edit control's
 * storage.
 */
using System;
using System.Drawing;

using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler.UI;
using DevExpress.ExpressApp.Win.Editors;

namespace XPVisiteMediche.Module.Win
{
    public class SchedulerWinCambiaStatusController : ViewController
    {
        public SchedulerWinCambiaStatusController()
        {
            TargetObjectType = typeof(Appuntamenti);
        }
        /// <summary>
        /// Names and colours pair by index, and the index also becomes the status id, so "Deferred"
        /// gets id 2 and red; both texts of a status are its name.
        /// </summary>
        private static void SetupStatus(Object statusColl)
        {
            string[] statusNames = { "Not Started", "Waiting for someone", "Deferred", "In Progress", "Completed" };
            Color[] statusColors = { Color.Yellow, Color.Blue, Color.Red, Color.Green, Color.Tomato};
            ((AppointmentStatusCollection)statusColl).Clear();
            // The loop runs over the names, so the colour array must stay at least as long.
            for (int i = 0; i < statusNames.Length; i++)
            {
                AppointmentStatus status;
                status = ((AppointmentStatusCollection)statusColl) .CreateNewStatus(i, statusNames[i], statusNames[i]);
                status.SetBrush(new SolidBrush(statusColors[i]));
                ((AppointmentStatusCollection)statusColl).Add(status);
            }
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            if ((View is ListView) && (((ListView)View).Editor is SchedulerListEditor))
            {
                SchedulerViewRepository storage = ((SchedulerListEditor)((ListView)View).Editor).SchedulerControl.Views;
                storage.DayView.AppointmentDisplayOptions.
                    AllDayAppointmentsStatusDisplayType = AppointmentStatusDisplayType.Bounds;
                ((SchedulerListEditor)((ListView)View).Editor).SchedulerControl.Storage.
                    Appointments.Statuses.
                    Clear();
                SetupStatus(((SchedulerListEditor)((ListView)View).Editor).SchedulerControl.Storage.
                    Appointments.Statuses);
            }
            if (View is DetailView)
            {
                foreach (DXPropertyEditor propertyEditor in ((DetailView)View).GetItems<DXPropertyEditor>())
                {
                    if (propertyEditor.Control is AppointmentStatusEdit)
                    {
                        AppointmentStatusEdit editor = (AppointmentStatusEdit)propertyEditor.Control;
                        // The statuses are set up per editor storage, so each status editor in the
                        // detail view gets its own list.
                        SetupStatus(((AppointmentStatusEdit)editor).Storage.Appointments.Statuses);
                    }
                }
            }
        }
    }
}
