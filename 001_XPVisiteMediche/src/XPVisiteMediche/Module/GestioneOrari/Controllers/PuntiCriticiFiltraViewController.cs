/*
 * Builds two filter drop-downs for the list view of PuntiCriticiDettaglioAzienda: one lists
 * GruppiPuntiCritici, the other lists Lavoratore records. OnActivated fills both from the view's
 * XPO session, and OnViewControlsCreated then selects the first entry of each. Each Execute
 * handler turns the chosen Oid into a criterion stored under its own key in the collection source.
 * Because the keys differ, the group and worker filters apply together, and each can be cleared on
 * its own.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System;

namespace XPVisiteMediche.Module.GestioneOrari.Controllers {
    public partial class PuntiCriticiFiltraViewController : ViewControllerListView {
        protected override void OnActivated() {
            base.OnActivated();
            
            // Clearing first stops repeated activations from adding duplicate entries.
            singleChoiceAction1.Items.Clear();
            userChoiceAction.Items.Clear();
            Session mainSession = ((XPObjectSpace)this.ObjectSpace).Session;
            using (var gruppi = new XPCollection<GruppiPuntiCritici>(mainSession)) {
                // This entry carries null data, which the Execute handler treats as removing the
                // filter, and OnViewControlsCreated selects it as index 0.
                singleChoiceAction1.Items.Add(new ChoiceActionItem("Mostra tutti", null));
                foreach (var gruppo in gruppi) 
                    singleChoiceAction1.Items.Add(new ChoiceActionItem(gruppo.Descrizione, gruppo.Oid));
            }
            using (var impiegati = new XPCollection<Lavoratore>(mainSession)) {
                userChoiceAction.Items.Add(new ChoiceActionItem("Mostra tutti", null));
                // An empty Guid means no company is set, so every worker is listed. Criteria and
                // sorting are set before the foreach enumerates the collection.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    impiegati.Criteria = CriteriaOperator.Parse("CodiceAzienda.Oid=?", MyGlobalValues.CodiceAzienda.Value);
                impiegati.Sorting = new SortingCollection(new SortProperty[] { new SortProperty("Caption", DevExpress.Xpo.DB.SortingDirection.Ascending) });
                // Placed after "Mostra tutti" and before the sorted workers, this entry filters by
                // the current user's id.
                userChoiceAction.Items.Add(new ChoiceActionItem("Cartellino corrente", SecuritySystem.CurrentUserId));
                foreach (var impiegato in impiegati)
                    userChoiceAction.Items.Add(new ChoiceActionItem(impiegato.Caption, impiegato.Oid));
            }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            singleChoiceAction1.SelectedItem = singleChoiceAction1.Items[0];
            userChoiceAction.SelectedItem = userChoiceAction.Items[0];
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
        private void singleChoiceAction1_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e) {
            if (singleChoiceAction1.SelectedItem == null) {
                return;
            }
            // Null data comes from "Mostra tutti". Removing the "Filtro1" entry clears only the
            // group filter.
            if (singleChoiceAction1.SelectedItem.Data == null) {
                View.CollectionSource.Criteria["Filtro1"] = null;
                View.Refresh();
                return;
            }
            // Matches rows whose GruppiPuntiCritici collection contains an item with the chosen
            // Oid.
            CriteriaOperator manager = CriteriaOperator.Parse("GruppiPuntiCritici[Oid=?]",
            singleChoiceAction1.SelectedItem.Data);
            View.CollectionSource.Criteria["Filtro1"] = manager;
            View.Refresh();
        }
        private void userChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            if (userChoiceAction.SelectedItem == null) {
                return;
            }
            if (userChoiceAction.SelectedItem.Data == null) {
                View.CollectionSource.Criteria["Filtro2"] = null;
                View.Refresh();
                return;
            }
            // Same pattern, using the "Filtro2" key and the SoggettiIncaricati collection.
            CriteriaOperator manager = CriteriaOperator.Parse("SoggettiIncaricati[Oid=?]",
            userChoiceAction.SelectedItem.Data);
            View.CollectionSource.Criteria["Filtro2"] = manager;
            View.Refresh();
        }
    }
}
