/*
 * Customizes the scheduler control of list views of TabellaOrario objects in the Windows UI. When
 * the view controls are created, it finds the SchedulerListEditor and hooks appointment text,
 * day-header drawing, tooltips and the popup menu; OnDeactivated unhooks those handlers. In the
 * day view grouped by resource, a header is painted blue when PresenzeGiorno records exist for its
 * date and resource, and its tooltip shows the absence cause from a matching OreOrdinarie record.
 * Timed appointments show the worker, start, end, duration and a count of that worker's entries in
 * the same seven-day window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base.General;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace XPVisiteMediche.Module.Win {
	public class TabellaOrarioSchedulerListViewViewController : ViewController<ListView> {
		SchedulerListEditor listEditor;
		SchedulerControl scheduler;

		public TabellaOrarioSchedulerListViewViewController() {
            TargetObjectType = typeof(TabellaOrario);
        }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // If the view uses another editor, listEditor stays null, nothing is hooked and
            // OnDeactivated returns early.
            listEditor = View.Editor as SchedulerListEditor;
            if (listEditor != null) {
                scheduler = listEditor.SchedulerControl;
                // Removing the handler first means it is attached only once, even if this method
                // runs again for the same control.
                scheduler.InitAppointmentDisplayText -= scheduler_InitAppointmentDisplayText;
                scheduler.InitAppointmentDisplayText += scheduler_InitAppointmentDisplayText;
                scheduler.CustomDrawDayHeader += scheduler_CustomDrawDayHeader;
                // A new controller replaces the scheduler's existing one, so BeforeShow below is
                // attached to this instance.
                ToolTipController tooltipcontroller = new ToolTipController();
                scheduler.ToolTipController = tooltipcontroller;
                tooltipcontroller.ShowBeak = true;
                scheduler.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Always;
                tooltipcontroller.ToolTipType = ToolTipType.Standard;
                scheduler.ToolTipController.BeforeShow += ToolTipController_BeforeShow;
                scheduler.PopupMenuShowing += scheduler_PopupMenuShowing;
            }
		}
		void scheduler_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
			// Disables the menu item at index 1 each time the popup opens; this assumes the menu
			// has at least two items.
			e.Menu.Items[1].Enabled = false;
		}
		protected override void OnDeactivated() {
			base.OnDeactivated();
			if(listEditor == null || scheduler == null) {
				return;
			}
			scheduler.PopupMenuShowing -= scheduler_PopupMenuShowing;
			scheduler.InitAppointmentDisplayText -= scheduler_InitAppointmentDisplayText;
			scheduler.CustomDrawDayHeader -= scheduler_CustomDrawDayHeader;
			// The tooltip handler is detached from whatever controller the scheduler holds at this
			// point.
			if(scheduler.ToolTipController == null) {
				return;
			}
			scheduler.ToolTipController.BeforeShow -= ToolTipController_BeforeShow;
		}
		void ToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e) {
			if(scheduler.ActiveViewType == SchedulerViewType.Day) {
				ToolTipController controller = sender as ToolTipController;
				e.ToolTipType = ToolTipType.Standard;
				DevExpress.XtraScheduler.Drawing.DayHeader header = controller.ActiveObject as DevExpress.XtraScheduler.Drawing.DayHeader;
				if(header != null && scheduler.GroupType == SchedulerGroupType.Resource) {
					e.IconType = ToolTipIconType.Hand;
					// Matches OreOrdinarie on the header's calendar date, with the time dropped,
					// and on the resource id; FindObject yields null when nothing matches, which
					// leaves the tooltip as it was.
					OreOrdinarie or = ((Session)((XPObjectSpace)View.ObjectSpace).Session).FindObject<OreOrdinarie>(CriteriaOperator.Parse("Data=? And Resource=?", header.Interval.Start.Date, header.Resource.Id));
					if(or != null) {
						// Only argument {1}, the absence cause, appears in the resulting text.
						e.ToolTip = String.Format("Causale Assenza {1}!", e.ToolTip, or.CausaliAssenze);
					}
				}
			}
		}
		void scheduler_CustomDrawDayHeader(object sender, CustomDrawObjectEventArgs e) {
			DevExpress.XtraScheduler.Drawing.DayHeader header = e.ObjectInfo as DevExpress.XtraScheduler.Drawing.DayHeader;
			if(header == null || scheduler.GroupType != SchedulerGroupType.Resource) {
				return;
			}
			if(scheduler.ActiveViewType == SchedulerViewType.Day) {
				Session dbm = (Session)((XPObjectSpace)View.ObjectSpace).Session;
				// Runs a Count() aggregate over PresenzeGiorno for the same date and resource; the
				// boxed result is converted to int for the test.
				object resultooo = dbm.Evaluate<PresenzeGiorno>(CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse("Data=? And Resource=?", header.Interval.Start.Date, header.Resource.Id));
				if(System.Convert.ToInt32(resultooo) > 0) {
					// With a count of zero, Handled stays false and the default header drawing is
					// used.
					e.Cache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.LightBlue, Color.Blue, LinearGradientMode.Vertical), e.Bounds);
					// The inner rectangle is inset by 2 pixels on each side, so the outer gradient
					// shows as a border.
					Rectangle captionBounds = Rectangle.Inflate(e.Bounds, -2, -2);
					e.Cache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Blue, Color.LightSkyBlue, LinearGradientMode.Vertical), captionBounds);
					e.Cache.DrawString(header.Caption, header.Appearance.HeaderCaption.Font, new SolidBrush(Color.White), captionBounds, header.Appearance.HeaderCaption.GetStringFormat());
					// Marking the event handled stops the scheduler from drawing its own header
					// over this one.
					e.Handled = true;
				}
			}
		}
        void scheduler_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e) {
            Appointment appointment = e.Appointment;
            if (appointment == null) {
                return;
            }
            if (appointment.AllDay) {
				// All-day appointments get the worker and the default text, e.g. "% Rossi del
				// ...", and skip the weekly count.
				e.Text = String.Format("% {0} del {1}", appointment.CustomFields["Lavoratore"], e.Text);
				return;
            }
			decimal result = 0;
			IEvent sourceEvent = (IEvent)this.listEditor.SourceObjectHelper.GetSourceObject(appointment);
			if (sourceEvent != null) {
				Session session = (Session)((XPObjectSpace)ObjectSpace).Session;
				TabellaOrario tabella = (TabellaOrario)sourceEvent;
				DateTime start = tabella.StartOn;
				// The window is the half-open range from dal up to dal plus 7 days, so entries
				// starting exactly at fine fall into the next window.
				DateTime dal = CALHelperClass.PrimoGiornoSettimanaLunedi(start);
				DateTime fine = dal.AddDays(7);
				// Without a worker, result stays 0 and the text ends in "0%".
				if (tabella.NomeLavoratore != null) {
					result = Convert.ToDecimal(session.Evaluate<TabellaOrario>(CriteriaOperator.Parse("Count()"),
						CriteriaOperator.Parse("StartOn>=? And StartOn<? And NomeLavoratore=?", dal, fine, tabella.NomeLavoratore.Oid)));
				}
			}
            // {4} is the entry count, not a computed percentage. For example, a 9:00 to 13:30
            // appointment shows 4.5 as its hours.
            e.Text = String.Format("{0} {1}h - {2}h -> {3}h  {4}%",
                appointment.CustomFields["Lavoratore"], appointment.Start, appointment.End, appointment.Duration.TotalHours, result);
        }
	}
}
