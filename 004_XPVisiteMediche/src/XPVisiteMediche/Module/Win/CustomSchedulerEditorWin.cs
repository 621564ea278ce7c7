/*
 * Shows events in a WinForms scheduler that offers only its timeline view, with 15-minute,
 * 30-minute and day scales. After the base editor builds its controls, CreateControlsCore switches
 * off the day, week, work-week and month views, then replaces the timeline scales. It returns the
 * base result unchanged.
 */
#pragma warning disable 1591
using System;
using DevExpress.Persistent.Base.General;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.Persistent.Base;
using System.ComponentModel;

namespace XPVisiteMediche.Module.Win {
    [LicenseProvider(typeof(DevExpressLicenseProvider))]
    [DevExpress.ExpressApp.Editors.ListEditor(typeof(IEvent), false)]
    public class CustomSchedulerEditorWin : SchedulerListEditor {

        /// <summary>
        /// Validates the license once per type, before the first instance is constructed.
        /// </summary>
        static CustomSchedulerEditorWin() {
            LicenseManager.Validate(typeof(CustomSchedulerEditorWin));
        }

        public CustomSchedulerEditorWin(IModelListView info)
            : base(info) {
        }

        protected override object CreateControlsCore() {

            // Both setup calls below use SchedulerControl, so they run only after the base call
            // has built the controls.
            object retVal = base.CreateControlsCore();

            SetupScheduler();

            SchedulerInit();

            return retVal;
        }


        void SchedulerInit() {

            TimeScaleCollection tScales = SchedulerControl.TimelineView.Scales;

            // Clearing first removes any existing scales, leaving exactly the three added here,
            // ordered from finest to coarsest.
            tScales.Clear();

            tScales.Add(new TimeScaleFixedInterval(TimeSpan.FromMinutes(15)));

            tScales.Add(new TimeScaleFixedInterval(TimeSpan.FromMinutes(30)));

            tScales.Add(new TimeScaleDay());
        }
        void SetupScheduler() {

            SchedulerControl.DayView.Enabled = false;

            SchedulerControl.WeekView.Enabled = false;

            SchedulerControl.MonthView.Enabled = false;

            SchedulerControl.WorkWeekView.Enabled = false;

        }
    }
}
#pragma warning restore 1591
