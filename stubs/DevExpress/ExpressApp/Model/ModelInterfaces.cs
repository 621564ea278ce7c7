// Stand-in for the application framework's model interfaces (IModel* of DevExpress.ExpressApp.Model
// and of the modules' model extensions). A stand-in: each interface declares only the members that
// the project's node classes, its controllers and the framework stand-in read through it.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.Model
{
    // application
    public interface IModelApplication : IModelNode
    {
        string Title { get; set; }
        IModelOptions Options { get; }
        IModelBOModel BOModel { get; }
        IModelViews Views { get; }
    }
    public interface IModelApplicationModelEditor : IModelNode { }
    public interface IModelApplicationCreatableItems : IModelNode { IModelCreatableItems CreatableItems { get; } }
    public interface IModelApplicationNavigationItems : IModelNode { IModelRootNavigationItems NavigationItems { get; } }
    public interface IModelOptions : IModelNode { }
    public interface IModelOptionsWin : IModelNode { UIType UIType { get; set; } }
    public interface IModelOptionsPrintingSettings : IModelNode { }
    public interface IModelOptionsTabbedMdiLayout : IModelNode { }
    public interface IModelOptionsSchedulerModule : IModelNode { }
    public interface IModelOptionsScheduler : IModelNode { }
    public interface IModelOptionsFileAttachments : IModelNode { }
    public interface IModelOptionsFileAttachment : IModelNode { }
    public interface IModelOptionsDashboards : IModelNode { }
    public interface IModelOptionsDashboard : IModelNode { }
    public interface IModelOptionsRibbon : IModelNode { }
    public interface IModelApplicationOptionsSkin : IModelNode { }
    public interface IModelOptionsEnableHtmlFormatting : IModelNode { }
    public interface IModelPrintingSettings : IModelNode { }
    public interface IModelLocalization : IModelNode { }
    public interface IModelLocalizationGroup : IModelNode { }
    public interface IModelLocalizationItemBase : IModelNode { }
    public interface IModelLocalizationItem : IModelLocalizationItemBase { }
    public interface IModelSchemaModules : IModelNode { }
    public interface IModelSchemaModule : IModelNode { }
    public interface IModelImageSources : IModelNode { }
    public interface IModelTemplates : IModelNode { }
    public interface IModelActionDesign : IModelNode { }
    public interface IModelRegisteredViewItems : IModelNode { }
    public interface IModelModelEditorSettings : IModelNode { }

    // business classes and members
    public interface IModelBOModel : IModelNode, IModelList<IModelClass>
    {
        IModelClass GetClass(Type type);
    }
    public interface IModelClass : IModelNode
    {
        string Name { get; }
        ITypeInfo TypeInfo { get; }
        IModelClass BaseClass { get; }
        string Caption { get; set; }
        string ImageName { get; set; }
        string DefaultProperty { get; set; }
        string KeyProperty { get; set; }
        Type EditorType { get; set; }
        string DefaultListViewImage { get; set; }
        string DefaultDetailViewImage { get; set; }
        bool DefaultListViewAllowEdit { get; set; }
        MasterDetailMode DefaultListViewMasterDetailMode { get; set; }
        bool IsCreatableItem { get; set; }
        IModelListView DefaultListView { get; set; }
        IModelListView DefaultLookupListView { get; set; }
        IModelDetailView DefaultDetailView { get; set; }
        IModelList<IModelMember> AllMembers { get; }
        IModelBOModelClassMembers OwnMembers { get; }
        IModelMember FindMember(string memberName);
        IModelMember FindOwnMember(string memberName);
    }
    public interface IModelClassDesignable : IModelNode { }
    public interface IModelClassInterfaces : IModelNode { }
    public interface IModelBOModelClassMembers : IModelNode, IModelList<IModelMember> { }
    public interface IModelToolTip : IModelNode { string ToolTip { get; set; } }
    public interface IModelToolTipOptions : IModelNode
    {
        string ToolTipTitle { get; set; }
        ToolTipIconType ToolTipIconType { get; set; }
    }
    public interface IModelCommonMemberViewItem : IModelNode
    {
        string Caption { get; set; }
        string DisplayFormat { get; set; }
        string EditMask { get; set; }
        EditMaskType EditMaskType { get; set; }
        bool IsPassword { get; set; }
        int RowCount { get; set; }
        bool AllowEdit { get; set; }
        string LookupProperty { get; set; }
        DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode { get; set; }
        string DataSourcePropertyIsNullCriteria { get; set; }
        string DataSourceCriteria { get; set; }
        string CaptionForTrue { get; set; }
        string CaptionForFalse { get; set; }
        string ImageForTrue { get; set; }
        string ImageForFalse { get; set; }
        ImageSizeMode ImageSizeMode { get; set; }
        string PredefinedValues { get; set; }
        LookupEditorMode LookupEditorMode { get; set; }
        bool ImmediatePostData { get; set; }
        IEnumerable<Type> PropertyEditorTypes { get; }
        Type PropertyEditorType { get; set; }
    }
    public interface IModelMember : IModelCommonMemberViewItem, IModelToolTip
    {
        string Name { get; set; }
        Type Type { get; set; }
        IMemberInfo MemberInfo { get; }
        int Size { get; set; }
        bool AllowNull { get; }
        bool? IsVisibleInListView { get; }
        bool? IsVisibleInDetailView { get; }
    }

    // views
    public interface IModelViews : IModelNode, IModelList<IModelView> { }
    public interface IModelView : IModelNode
    {
        string Id { get; set; }
        string Caption { get; set; }
        string ImageName { get; set; }
    }
    public interface IModelObjectView : IModelView
    {
        IModelClass ModelClass { get; set; }
        bool AllowEdit { get; set; }
        bool AllowNew { get; set; }
        bool AllowDelete { get; set; }
    }
    public interface IModelCompositeView : IModelView
    {
        IModelViewItems Items { get; }
    }
    public interface IModelListView : IModelObjectView
    {
        IModelColumns Columns { get; }
        string Criteria { get; set; }
        string Filter { get; set; }
        IModelDetailView DetailView { get; set; }
    }
    public interface IModelDetailView : IModelObjectView, IModelCompositeView { }
    public interface IModelDashboardView : IModelCompositeView { }
    public interface IModelViewItems : IModelNode, IModelList<IModelViewItem> { }
    public interface IModelViewItem : IModelNode
    {
        string Id { get; set; }
        string Caption { get; set; }
    }
    public interface IModelMemberViewItem : IModelCommonMemberViewItem, IModelToolTip
    {
        string PropertyName { get; set; }
        IModelMember ModelMember { get; }
    }
    public interface IModelPropertyEditor : IModelViewItem, IModelMemberViewItem { new string Caption { get; set; } }
    public interface IModelColumns : IModelNode, IModelList<IModelColumn> { }
    public interface IModelColumn : IModelMemberViewItem
    {
        int Width { get; set; }
        int SortIndex { get; set; }
        ColumnSortOrder SortOrder { get; set; }
    }
    public interface IModelColumnSummary : IModelNode { }
    public interface IModelSorting : IModelNode, IModelList<IModelSortProperty> { }
    public interface IModelSortProperty : IModelNode { }
    public interface IModelViewLayout : IModelNode, IModelList<IModelViewLayoutElement> { }
    public interface IModelViewLayoutElement : IModelNode { string Id { get; set; } }
    public interface IModelLayoutElement : IModelNode { string Id { get; set; } }
    public interface IModelLayoutGroup : IModelViewLayoutElement, IModelList<IModelViewLayoutElement> { }
    public interface IModelLayoutItem : IModelViewLayoutElement { }
    public interface IModelLayoutViewItem : IModelLayoutItem { }
    public interface IModelTabbedGroup : IModelViewLayoutElement, IModelList<IModelLayoutGroup> { }
    public interface IModelLayoutElementWithCaption : IModelNode { }
    public interface IModelLayoutElementWithCaptionOptions : IModelNode { }
    public interface IModelLabel : IModelLayoutItem { }
    public interface IModelSeparator : IModelLayoutItem { }
    public interface IModelSplitter : IModelLayoutItem { }
    public interface IModelLayoutManagerOptions : IModelNode { }
    public interface IModelStaticImage : IModelViewItem { }
    public interface IModelStaticText : IModelViewItem { }
    public interface IModelControlDetailItem : IModelViewItem { }
    public partial interface IModelDashboardViewItem : IModelViewItem { }
    public interface IModelBandsLayout : IModelNode { }
    public interface IModelBand : IModelNode { }
    public interface IModelBandedColumn : IModelNode { }
    public interface IModelBandedLayoutItem : IModelNode { }
    public interface IModelSplitLayout : IModelNode { }
    public interface IModelListViewSplitLayout : IModelSplitLayout { }
    public interface ISupportControlAlignment : IModelNode { }

    // actions and controllers
    public interface IModelAction : IModelNode
    {
        string Id { get; set; }
        string ImageName { get; set; }
    }
    public interface IModelReason : IModelNode { string Id { get; set; } }
    public interface IModelDisableReasons : IModelNode, IModelList<IModelReason> { }
    public interface IModelController : IModelNode { }
    public interface IModelControllerActions : IModelNode, IModelList<IModelActionLink> { }
    public interface IModelViewController : IModelController { }
    public interface IModelWindowController : IModelController { }
    public interface IModelBaseChoiceActionItem : IModelNode
    {
        string Id { get; set; }
        string Caption { get; set; }
        string ImageName { get; set; }
    }
    public interface IModelChoiceActionItem : IModelBaseChoiceActionItem { }
    public interface IModelChoiceActionItems : IModelNode, IModelList<IModelChoiceActionItem> { }
    public interface IModelVariants : IModelNode, IModelList<IModelVariant> { }
    public interface IModelVariant : IModelNode { string Id { get; set; } }
    public interface IModelViewVariants : IModelNode { }
}

