/*
 * Fills the view-mode choice action with three grouping options whenever the list view activates.
 * For event lists in a scheduler editor, it also starts the scheduler grouped by resource once its
 * controls exist.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using XPVisiteMediche.Module.BusinessObjects.Esterni.CalendarioGenerale;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win {
	public partial class SchedulerVista3tipiController : ViewControllerListView {

		protected override void OnActivated() {
			base.OnActivated();
			ChoiceActionItem CAI = new ChoiceActionItem("TimelineView", "Risorse per linee", null);
			// Clearing first keeps repeated activations from adding duplicate items.
			ScegliModalitaVisualizzazione.Items.Clear();
			ScegliModalitaVisualizzazione.Items.Add(CAI);

			CAI = new ChoiceActionItem("MonthView", "Mese corrente", null);
			ScegliModalitaVisualizzazione.Items.Add(CAI);

			CAI = new ChoiceActionItem("FullWeekView", "Normale", null);
			ScegliModalitaVisualizzazione.Items.Add(CAI);

			// OnDeactivated repeats these checks before unsubscribing, so the handler is always
			// attached and removed in pairs.
			if (View.ObjectTypeInfo.Implements<IEvent>())
			{
				if (View.Editor is SchedulerListEditor) View.ControlsCreated += SettaGroupType_ViewControlsCreated;
			}
		}

		protected override void OnDeactivated() {
			if (View.ObjectTypeInfo.Implements<IEvent>())
			{
				if (View.Editor is SchedulerListEditor) View.ControlsCreated -= SettaGroupType_ViewControlsCreated;
			}
			base.OnDeactivated();
		}

		private void SettaGroupType_ViewControlsCreated(object sender, EventArgs e) {
			SchedulerControl schedulerControl1 = ((SchedulerListEditor)View.Editor).SchedulerControl;
			if (schedulerControl1 != null) {
				schedulerControl1.GroupType = SchedulerGroupType.Resource;
				// Index 0 is the TimelineView item, whose Execute branch also sets Resource
				// grouping, so the shown choice matches the scheduler.
				ScegliModalitaVisualizzazione.SelectedIndex = 0;
			}
		}
	}
}
