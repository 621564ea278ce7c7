/*
 * Customizes the scheduler list view of TurniLavoro objects. Once the view controls exist, it
 * subscribes to the scheduler's appointment text event and fixes the visible range. On
 * deactivation it unsubscribes and drops the editor reference. The handler maps each appointment
 * back to its source object and rewrites its display text.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win
{
	public partial class TurniLavoroSchedulerListViewViewController : ViewController<ListView>
	{
		private SchedulerListEditor listEditor;
		public TurniLavoroSchedulerListViewViewController()
		{
			TargetObjectType = typeof(TurniLavoro);
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			// The as-cast yields null when the view uses a non-scheduler editor, and then all
			// setup is skipped.
			listEditor = View.Editor as SchedulerListEditor;
			if (listEditor != null)
			{
				// Removing the handler before adding it keeps one subscription if controls are
				// created more than once.
				listEditor.SchedulerControl.InitAppointmentDisplayText -= new AppointmentDisplayTextEventHandler(scheduler_InitAppointmentDisplayText);
				listEditor.SchedulerControl.InitAppointmentDisplayText += new AppointmentDisplayTextEventHandler(scheduler_InitAppointmentDisplayText);
                
				// Navigation is confined to a fixed 28-day interval, and the view opens on its
				// first day.
				listEditor.SchedulerControl.LimitInterval = new TimeInterval(new DateTime(2018, 1, 1), new DateTime(2018, 1, 29));
				listEditor.SchedulerControl.Start = new DateTime(2018, 1, 1);
			}
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
			if (listEditor != null && listEditor.SchedulerControl != null)
			{
				listEditor.SchedulerControl.InitAppointmentDisplayText -= new AppointmentDisplayTextEventHandler(scheduler_InitAppointmentDisplayText);
			}
			listEditor = null;
		}
		private void scheduler_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
		{
			Appointment appointment = (Appointment)e.Appointment;

			// A null source object falls through to the else branch, which only appends a line
			// break.
			IEvent eventObject = (IEvent)listEditor.SourceObjectHelper.GetSourceObject(appointment);
			if (eventObject != null)
			{
				// Duration is printed in hours, so a 90-minute appointment shows "h 1.5".
				e.Text = string.Format("{0} --> h {1} -- {2} -- {3}-{4} ------- Risorse: {5} ---- Tipo turno: {6}",
                                        ((TurniLavoro)eventObject).RitornaOggettoFiglioConRisorse(),
                                        appointment.Duration.TotalHours,
                                        e.Text,
                                        appointment.Start,
                                        appointment.End,
                                       ((TurniLavoro)eventObject).Nome.AsssegnatoALavoratore,
                                        ((TurniLavoro)eventObject).TipoTurno
                                        );
			}
			else
				e.Text = string.Format("{0}\r\n", e.Text);
		}
	}
}
