/*
 * Base controller for list views of TabellaOrario. It switches itself on only when the view uses a
 * scheduler list editor. Once the view's controls exist, it builds custom field mappings and
 * passes them to the abstract AddCustomFieldMappings, which subclasses implement. Each mapping
 * links the appointment custom field "AziendaProperty", "Lavoratore" or "LavoroInReparto" to the
 * TabellaOrario property of the same name.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;


namespace XPVisiteMediche.Module {
    public abstract class TabellaOrarioCustomFieldMappingsSchedulerListViewControllerBase : ViewController<ListView> {
        public const string SchedulerListEditorActiveKey = "SchedulerListEditor is used for the ListView1";
        public TabellaOrarioCustomFieldMappingsSchedulerListViewControllerBase() {
            this.TargetObjectType = typeof(TabellaOrario);
        }
        /// <summary>
        /// Checks the incoming view before it is assigned. If the view's editor is not a
        /// SchedulerListEditorBase, the active key is set to false and the controller stays off.
        /// </summary>
        protected override void OnViewChanging(View view) {
            base.OnViewChanging(view);
            ListView listView = view as ListView;
            if(listView != null)
                base.Active[SchedulerListEditorActiveKey] = GetSchedulerListEditor(listView) != null;
        }
        /// <summary>
        /// The hard cast throws for a non-ListView. Both callers pass only list views: the
        /// null-checked value here and the controller's ListView-typed View.
        /// </summary>
        private static SchedulerListEditorBase GetSchedulerListEditor(object lv) { return ((ListView)lv).Editor as SchedulerListEditorBase; }
        public SchedulerListEditorBase SchedulerListEditor {
            get { return GetSchedulerListEditor(base.View); }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            AddCustomFieldMappings(GetCustomFieldMappings());
        }
        /// <summary>
        /// Subclasses can override this method and call the base to extend the three mappings.
        /// </summary>
        protected virtual List<MappingBase> GetCustomFieldMappings() {
            List<MappingBase> mappings = new List<MappingBase>();
            mappings.Add(new AppointmentCustomFieldMapping("AziendaProperty", "AziendaProperty"));
            mappings.Add(new AppointmentCustomFieldMapping("Lavoratore", "Lavoratore"));
            mappings.Add(new AppointmentCustomFieldMapping("LavoroInReparto", "LavoroInReparto"));
            return mappings;
        }
        protected abstract void AddCustomFieldMappings(List<MappingBase> mappings);
    }
}
