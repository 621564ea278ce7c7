/*
 * Adds a five-choice filter action to detail views of TipoCorso, and each choice sets or clears
 * one named criterion on a list property editor found in that view. OnActivated rebuilds the
 * choice items, and OnViewControlsCreated looks up the editor and selects the first item. The
 * Execute handler then builds a criterion from the current TipoCorso's ValevoleAVita and Oid and
 * stores it under a fixed key on the editor's collection source. The editor field links the lookup
 * to the handler: if the lookup finds nothing suitable, the field stays null and every choice
 * leaves the filter unchanged.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;

namespace XPVisiteMediche.Module {
    public class TipoCorsoFilterViewController : DevExpress.ExpressApp.ViewController {
        /// <summary>
        /// This is a scratch variable that is reused for each item added, so after OnActivated it
        /// refers only to the fifth item.
        /// </summary>
        private DevExpress.ExpressApp.Actions.ChoiceActionItem setPriorityItem;
        /// <summary>
        /// Found with an "as" cast, so this is null when the item is missing or is not a
        /// ListPropertyEditor.
        /// </summary>
        private DevExpress.ExpressApp.Editors.ListPropertyEditor editor;
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction FiltraCorsiAction;
        public TipoCorsoFilterViewController() {
            // This must run before RegisterActions, because it creates both the components
            // container and the action registered from it.
            this.InitializeComponent();
            RegisterActions(this.components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Clearing first keeps the list at five items when the controller is activated again;
            // otherwise each activation would append another five.
            FiltraCorsiAction.Items.Clear();
            setPriorityItem = new DevExpress.ExpressApp.Actions.ChoiceActionItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2462), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39264), null);
            FiltraCorsiAction.Items.Add(setPriorityItem);
            setPriorityItem = new DevExpress.ExpressApp.Actions.ChoiceActionItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2528), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39278), null);
            FiltraCorsiAction.Items.Add(setPriorityItem);
            setPriorityItem = new DevExpress.ExpressApp.Actions.ChoiceActionItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2582), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39316), null);
            FiltraCorsiAction.Items.Add(setPriorityItem);
            setPriorityItem = new DevExpress.ExpressApp.Actions.ChoiceActionItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2636), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39388), null);
            FiltraCorsiAction.Items.Add(setPriorityItem);
            setPriorityItem = new DevExpress.ExpressApp.Actions.ChoiceActionItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(29448), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39464), null);
            FiltraCorsiAction.Items.Add(setPriorityItem);
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // The direct cast to DetailView depends on TargetViewType being limited to detail
            // views in InitializeComponent.
            editor = ((DevExpress.ExpressApp.DetailView)this.Frame.View).FindItem(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39200)) as DevExpress.ExpressApp.Editors.ListPropertyEditor;
            this.FiltraCorsiAction.SelectedIndex = 0;
        }
        private void FiltraCorsiAction_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e) {
            // Each branch below uses only one of these locals.
            DevExpress.Data.Filtering.CriteriaOperator criteria = default(DevExpress.Data.Filtering.CriteriaOperator), criteria2 = default(DevExpress.Data.Filtering.CriteriaOperator), criteria3 = default(DevExpress.Data.Filtering.CriteriaOperator), criteria4 = default(DevExpress.Data.Filtering.CriteriaOperator), criteria5 = default(DevExpress.Data.Filtering.CriteriaOperator);
            // Items are matched by the same Id keys used in OnActivated, and an Id that matches
            // none of them leaves the criteria as they were.
            if (e.SelectedChoiceActionItem.Id == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2462)) {
                criteria = null;
                if (this.editor != null) {
                    // Writing under one fixed key replaces only this controller's entry among the
                    // collection source's named criteria, and assigning null removes the filter.
                    this.editor.ListView.CollectionSource.Criteria[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22070)] = criteria;
                }
            } else if (e.SelectedChoiceActionItem.Id == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2528)) {
                // The three values fill the parsed string's placeholders by position:
                // ValevoleAVita first, then Oid twice. The cast relies on the controller targeting
                // TipoCorso.
                criteria2 = CriteriaOperator.Parse(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39510), new object[] { ((TipoCorso)this.View.CurrentObject).ValevoleAVita, ((TipoCorso)this.View.CurrentObject).Oid, ((TipoCorso)this.View.CurrentObject).Oid });
                if (this.editor != null) {
                    this.editor.ListView.CollectionSource.Criteria[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22070)] = criteria2;
                }
            } else if (e.SelectedChoiceActionItem.Id == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2582)) {
                criteria3 = CriteriaOperator.Parse(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39966), new object[] { ((TipoCorso)this.View.CurrentObject).ValevoleAVita, ((TipoCorso)this.View.CurrentObject).Oid, ((TipoCorso)this.View.CurrentObject).Oid });
                if (this.editor != null) {
                    this.editor.ListView.CollectionSource.Criteria[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22070)] = criteria3;
                }
            } else if (e.SelectedChoiceActionItem.Id == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2636)) {
                criteria4 = CriteriaOperator.Parse(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(40444), new object[] { ((TipoCorso)this.View.CurrentObject).ValevoleAVita, ((TipoCorso)this.View.CurrentObject).Oid, ((TipoCorso)this.View.CurrentObject).Oid });
                if (this.editor != null) {
                    this.editor.ListView.CollectionSource.Criteria[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22070)] = criteria4;
                }
            } else if (e.SelectedChoiceActionItem.Id == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(29448)) {
                criteria5 = CriteriaOperator.Parse(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(40922), new object[] { ((TipoCorso)this.View.CurrentObject).ValevoleAVita, ((TipoCorso)this.View.CurrentObject).Oid, ((TipoCorso)this.View.CurrentObject).Oid });
                if (this.editor != null) {
                    this.editor.ListView.CollectionSource.Criteria[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22070)] = criteria5;
                }
            }
        }
        /// <summary>
        /// Disposing the container also disposes the action that was created in it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the Execute handler and limits the controller to TipoCorso detail views, which the
        /// DetailView cast and the TipoCorso casts above rely on.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.FiltraCorsiAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            FiltraCorsiAction.Caption = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41366);
            FiltraCorsiAction.Category = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(26002);
            FiltraCorsiAction.ConfirmationMessage = null;
            FiltraCorsiAction.Id = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(41394);
            FiltraCorsiAction.ImageName = null;
            FiltraCorsiAction.Shortcut = null;
            FiltraCorsiAction.Tag = null;
            FiltraCorsiAction.TargetObjectsCriteria = null;
            FiltraCorsiAction.TargetViewId = null;
            FiltraCorsiAction.ToolTip = null;
            FiltraCorsiAction.TypeOfView = null;
            FiltraCorsiAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.FiltraCorsiAction_Execute);
            this.TargetObjectType = typeof(TipoCorso);
            this.TargetViewType = ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }
    }
}
