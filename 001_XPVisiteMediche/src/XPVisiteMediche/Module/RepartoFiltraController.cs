using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module {
    public partial class RepartoFiltraController : ViewController {
		public RepartoFiltraController() {
			InitializeComponent();
			RegisterActions(components);
			// Target required Views (via the TargetXXX properties) and create their Actions.
		}
		/// <summary>
		/// Items are cleared on each activation so reactivating the view never duplicates entries.
		/// </summary>
		protected override void OnActivated() {
			base.OnActivated();
			// Perform various tasks depending on the target View.
			ScegliRepartoAction.Items.Clear();

			// caricamento combo reparti possibili per il server operatore
			
			DevExpress.ExpressApp.IObjectSpace os = Application.CreateObjectSpace();
			try
			{
				// TUTTI must stay first with null data. OnViewControlsCreated selects Items[0],
				// and Execute treats null as "no filter".
				ScegliRepartoAction.Items.Add(new ChoiceActionItem("TUTTI", null));  // aggiungo voce tutti nella combo
				
				// grouping ad Azienda
				using (XPCollection<Reparto> RetRep = new XPCollection<Reparto>(((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session))
				{
					// An empty group value adds no criteria, so every Reparto is listed.
					if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
						RetRep.Criteria = CriteriaOperator.Parse("CodiceGruppo = ?", MyGlobalValues.GruppoAzienda.Value);

					RetRep.Sorting = new SortingCollection(new SortProperty("Nome", DevExpress.Xpo.DB.SortingDirection.Ascending));
					foreach (Reparto rp in RetRep)  // aggiungo alla combo
						ScegliRepartoAction.Items.Add(new ChoiceActionItem(rp.Nome, rp.Oid));
				}

			} finally {
				// The items hold only the Nome and Oid values, not Reparto objects, so disposing
				// this object space leaves the combo usable.
				os.Dispose();
			}
		}
		protected override void OnViewControlsCreated() {
			base.OnViewControlsCreated();
			// Access and customize the target View control.
			this.ScegliRepartoAction.SelectedItem = this.ScegliRepartoAction.Items[0];
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void ScegliRepartoAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			// Null data marks the TUTTI entry. Clearing only the "RepartoFiltra" key leaves the
			// list's other criteria in place.
			if (e.SelectedChoiceActionItem.Data == null)
			{
				// reset filtro
				(this.View as ListView).CollectionSource.Criteria["RepartoFiltra"] =	null;
				return;
			}
			(this.View as ListView).CollectionSource.Criteria["RepartoFiltra"] = new BinaryOperator("Reparto.Oid", e.SelectedChoiceActionItem.Data);
		}
	}
}
