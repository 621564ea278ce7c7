/*
 * Adds a Show in Report choice action to list views, fills it with the reports found for the
 * view's object type, and passes the picked report's data on to ShowInReport. On activation the
 * action is hidden under the ObjectHasKeyMember key until the view's controls exist. Initialize
 * then builds the sorted item list and shows the action again. In ModifiedChanged mode it also
 * follows the object space, so the action is disabled while there are unsaved changes.
 * Deactivation detaches both handlers, and lookup frames switch the whole controller off.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraGrid;
using DevExpress.ExpressApp.Utils;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Module.Win {
    public partial class PrintListViewViewController : ViewController<ListView> {
        /// <summary>
        /// Copied into each controller by the constructor, so changing it affects only controllers
        /// created afterwards; left unset it is None (0), and no modified-state tracking happens.
        /// </summary>
        public static ActionEnabledMode ShowInReportActionEnableModeDefault;
        public const string ActiveKeyObjectHasKeyMember = "ObjectHasKeyMember";
        public const string ActiveKeyDisableActionWhenThereAreChanges = "DisableActionWhenThereAreChanges";
        public const string ActiveKeyInplaceReportsAreEnabledInModule = "reportsModule.EnableInplaceReports";
        public const string ActiveKeyViewSupportsSelection = "ViewSupportsSelection";
        public const string ActiveKeyDisableForLookupListView = "DisableForLookupListView";
        public const string ActiveKeyControlsCreated = "ControlsCreated";		
        SingleChoiceAction showInReportAction;
        private ActionEnabledMode showInReportActionEnableMode;
        /// <summary>
        /// Null when there is no view or when its collection source is of another type.
        /// </summary>
        private PropertyCollectionSource PropertyCollectionSource {
            get {
                return this.View == null
                    ? null
                    : this.View.CollectionSource as PropertyCollectionSource;
            }
        }
        /// <summary>
        /// Null whenever PropertyCollectionSource is null, so callers need no separate view check.
        /// </summary>
        private object MasterObject {
            get {
                return this.PropertyCollectionSource == null
                    ? null
                    : this.PropertyCollectionSource.MasterObject;
            }
        }
        void showInReportAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            // The cast relies on Initialize storing an IReportData as each item's Data.
            ShowInReport(e, (IReportData)e.SelectedChoiceActionItem.Data);
        }
        private void ObjectSpace_ModifiedChanged(object sender, EventArgs e) {
            UpdateActionState();
        }
        private void View_ControlsCreated(object sender, EventArgs e) {
            // The handler removes itself, so Initialize runs only once for each subscription made
            // in OnActivated.
            this.View.ControlsCreated -= new EventHandler(this.View_ControlsCreated);
            this.Initialize();
        }
        protected void Initialize() {
            showInReportAction.Active[ActiveKeyObjectHasKeyMember] = true;
            List<ChoiceActionItem> reportItemList = new List<ChoiceActionItem>();
            // The view's object type decides which reports become items; an empty list leaves the
            // action with no items.
            List<IReportData> reportDataList = InplaceReportCacheController.GetReportDataList(Frame, View.ObjectTypeInfo.Type);
            foreach(IReportData reportData in reportDataList) {
                ChoiceActionItem reportItem = new ChoiceActionItem(reportData.ReportName, reportData);
                reportItem.ImageName = "MenuBar_ShowReport_16x16";
                reportItemList.Add(reportItem);
            }
            // Orders items by caption with the default string comparer, so reports named "Visits"
            // and "Invoices" appear as Invoices, then Visits.
            reportItemList.Sort(delegate(ChoiceActionItem left, ChoiceActionItem right) {
                return Comparer<string>.Default.Compare((string)left.Caption, (string)right.Caption);
            });
            // Clearing first keeps a second activation from adding the same reports twice.
            showInReportAction.Items.Clear();
            showInReportAction.Items.AddRange(reportItemList);
            // Only in this mode does the action track the object space; otherwise
            // UpdateActionState leaves Enabled alone.
            if(ShowInReportActionEnableMode == ActionEnabledMode.ModifiedChanged) {
                View.ObjectSpace.ModifiedChanged += new EventHandler(ObjectSpace_ModifiedChanged);
            }
            UpdateActionState();
        }
        protected virtual void UpdateActionState() {
            if (View == null) return;
            if (ShowInReportActionEnableMode == ActionEnabledMode.ModifiedChanged) {
                // For example, after an edit IsModified turns true, so this key sets Enabled to
                // false until the changes are saved or cancelled.
                ShowInReportAction.Enabled[ActiveKeyDisableActionWhenThereAreChanges] = !View.ObjectSpace.IsModified;
            }
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Hides the action until Initialize has filled its items and set this key back to
            // true.
            showInReportAction.Active[ActiveKeyObjectHasKeyMember] = false;
            if(View.IsControlCreated) {
                Initialize();
            } else {
                this.View.ControlsCreated += new EventHandler(this.View_ControlsCreated);
            }
        }
        protected override void OnDeactivated() {
            // Removing a handler that was never attached has no effect, so both lines run whatever
            // the mode and whether or not the controls were created.
            this.View.ControlsCreated -= new EventHandler(this.View_ControlsCreated);
            View.ObjectSpace.ModifiedChanged -= new EventHandler(ObjectSpace_ModifiedChanged);
            base.OnDeactivated();
        }
        protected override void OnFrameAssigned() {
            base.OnFrameAssigned();
            if (Frame != null) {
                // Setting this key to false deactivates the controller in lookup windows and
                // lookup controls.
                if(Frame.Context.Equals(TemplateContext.LookupWindow) || Frame.Context.Equals(TemplateContext.LookupControl)) {
                    Active.SetItemValue(ActiveKeyDisableForLookupListView, false);
                }
            }
        }
        public PrintListViewViewController()
            : base() {
            TypeOfView = typeof(ObjectView);
            TargetViewType = ViewType.ListView;
            showInReportAction = new SingleChoiceAction(this, "ShowInReport", PredefinedCategory.Reports);
            showInReportAction.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            showInReportAction.Execute += new SingleChoiceActionExecuteEventHandler(showInReportAction_Execute);
            showInReportAction.Caption = "ShowInReport";
            showInReportAction.ToolTip = "Show the current View using the selected report";
            showInReportAction.SelectionDependencyType = SelectionDependencyType.Independent;
            showInReportAction.ImageName = "MenuBar_ShowReport_16x16";
            // Takes the static default here, so a subclass or caller can still override the mode
            // before activation.
            ShowInReportActionEnableMode = ShowInReportActionEnableModeDefault;
        }
        public SingleChoiceAction ShowInReportAction {
            get { return showInReportAction; }
        }
        public ActionEnabledMode ShowInReportActionEnableMode {
            get { return showInReportActionEnableMode; }
            set { showInReportActionEnableMode = value; }
        }
        /// <summary>
        /// Only ModifiedChanged is tested, by Initialize and UpdateActionState; None and ViewMode
        /// leave the action's Enabled state untouched there.
        /// </summary>
        public enum ActionEnabledMode {
            None = 0,
            ModifiedChanged = 1,
            ViewMode = 2
        }
    }
}
