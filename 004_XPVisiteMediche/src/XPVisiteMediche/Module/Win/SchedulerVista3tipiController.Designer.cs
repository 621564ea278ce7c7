using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
using XPVisiteMediche.Module.BusinessObjects.Esterni.CalendarioGenerale;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win {
	partial class SchedulerVista3tipiController {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SchedulerVista3tipiController() {
			InitializeComponent();
			// Register the controller within the Components collection to enable its Dispose method invokation. 
			RegisterActions(components);

			this.TargetObjectType = typeof(ISchedulerVista3Tipi);
		}

		private void ScegliModalitaVisualizzazione_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			if (e.SelectedChoiceActionItem.Id == "TimelineView") {
				SchedulerListEditor editor = View.Editor as SchedulerListEditor;
				if (editor != null) {
					editor.SchedulerControl.GroupType = SchedulerGroupType.Resource;
				}
			}
			else if (e.SelectedChoiceActionItem.Id == "MonthView") {
				SchedulerListEditor editor = View.Editor as SchedulerListEditor;
				if (editor != null) {
					editor.SchedulerControl.GroupType = SchedulerGroupType.None;
				}
			}
			else if (e.SelectedChoiceActionItem.Id == "FullWeekView") {
				SchedulerListEditor editor = View.Editor as SchedulerListEditor;
				if (editor != null) {
					editor.SchedulerControl.GroupType = SchedulerGroupType.Date;
				}
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ScegliModalitaVisualizzazione = new SingleChoiceAction(this.components);
			// 
			// ScegliModalitaVisualizzazione
			// 
			this.ScegliModalitaVisualizzazione.Caption = "Scegli modalità";
			this.ScegliModalitaVisualizzazione.Category = "View";
			this.ScegliModalitaVisualizzazione.ConfirmationMessage = null;
			this.ScegliModalitaVisualizzazione.Id = "c8a031f1-0ba8-4a54-a858-f26aafe3027f";
			this.ScegliModalitaVisualizzazione.TargetViewType = ViewType.ListView;
			this.ScegliModalitaVisualizzazione.ToolTip = null;
			this.ScegliModalitaVisualizzazione.TypeOfView = typeof(ListView);
			this.ScegliModalitaVisualizzazione.Execute += new SingleChoiceActionExecuteEventHandler(this.ScegliModalitaVisualizzazione_Execute);
			this.TargetViewType = ViewType.ListView;
			this.TypeOfView = typeof(ListView);

		}

		#endregion

		private SingleChoiceAction ScegliModalitaVisualizzazione;
	}
}
