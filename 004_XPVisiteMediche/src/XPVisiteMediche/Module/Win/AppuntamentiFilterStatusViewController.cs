/*
 * Adds status and department filters to list views of Appuntamenti and applies them to the
 * appointments shown in a scheduler. On activation both single-choice actions are rebuilt: the
 * status items carry criteria strings, and the department items carry each Reparto key. Once the
 * scheduler control exists, FilterDataSource joins the chosen status and department into one
 * criteria string and sets it as the filter of the scheduler's appointment storage. Each action
 * execution reruns that step, and list views without a scheduler editor are left unfiltered.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using LanriVia.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraScheduler;
using DevExpress.Xpo.DB;

namespace XPVisiteMediche.Module.Win{
    public partial class AppuntamentiFilterStatusViewController : ViewController {
        /// <summary>
        /// Only a temporary for building status items; after activation it holds the last item
        /// added.
        /// </summary>
        private ChoiceActionItem setPriorityItem;
        private SchedulerListEditor SchedulerEditor;
        private ListView gridListViewEditor;

        /// <summary>
        /// RegisterActions makes the two designer-built actions available in this controller's
        /// frame.
        /// </summary>
        public AppuntamentiFilterStatusViewController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            FiltraStatoAppuntamentoAction.Items.Clear();
            // The "Tutti" item carries null data, so picking it adds no status criteria.
            setPriorityItem = new ChoiceActionItem("Tutti", "Appuntamenti", null);
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            setPriorityItem = new ChoiceActionItem("Stato", "Totali", "[Stato] = 'Totali'");
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            setPriorityItem = new ChoiceActionItem("Archiviato", "Stato\\Archiviato", "[Stato] = 'Archiviato'");
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            setPriorityItem = new ChoiceActionItem("Non presenziato", "Stato\\Non presenziato", "[Stato] = 'Non presenziato'");
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            setPriorityItem = new ChoiceActionItem("Doppia prenotazione", "Stato\\Doppia prenotazione", "[Stato] = 'Doppia prenotazione'");
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            setPriorityItem = new ChoiceActionItem("Altro", "Stato\\Altro", "[Stato] = 'Altro'");
            FiltraStatoAppuntamentoAction.Items.Add(setPriorityItem);
            // Index 3 is the fourth item added, so activation preselects "Non presenziato".
            FiltraStatoAppuntamentoAction.SelectedIndex = 3;
            FiltraRepartiInAppuntamentiAction.Items.Clear();
            // The collection is disposed after the loop; the items keep only each department's
            // Oid, not the object.
            using (var reparti = new XPCollection<Reparto>(((XPObjectSpace)(this.View.ObjectSpace)).Session)){
                FiltraRepartiInAppuntamentiAction.Items.Add(new ChoiceActionItem("Tutti", "Reparti", null));
                // With a group value set, only that group's departments are listed; otherwise all
                // of them are.
                if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty){
                    reparti.Criteria = CriteriaOperator.Parse("CodiceGruppo=?", MyGlobalValues.GruppoAzienda.Value);
                }
                reparti.Sorting = new SortingCollection(new SortProperty("Nome", DevExpress.Xpo.DB.SortingDirection.Ascending));
                // The counter is raised before use, so the first department's item id is
                // "Prenotato in 2 ".
                var i = 1;
                foreach (var rep in reparti){
                    i++;
                    FiltraRepartiInAppuntamentiAction.Items.Add(new ChoiceActionItem(string.Format("Prenotato in {0} ", i), rep.Nome, rep.Oid));
                }
            }
            FiltraRepartiInAppuntamentiAction.SelectedIndex = 0;
        }
        void SchedulerEditor_ControlsCreated(object sender, EventArgs e) {
            FilterDataSource();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // The editor is a SchedulerListEditor only for scheduler views; for other editors the
            // cast yields null.
            SchedulerEditor = ((ListView)View).Editor as SchedulerListEditor;
            if (SchedulerEditor != null) {
                // If the scheduler control isn't created yet, the filter is applied from the
                // ControlsCreated event; if it exists, it is applied now.
                SchedulerEditor.ControlsCreated += new EventHandler(SchedulerEditor_ControlsCreated);
                gridListViewEditor = (ListView)this.Frame.View;
                if (SchedulerEditor.SchedulerControl != null) {
                    FilterDataSource();
                }
            }
            else {
                gridListViewEditor = (ListView)this.Frame.View;
                FilterDataSource();
            }
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
            if (SchedulerEditor != null) {
                // A new delegate for the same method and target removes the handler added on
                // activation.
                SchedulerEditor.ControlsCreated -= new EventHandler(SchedulerEditor_ControlsCreated);
            }
        }
        private void FiltraStatoAppuntamentoAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            FilterDataSource();
        }
        private void FiltraRepartiInAppuntamentiAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            FilterDataSource();
        }
        private void FilterDataSource() {
            // Without a scheduler editor there is no appointment storage to filter.
            if (SchedulerEditor == null){
                return;
            }
            string ext;
            if (FiltraStatoAppuntamentoAction.SelectedItem != null){
                ext = FiltraStatoAppuntamentoAction.SelectedItem.Data as string;
            }
            else{
                ext = string.Empty;
            }
            var val = FiltraRepartiInAppuntamentiAction.SelectedItem.Data;
            Reparto reparto;
            if (val != null){
                // The chosen department is reloaded from this view's object space by its key.
                reparto = ObjectSpace.GetObjectByKey<Reparto>(val);
            }
            else{
                reparto = null;
            }
            string res = null;
            // When ext is null ("Tutti"), ConcatenaCriteria returns null, so res stays null.
            // Example: "Archiviato" with department Cardiologia yields "([Stato] = 'Archiviato')
            // AND ([Reparto.Nome] = 'Cardiologia')".
            res = ConcatenaCriteria(res, ext);
            if ((reparto != null)){
                // The department is matched by name, not by key, so two departments sharing a name
                // both pass the filter. A quote inside the name is doubled so the criteria string
                // stays valid.
                res = ConcatenaCriteria(res, string.Format("[Reparto.Nome] = '{0}'", (reparto.Nome ?? string.Empty).Replace("'", "''")));
            }
            // Both "Tutti" items together leave res null.
            SchedulerEditor.SchedulerControl.Storage.Appointments.Filter = res;
        }
        /// <summary>
        /// A null first criteria returns the second unchanged; otherwise both are wrapped in
        /// brackets and joined with AND.
        /// </summary>
        private string ConcatenaCriteria(string initialCriteria, string secondCriteria){
            if (initialCriteria == null){
                return secondCriteria;
            }
            return string.Format("({0}) AND ({1})", initialCriteria, secondCriteria);
        }
        /// <summary>
        /// Same join as ConcatenaCriteria but on criteria objects: a null first operand returns the
        /// second, otherwise both become operands of an And group.
        /// </summary>
        private CriteriaOperator ConcatenaCriteria3(CriteriaOperator initialCriteria, CriteriaOperator SecondCriteria) {
            if (ReferenceEquals(initialCriteria, null))
                return SecondCriteria;
            GroupOperator result = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[] {
                                 initialCriteria
                });
            result.Operands.Add(SecondCriteria);
            return result;
        }
    }
}
