/*
 * Lets the user apply a stored filtering criterion to a list view. On activation the action's
 * choices are rebuilt from FilteringCriterion objects whose ObjectType matches the view's type,
 * after a "None" entry whose data is null. Executing the action turns the chosen item's criterion
 * string into a criteria operator and puts it on the list's collection source.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using Common.BusinessObjects.Filters;
using CommonBusinessObjects.Filters;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Module {
    public partial class FilterCriteriaController : ViewController {
        public FilterCriteriaController() {
            InitializeComponent();
            // Registering the designer container's actions lets the framework show
            // FilteringCriterionAction.
            RegisterActions(components);
        }

        private void FilterCriteriaController_Activated(object sender, EventArgs e) {
            // Clearing first stops choices from piling up when the controller is activated again.
            FilteringCriterionAction.Items.Clear();
            FilteringCriterionAction.Items.Add(new ChoiceActionItem("None", null));
            using (var criteria = ((ListView)View).ObjectSpace.GetObjects<FilteringCriterion>(null).GetEnumerator()) {
                while (criteria.MoveNext()) {
                    if (View.ObjectTypeInfo.Type == criteria.Current.ObjectType) {
                        FilteringCriterionAction.Items.Add(new ChoiceActionItem(criteria.Current.Description, criteria.Current.Criterion));
                    }
                }

                //si setta al none
                FilteringCriterionAction.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writing to the same "MyState" key replaces the previous choice instead of adding a
        /// second filter.
        /// </summary>
        private void FilteringCriterionAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            ((View as ListView).CollectionSource).Criteria["MyState"] = CriteriaEditorHelper.GetCriteriaOperator(e.SelectedChoiceActionItem.Data as string,
                View.ObjectTypeInfo.Type, ((View as ListView).ObjectSpace));
        }
    }
}