namespace DevExpress.ExpressApp.SystemModule
{
    using DevExpress.ExpressApp.Model;

    public interface IModelRootNavigationItems : IModelNode
    {
        IModelNavigationItems Items { get; }
        IModelNavigationItem StartupNavigationItem { get; set; }
    }
    public interface IModelNavigationItems : IModelNode, IModelList<IModelNavigationItem> { }
    public interface IModelNavigationItem : IModelBaseChoiceActionItem
    {
        IModelNavigationItems Items { get; }
        IModelView View { get; set; }
        bool Visible { get; set; }
    }
    public interface IModelCreatableItems : IModelNode, IModelList<IModelCreatableItem> { }
    public interface IModelCreatableItem : IModelBaseChoiceActionItem { IModelClass ModelClass { get; set; } }
    public interface IModelActionContainer : IModelNode, IModelList<IModelActionLink> { string Id { get; set; } }
    public interface IModelActionLink : IModelNode { }
    public interface IModelHiddenActions : IModelNode, IModelList<IModelActionLink> { }
    public interface IModelViewHiddenActions : IModelNode { }
    public interface IModelListViewFilters : IModelNode, IModelList<IModelListViewFilterItem> { }
    public interface IModelListViewFilterItem : IModelBaseChoiceActionItem { }
}

namespace DevExpress.ExpressApp.CloneObject
{
    public interface IModelClassCloneable : DevExpress.ExpressApp.Model.IModelNode { bool IsCloneable { get; set; } }
}
