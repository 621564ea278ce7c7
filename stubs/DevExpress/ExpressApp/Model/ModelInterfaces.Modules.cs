// Stand-in for the model interfaces that the framework's modules add (system module, Win layout,
// validation, conditional appearance, file attachments, chart, pivot, scheduler, KPI, security).
// A stand-in: only the members the project's node classes read through them.
using System;
using System.Drawing;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Model
{
    public interface IModelActionContainerViewItem : IModelViewItem { }
}

namespace DevExpress.ExpressApp.SystemModule
{
    public interface IModelListViewShowFindPanel : IModelNode { }
    public interface IModelListViewShowAutoFilterRow : IModelNode { }
    public interface IModelListViewNewItemRow : IModelNode { }
    public interface IModelListViewFilter : IModelNode { }
    public interface IModelListViewPreviewColumn : IModelNode { }
    public interface IModelClassShowFindPanel : IModelNode { }
    public interface IModelClassShowAutoFilterRow : IModelNode { }
    public interface IModelClassNewItemRow : IModelNode { }
    public interface IModelClassNavigation : IModelNode
    {
        bool IsNavigationItem { get; set; }
        string NavigationGroupName { get; set; }
    }
    public interface IModelClassReportsVisibility : IModelNode { }
    public interface IModelPropertyEditorLinkView : IModelNode { }
    public interface IModelNavigationItemsForReports : IModelNode { }
    public interface IModelNavigationItemsVariantSettings : IModelNode { }
    public interface IModelRootGroupsStyle : IModelNode { }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public interface IModelWinLayoutGroup : IModelNode { }
    public interface IModelWinLayoutItem : IModelNode { }
    public interface IModelWinLayoutManagerOptions : IModelNode { }
    public interface IModelWinLayoutManagerDetailViewOptions : IModelNode { }
    public interface IModelColumnWin : IModelNode { }
    public interface IModelBandedColumnWin : IModelNode { }
}

namespace DevExpress.ExpressApp.TreeListEditors.Win
{
    public interface IModelColumnTreeListWin : IModelNode { }
}

namespace DevExpress.ExpressApp.Validation
{
    public interface IModelApplicationValidation : IModelNode { IModelValidation Validation { get; } }
    public interface IModelValidation : IModelNode
    {
        IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates { get; }
    }
    public interface IModelValidationRules : IModelNode, IModelList<IModelRuleBase> { }
    public interface IModelValidationContexts : IModelNode, IModelList<IModelValidationContext> { }
    public interface IModelValidationContext : IModelNode { string Id { get; set; } }
    public interface IModelValidationDefaultErrorMessageTemplates : IModelNode { }
    public interface IModelActionValidationContexts : IModelNode { }
    public interface IModelLayoutManagerOptionsValidation : IModelNode { }
    public interface IModelRuleBase : IModelNode, IRuleBaseProperties { }
    public interface IModelRuleRequiredField : IModelRuleBase { }
    public interface IModelRuleFromBoolProperty : IModelRuleBase { }
    public interface IModelRuleRange : IModelRuleBase { }
    public interface IModelRuleCriteria : IModelRuleBase { }
    public interface IModelRuleObjectExists : IModelRuleBase { }
    public interface IModelRuleUniqueValue : IModelRuleBase { }
    public interface IModelRuleIsReferenced : IModelRuleBase { }
    public interface IModelRuleCombinationOfPropertiesIsUnique : IModelRuleBase { }
    public interface IModelRuleStringComparison : IModelRuleBase { }
    public interface IModelRuleRegularExpression : IModelRuleBase { }
    public interface IModelRuleValueComparison : IModelRuleBase { }
}

namespace DevExpress.Persistent.Validation
{
    public interface IRuleBaseProperties { string Id { get; set; } }
    public interface IRuleCollectionPropertyProperties : IRuleBaseProperties { }
    public interface IRulePropertyValueProperties : IRuleBaseProperties { }
    public interface IRuleSupportsCollectionAggregatesProperties : IRuleBaseProperties { }
    public interface IRuleSearchObjectProperties : IRuleBaseProperties { }
    public interface IRuleCriteriaProperties : IRuleBaseProperties { }
    public interface IRuleObjectExistsProperties : IRuleSearchObjectProperties { }
    public interface IRuleRangeProperties : IRulePropertyValueProperties { }
    public interface IRuleStringComparisonProperties : IRulePropertyValueProperties { }
    public interface IRuleRegularExpressionProperties : IRulePropertyValueProperties { }
    public interface IRuleValueComparisonProperties : IRulePropertyValueProperties { }
}

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public interface IAppearanceRuleProperties
    {
        string TargetItems { get; }
        string Criteria { get; }
        string Method { get; }
        int Priority { get; }
        FontStyle? FontStyle { get; }
        Color? FontColor { get; }
        Color? BackColor { get; }
        ViewItemVisibility? Visibility { get; }
        bool? Enabled { get; }
    }
    public interface IModelConditionalAppearance : IModelNode { IModelAppearanceRules AppearanceRules { get; } }
    public interface IModelAppearanceRules : IModelNode, IModelList<IModelAppearanceRule> { }
    public interface IModelAppearanceRule : IModelNode { }
}

namespace DevExpress.ExpressApp.FileAttachments.Win
{
    public interface IModelCommonFileTypeFilters : IModelNode { }
    public interface IModelFileTypeFilters : IModelNode, IModelList<IModelFileTypeFilter> { }
    public interface IModelFileTypeFilter : IModelNode { }
}

namespace DevExpress.ExpressApp.Chart
{
    public interface IModelChartListView : IModelNode { }
    public interface IModelChartSettings : IModelNode { }
}

namespace DevExpress.ExpressApp.PivotGrid
{
    public interface IModelPivotListView : IModelNode { }
    public interface IModelPivotSettings : IModelNode { }
}

namespace DevExpress.ExpressApp.PivotChart
{
    public interface IModelPivotChartNavigation : IModelNode { }
    public interface IModelMemberPivotChartVisibility : IModelNode { }
}

namespace DevExpress.ExpressApp.Scheduler
{
    public interface IModelListViewScheduler : IModelNode { }
}

namespace DevExpress.ExpressApp.Kpi
{
    public interface IModelKpiDashboardViewItem : IModelViewItem { }
}

namespace DevExpress.ExpressApp.Security
{
    public interface IModelNavigationItemPath : IModelNode { }
}

namespace DevExpress.ExpressApp.DC
{
    /// <summary>A member of a business class, as the model sees it.</summary>
    public partial interface IMemberInfo
    {
        Type MemberType { get; }
        bool IsReadOnly { get; }
        T FindAttribute<T>() where T : Attribute;
    }
}
