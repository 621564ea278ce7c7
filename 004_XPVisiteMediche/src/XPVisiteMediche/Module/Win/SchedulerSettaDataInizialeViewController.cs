/*
 * Tracks whether a view was opened from a scheduler list shown in Agenda mode and, for new
 * appointments that are not all-day and were opened that way, clears their end time. The frame's
 * ViewChanging event sets the IsAgendaView flag from the source frame before the new view arrives,
 * and OnViewControlsCreated reads it once the view's controls exist. The flag lives in each
 * controller instance, so a frame whose view is not a list view passes its own flag on.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;

namespace XPVisiteMediche.Module.Win {
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/CustomDocument2621.
    public class SchedulerSettaDataInizialeViewController : ViewController {
        /// <summary>
        /// Backing field for IsAgendaView; reset to false when the frame is assigned and on every
        /// view change.
        /// </summary>
        private bool isAgendaView = false;
        private IContainer components;

        public SchedulerSettaDataInizialeViewController() {
            InitializeComponent();
            RegisterActions(components);
            // Limits activation to views whose object type implements IEvent.
            TargetObjectType = typeof(IEvent);
        }

        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnFrameAssigned() {
            base.OnFrameAssigned();
            IsAgendaView = false;
            Frame.ViewChanging += Frame_ViewChanging;
            Frame.ViewChanged += Frame_ViewChanged;
        }

        void Frame_ViewChanged(object sender, ViewChangedEventArgs e) {
        }

        private void Frame_ViewChanging(object sender, ViewChangingEventArgs e) {
            IsAgendaView = false;
            // With no source frame the flag stays false.
            if (e.SourceFrame != null) {
                ListView listView = e.SourceFrame.View as ListView;
                if (listView != null) {
                    SchedulerListEditor schedulerListEditor = listView.Editor as SchedulerListEditor;
                    if (schedulerListEditor != null && schedulerListEditor.SchedulerControl.ActiveViewType == SchedulerViewType.Agenda) {
                        IsAgendaView = true;
                    }
                } else {
                    // A source view that is not a list view, such as a detail view, hands on the
                    // flag from this controller's instance in that frame, so it survives a chain
                    // of views.
                    SchedulerSettaDataInizialeViewController schedulerSettaDataIniziale = e.SourceFrame.GetController<SchedulerSettaDataInizialeViewController>();
                    if (schedulerSettaDataIniziale != null) {
                        IsAgendaView = schedulerSettaDataIniziale.IsAgendaView;
                    }
                }
            }
        }

        public bool IsAgendaView { get => isAgendaView; private set => isAgendaView = value; }

        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            if (View.ObjectSpace.IsNewObject(View.CurrentObject)) {
                // EndOn is set to DateTime.MinValue only for timed appointments; all-day ones keep
                // their end time.
                if (IsAgendaView && !((Appuntamenti) View.CurrentObject).AllDay) {
                    ((Appuntamenti) View.CurrentObject).EndOn = DateTime.MinValue;
                }
            }
        }

        protected override void OnDeactivated() {
            // Frame may be null here, so the handlers added in OnFrameAssigned are removed only
            // when it exists.
            if (Frame != null) {
                Frame.ViewChanging -= Frame_ViewChanging;
                Frame.ViewChanged -= Frame_ViewChanged;
            }
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Root views only, of any view type.
        /// </summary>
        private void InitializeComponent() {
            TargetViewNesting = Nesting.Root;
            TypeOfView = typeof(View);
        }
    }
}
