using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module {
    public partial class DocumentiFilterResourcesByOwnersController : ViewController {
        public DocumentiFilterResourcesByOwnersController() {
            InitializeComponent();
            // Applies only to list views of objects implementing IGestioneAccesso.
            TargetObjectType = typeof(IGestioneAccesso);
            TargetViewType = ViewType.ListView;
        }
        protected override void OnActivated() {
            base.OnActivated();
            // A null current user makes the check true and is treated like an administrator, so no
            // owner filter is added.
            if (!(((Lavoratore)SecuritySystem.CurrentUser)?.IsAdministrator() ?? true))
            {
                // Only a level above zero also adds the protocol secrecy condition; zero or below
                // filters by ownership or sharing alone.
                if (MyGlobalValues.LivelloSecretazione.Value > 0)
                {
                    ((ListView)View).CollectionSource.Criteria[CriteriaController.OwnerCriteriaName] = DevExpress.Data.Filtering.CriteriaOperator.Parse("Protocollo.Segretezza>=? and Owner=?|Estensione=?", (object)MyGlobalValues.LivelloSecretazione.Value, SecuritySystem.CurrentUserId);
                }
                else
                {
                    ((ListView)View).CollectionSource.Criteria[CriteriaController.OwnerCriteriaName] = DevExpress.Data.Filtering.CriteriaOperator.Parse("Owner=?|Estensione=?", SecuritySystem.CurrentUserId);
                }
            }
        }
    }
}
