namespace XPVisiteMediche.Module {
    partial class FilterCriteriaController {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction FilteringCriterionAction;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.FilteringCriterionAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // FilteringCriterionAction
            // 
            this.FilteringCriterionAction.Caption = "Filtering Criterion";
            this.FilteringCriterionAction.Category = "Filters";
            this.FilteringCriterionAction.ConfirmationMessage = null;
            this.FilteringCriterionAction.Id = "FilteringCriterionAction";
            this.FilteringCriterionAction.ImageName = null;
            this.FilteringCriterionAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.FilteringCriterionAction.Shortcut = null;
            this.FilteringCriterionAction.Tag = null;
            this.FilteringCriterionAction.TargetObjectsCriteria = null;
            this.FilteringCriterionAction.TargetObjectType = typeof(IFilteringCriterion);
            this.FilteringCriterionAction.TargetViewId = null;
            this.FilteringCriterionAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.FilteringCriterionAction.ToolTip = "Filtering Criterion";
            this.FilteringCriterionAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.FilteringCriterionAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.FilteringCriterionAction_Execute);
            // 
            // FilterCriteriaController
            // 
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.Activated += new System.EventHandler(this.FilterCriteriaController_Activated);
        }
    }
}
