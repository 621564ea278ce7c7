/*
 * Restricts list views of access-managed objects to records the current non-administrator user
 * owns, optionally also capping them by secrecy level, by setting a named criterion on the list's
 * collection source when the view activates.
 */
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module {
    public partial class DocumentiFilterResourcesByOwnersController : ViewController {
        public DocumentiFilterResourcesByOwnersController() {
            InitializeComponent();
            TargetObjectType = typeof(IGestioneAccesso);
            // Only list views are targeted, so the ListView casts in OnActivated hold.
            TargetViewType = ViewType.ListView;
        }
        protected override void OnActivated() {
            base.OnActivated();
            // With no current user, `?? true` counts as administrator, so no filter is set.
            if (!(((Lavoratore)SecuritySystem.CurrentUser)?.IsAdministrator() ?? true))
            {
                // Only a level above zero also hides the documents secreted above the user's level;
                // zero or below filters by ownership alone.
                if (MyGlobalValues.LivelloSecretazione.Value > 0)
                {
                    ((ListView)View).CollectionSource.Criteria[CriteriaController.OwnerCriteriaName] = DevExpress.Data.Filtering.CriteriaOperator.Parse("(LivelloSecretazione Is Null Or LivelloSecretazione.Livello<=?) And Owners[Oid=?]", (object)MyGlobalValues.LivelloSecretazione.Value, SecuritySystem.CurrentUserId);
                }
                else
                {
                    ((ListView)View).CollectionSource.Criteria[CriteriaController.OwnerCriteriaName] = DevExpress.Data.Filtering.CriteriaOperator.Parse("Owners[Oid=?]", SecuritySystem.CurrentUserId);
                }
            }
        }
    }
}
