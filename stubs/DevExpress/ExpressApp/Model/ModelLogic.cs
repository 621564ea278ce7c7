// Stand-in for the application framework's model domain logics: the static Get_/Set_ helpers that
// the project's model node classes call for computed defaults. A stand-in: class and member defaults
// come from the business classes' attributes ([XafDisplayName], [ImageName], [DefaultProperty],
// [DefaultClassOptions], [NavigationItem], [DefaultListViewOptions], [VisibleIn...], [Size], ...),
// views and navigation from the model tree; a setting with nothing to compute it from has no value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates.ActionContainers;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Model.Core
{
    /// <summary>A computed list of model nodes.</summary>
    public class ModelList<T> : List<T>, IModelList<T>
    {
        public ModelList(IEnumerable<T> items) : base(items) { }
    }

    static class ModelHelper
    {
        public static IModelApplication Application(IModelNode node) { return ((ModelNode)node).Root as IModelApplication; }
        public static T ClassAttribute<T>(IModelClass modelClass) where T : Attribute
        {
            Type type = modelClass?.TypeInfo?.Type;
            return type == null ? null : (T)Attribute.GetCustomAttribute(type, typeof(T), true);
        }
        public static T MemberAttribute<T>(IModelMember member) where T : Attribute { return member?.MemberInfo?.FindAttribute<T>(); }
        public static T Ancestor<T>(IModelNode node) where T : class
        {
            for (IModelNode parent = node?.Parent; parent != null; parent = parent.Parent)
                if (parent is T) return (T)parent;
            return null;
        }
        public static IModelList<IModelView> Views(IModelNode node) { return new ModelList<IModelView>(Application(node)?.Views ?? Enumerable.Empty<IModelView>()); }
    }
}

namespace DevExpress.ExpressApp.Model.DomainLogics
{
    public static class ModelDashboardViewLogic
    {
        public static string Get_Caption(IModelView view) { return view.Id; }
        public static string Get_ImageName(IModelView view) { return null; }
    }
    public static class ModelViewDomainLogic { public static IModelObjectView Get_AsObjectView(IModelView view) { return view as IModelObjectView; } }
    public static class ModelDashboardViewItemLogic { public static IModelList<IModelView> Get_Views(IModelNode item) { return ModelHelper.Views(item); } }
    public static class ModelBOModelLogic
    {
        public static IModelClass GetClass(IModelBOModel boModel, Type type) { return type == null ? null : boModel.GetNode(type.FullName) as IModelClass; }
    }

    public static class ModelClassLogic
    {
        public static IModelList<IModelMember> Get_AllMembers(IModelClass modelClass)
        {
            var members = modelClass.OwnMembers.ToList();
            if (modelClass.BaseClass != null)
                members.AddRange(modelClass.BaseClass.AllMembers.Where(m => members.All(o => o.Name != m.Name)));
            return new ModelList<IModelMember>(members);
        }
        public static IModelClass Get_BaseClass(IModelClass modelClass)
        {
            var boModel = ModelHelper.Application(modelClass)?.BOModel;
            for (Type type = modelClass.TypeInfo?.Type.BaseType; type != null && boModel != null; type = type.BaseType)
            {
                IModelClass baseClass = boModel.GetClass(type);
                if (baseClass != null) return baseClass;
            }
            return null;
        }
        public static string Get_ShortName(IModelClass modelClass) { return modelClass.TypeInfo?.Name; }
        public static string Get_DefaultProperty(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<DefaultPropertyAttribute>(modelClass)?.Name ?? modelClass.BaseClass?.DefaultProperty;
        }
        public static string Get_FriendlyKeyProperty(IModelClass modelClass) { return null; }
        public static string Get_ObjectCaptionFormat(IModelClass modelClass)
        {
            return modelClass.DefaultProperty == null ? null : "{0:" + modelClass.DefaultProperty + "}";
        }
        public static string Get_ImageName(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<ImageNameAttribute>(modelClass)?.ImageName ?? modelClass.BaseClass?.ImageName;
        }
        public static string Get_DefaultListViewImage(IModelClass modelClass) { return modelClass.ImageName; }
        public static string Get_DefaultDetailViewImage(IModelClass modelClass) { return modelClass.ImageName; }
        public static bool Get_DefaultListViewAllowEdit(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<DefaultListViewOptionsAttribute>(modelClass)?.AllowEdit ?? false;
        }
        public static MasterDetailMode Get_DefaultListViewMasterDetailMode(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<DefaultListViewOptionsAttribute>(modelClass)?.MasterDetailMode ?? MasterDetailMode.ListViewOnly;
        }
        public static bool Get_IsCreatableItem(IModelClass modelClass) { return ModelHelper.ClassAttribute<DefaultClassOptionsAttribute>(modelClass) != null; }
        public static IModelMember FindMember(IModelClass modelClass, string memberName) { return modelClass.FindOwnMember(memberName) ?? modelClass.BaseClass?.FindMember(memberName); }
        public static IModelMember FindOwnMember(IModelClass modelClass, string memberName) { return modelClass.OwnMembers.GetNode(memberName) as IModelMember; }
    }

    public static class ModelClassNavigationItemDomainLogic
    {
        public static bool Get_IsNavigationItem(IModelClass modelClass)
        {
            var navigationItem = ModelHelper.ClassAttribute<NavigationItemAttribute>(modelClass);
            return navigationItem != null ? navigationItem.IsNavigationItem : ModelHelper.ClassAttribute<DefaultClassOptionsAttribute>(modelClass) != null;
        }
        public static string Get_NavigationGroupName(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<NavigationItemAttribute>(modelClass)?.GroupName ?? "Default";
        }
    }

    public static class DefaultListViewNewItemRowPositionDomainLogic
    {
        public static NewItemRowPosition Get_DefaultListViewNewItemRowPosition(IModelClass modelClass)
        {
            return ModelHelper.ClassAttribute<DefaultListViewOptionsAttribute>(modelClass)?.NewItemRowPosition ?? NewItemRowPosition.None;
        }
    }
    public static class DefaultListViewShowFindPanelDomainLogic { public static bool Get_DefaultListViewShowFindPanel(IModelClass modelClass) { return false; } }
    public static class ModelClassShowAutoFilterRowDomainLogic { public static bool Get_DefaultListViewShowAutoFilterRow(IModelClass modelClass) { return false; } }
    public static class ModelClassReportsVisibilityLogic { public static bool Get_IsVisibleInReports(IModelClass modelClass) { return false; } }

    public static class EditorFactoryLogics
    {
        /// <summary>
        /// This is always null in this stub, whereas the framework gives the default list editor
        /// type registered for the class.
        /// </summary>
        public static Type Get_EditorType(IModelClass modelClass) { return null; }
        public static IEnumerable<Type> Get_ListEditorsType(IModelClass modelClass) { return Type.EmptyTypes; }
    }

    public static class ModelMemberLogic
    {
        public static IModelClass Get_ModelClass(IModelMember member) { return ModelHelper.Ancestor<IModelClass>(member); }
        /// <summary>
        /// This is always null in this stub, whereas the framework finds the member by name in its
        /// class's type info. When MemberInfo comes from here, every attribute reader below sees no
        /// attributes, so they fall back to their defaults. Type is null, so AllowNull and
        /// AllowClear are true. Size is 100, visibility is null, AllowEdit is true and IsPassword
        /// and ImmediatePostData are false.
        /// </summary>
        public static IMemberInfo Get_MemberInfo(IModelMember member) { return null; }
        public static Type Get_Type(IModelMember member) { return member.MemberInfo?.MemberType; }
        public static int Get_Size(IModelMember member) { return ModelHelper.MemberAttribute<DevExpress.Xpo.SizeAttribute>(member)?.Size ?? 100; }
        public static AllowAdd Get_AllowAdd(IModelMember member) { return default(AllowAdd); }
        public static string Get_DataSourceCriteriaProperty(IModelMember member) { return null; }
        public static bool? Get_IsVisibleInDetailView(IModelMember member) { return Visible<VisibleInDetailViewAttribute>(member, a => a.Value); }
        public static bool? Get_IsVisibleInListView(IModelMember member) { return Visible<VisibleInListViewAttribute>(member, a => a.Value); }
        public static bool? Get_IsVisibleInLookupListView(IModelMember member) { return Visible<VisibleInLookupListViewAttribute>(member, a => a.Value); }
        static bool? Visible<T>(IModelMember member, Func<T, bool> value) where T : Attribute
        {
            if (ModelHelper.MemberAttribute<BrowsableAttribute>(member)?.Browsable == false) return false;
            T attribute = ModelHelper.MemberAttribute<T>(member);
            return attribute == null ? (bool?)null : value(attribute);
        }
        public static bool Get_AllowNull(IModelMember member) { Type type = member.Type; return type == null || !type.IsValueType || Nullable.GetUnderlyingType(type) != null; }
        public static string Get_EditMask(IModelMember member) { return null; }
        public static EditMaskType Get_EditMaskType(IModelMember member) { return EditMaskType.Default; }
        public static bool Get_IsPassword(IModelMember member) { return ModelHelper.MemberAttribute<PasswordPropertyTextAttribute>(member)?.Password ?? false; }
        public static string Get_DisplayFormat(IModelMember member) { return null; }
        public static int Get_RowCount(IModelMember member) { return 0; }
        public static bool Get_AllowEdit(IModelMember member) { return ModelHelper.MemberAttribute<ReadOnlyAttribute>(member)?.IsReadOnly != true && member.MemberInfo?.IsReadOnly != true; }
        public static string Get_LookupProperty(IModelMember member) { return null; }
        public static string Get_DataSourceCriteria(IModelMember member) { return ModelHelper.MemberAttribute<DataSourceCriteriaAttribute>(member)?.DataSourceCriteria; }
        public static string Get_CaptionForTrue(IModelMember member) { return null; }
        public static string Get_CaptionForFalse(IModelMember member) { return null; }
        public static LookupEditorMode Get_LookupEditorMode(IModelMember member) { return LookupEditorMode.Auto; }
        public static bool Get_ImmediatePostData(IModelMember member) { return ModelHelper.MemberAttribute<ImmediatePostDataAttribute>(member)?.Value ?? false; }
        /// <summary>
        /// This is always empty in this stub, whereas the framework lists the property editors
        /// registered for the member's type.
        /// </summary>
        public static IEnumerable<Type> Get_PropertyEditorTypes(IModelMember member) { return Type.EmptyTypes; }
        /// <summary>
        /// This is always null in this stub, whereas the framework picks the default property
        /// editor registered for the member's type. A column reads it through
        /// ModelColumnDomainLogic.Get_PropertyEditorType, so it gets null too.
        /// </summary>
        public static Type Get_PropertyEditorType(IModelMember member) { return null; }
        public static bool Get_AllowClear(IModelMember member) { return member.AllowNull; }
        public static int? Get_Index(IModelMember member) { return null; }
    }


    public class ModelMemberViewItemDomainLogic
    {
        public IModelMember Get_ModelMember(IModelMemberViewItem item)
        {
            var modelClass = ModelHelper.Ancestor<IModelObjectView>(item)?.ModelClass;
            return modelClass == null || item.PropertyName == null ? null : modelClass.FindMember(item.PropertyName);
        }
        public static string Get_DataSourceProperty(IModelMemberViewItem item) { return ModelHelper.MemberAttribute<DataSourcePropertyAttribute>(item.ModelMember)?.DataSourceProperty; }
        public static string Get_DataSourceCriteriaProperty(IModelMemberViewItem item) { return null; }
        public static int Get_MaxLength(IModelMemberViewItem item) { return item.ModelMember?.Size ?? 0; }
        public static IModelList<IModelView> Get_Views(IModelMemberViewItem item) { return ModelHelper.Views(item); }
        public static IModelView Get_ParentView(IModelMemberViewItem item) { return ModelHelper.Ancestor<IModelView>(item); }
        public static int Get_ImageEditorCustomHeight(IModelMemberViewItem item) { return 0; }
        public static int Get_ImageEditorFixedWidth(IModelMemberViewItem item) { return 0; }
        public static int Get_ImageEditorFixedHeight(IModelMemberViewItem item) { return 0; }
        public static ImageEditorMode Get_ImageEditorMode(IModelMemberViewItem item) { return ImageEditorMode.PictureEdit; }
        public static bool Get_AllowClear(IModelMemberViewItem item) { return item.ModelMember?.AllowNull ?? true; }
    }

    public static class ModelColumnDomainLogic
    {
        public static string Get_FieldName(IModelColumn column) { return column.PropertyName; }
        public static GroupInterval Get_GroupInterval(IModelColumn column) { return default(GroupInterval); }
        public static ImageEditorMode Get_ImageEditorMode(IModelColumn column) { return ImageEditorMode.PictureEdit; }
        public static int? Get_Index(IModelColumn column) { return column.Parent is IModelColumns ? ((IModelColumns)column.Parent).IndexOf(column) : (int?)null; }
        public static Type Get_PropertyEditorType(IModelColumn column) { return column.ModelMember?.PropertyEditorType; }
    }

    public static class ModelColumnsDomainLogic
    {
        public static IList<IModelColumn> GetVisibleColumns(IModelColumns columns) { return columns.ToList(); }
        public static int? Get_Index(IModelColumns columns) { return null; }
    }

    public static class ModelListViewLogic
    {
        public static CollectionSourceDataAccessMode Get_DataAccessMode(IModelListView listView) { return CollectionSourceDataAccessMode.Client; }
        public static bool Get_UseServerMode(IModelListView listView) { return false; }
        public static bool Get_FilterEnabled(IModelListView listView) { return !string.IsNullOrEmpty(listView.Filter); }
        public static bool Get_AllowEdit(IModelListView listView) { return listView.ModelClass?.DefaultListViewAllowEdit ?? false; }
        public static void Set_UseServerMode(IModelListView listView, bool value) { ((ModelNode)listView).SetValue("UseServerMode", value); }
        public static void Set_FreezeColumnIndices(IModelListView listView, bool value) { ((ModelNode)listView).SetValue("FreezeColumnIndices", value); }
    }

    public static class ModelObjectViewLogic
    {
        public static string Get_Caption(IModelObjectView view) { return view.ModelClass?.Caption; }
    }

    public static class ShowFindPanelDomainLogic { public static bool Get_ShowFindPanel(IModelListView listView) { return false; } }
    public static class ShowAutoFilterRowDomainLogic { public static bool Get_ShowAutoFilterRow(IModelListView listView) { return false; } }
    public static class NewItemRowPositionDomainLogic
    {
        public static NewItemRowPosition Get_NewItemRowPosition(IModelListView listView)
        {
            return listView.ModelClass == null ? NewItemRowPosition.None : DefaultListViewNewItemRowPositionDomainLogic.Get_DefaultListViewNewItemRowPosition(listView.ModelClass);
        }
    }
    public static class ResourceClassDomainLogic
    {
        public static IModelClass Get_ResourceClass(IModelListView listView) { return null; }
        public static IModelList<IModelClass> Get_ResourceClasses(IModelListView listView) { return new ModelList<IModelClass>(Enumerable.Empty<IModelClass>()); }
    }
    public static class ModelPropertyEditorLinkViewDomainLogic
    {
        public static IModelListView Get_LinkView(IModelMemberViewItem item) { return null; }
        public static IModelList<IModelListView> Get_LinkViews(IModelMemberViewItem item) { return new ModelList<IModelListView>(ModelHelper.Views(item).OfType<IModelListView>()); }
    }
    public static class ModelBandedLayoutItemDomainLogic
    {
        public static IModelList<IModelBand> Get_Bands(IModelNode item) { return new ModelList<IModelBand>(Enumerable.Empty<IModelBand>()); }
    }

    public static class ModelNavigationItemDomainLogic
    {
        public static string Get_Caption(IModelBaseChoiceActionItem item) { return (item as IModelNavigationItem)?.View?.Caption ?? item.Id; }
        public static string Get_ImageName(IModelBaseChoiceActionItem item) { return (item as IModelNavigationItem)?.View?.ImageName; }
    }
    public static class ModelChoiceActionItemChildItemsDisplayStyleDomainLogic
    {
        public static ItemsDisplayStyle Get_ChildItemsDisplayStyle(IModelNavigationItem item) { return ItemsDisplayStyle.List; }
    }
    public static class ModelCreatableItemLogic
    {
        public static IModelClass Get_ModelClass(IModelCreatableItem item) { return null; }
        public static void Set_ModelClass(IModelCreatableItem item, IModelClass value) { ((ModelNode)item).SetValue("ModelClass", value); }
        public static string Get_Caption(IModelCreatableItem item) { return item.ModelClass?.Caption; }
        public static string Get_ImageName(IModelCreatableItem item) { return item.ModelClass?.ImageName; }
    }
    public static class ModelListViewFilterItemLogic { public static Type Get_TargetType(IModelNode item) { return null; } }

    public static class ModelActionLogic
    {
        public static string Get_Category(IModelAction action) { return null; }
        public static string Get_ConfirmationMessage(IModelAction action) { return null; }
        public static IModelController Get_Controller(IModelAction action) { return null; }
        public static Actions.DefaultItemMode Get_DefaultItemMode(IModelAction action) { return default(Actions.DefaultItemMode); }
        public static Actions.ImageMode Get_ImageMode(IModelAction action) { return default(Actions.ImageMode); }
        public static string Get_ImageName(IModelAction action) { return null; }
        public static string Get_NullValuePrompt(IModelAction action) { return null; }
        public static Templates.ActionItemPaintStyle Get_PaintStyle(IModelAction action) { return Templates.ActionItemPaintStyle.Default; }
        public static bool Get_QuickAccess(IModelAction action) { return false; }
        public static Actions.SelectionDependencyType Get_SelectionDependencyType(IModelAction action) { return default(Actions.SelectionDependencyType); }
        public static string Get_ShortCaption(IModelAction action) { return null; }
        public static string Get_Shortcut(IModelAction action) { return null; }
        public static bool Get_ShowItemsOnClick(IModelAction action) { return false; }
        public static string Get_TargetObjectType(IModelAction action) { return null; }
        public static string Get_TargetObjectsCriteria(IModelAction action) { return null; }
        public static Actions.TargetObjectsCriteriaMode Get_TargetObjectsCriteriaMode(IModelAction action) { return default(Actions.TargetObjectsCriteriaMode); }
        public static string Get_TargetViewId(IModelAction action) { return null; }
        public static Nesting Get_TargetViewNesting(IModelAction action) { return Nesting.Any; }
        public static ViewType Get_TargetViewType(IModelAction action) { return ViewType.Any; }
        public static string Get_ToolTip(IModelAction action) { return null; }
    }
    public static class IModelActionLinkLogic
    {
        public static IModelAction Get_Action(IModelActionLink link) { return null; }
        public static void Set_Action(IModelActionLink link, IModelAction value) { ((ModelNode)link).SetValue("Action", value); }
    }
    public static class ModelActionContainerLogic { public static void AfterConstruction(IModelActionContainer container) { } }
    public static class ModelActionContainerViewItemLogic { public static IModelActionContainer Get_ActionContainer(IModelNode item) { return null; } }
    public static class ModelControllerLogic { public static IModelController Get_BaseController(IModelController controller) { return null; } }
    public static class ModelViewControllerLogic
    {
        public static string Get_TargetObjectType(IModelViewController controller) { return null; }
        public static string Get_TargetViewId(IModelViewController controller) { return null; }
        public static Nesting Get_TargetViewNesting(IModelViewController controller) { return Nesting.Any; }
        public static ViewType Get_TargetViewType(IModelViewController controller) { return ViewType.Any; }
    }
    public static class ModelWindowControllerLogic { public static WindowType Get_TargetWindowType(IModelWindowController controller) { return WindowType.Any; } }

    public static class ModelOptionsLogic
    {
        public static bool Get_UseServerMode(IModelOptions options) { return false; }
        public static void Set_UseServerMode(IModelOptions options, bool value) { ((ModelNode)options).SetValue("UseServerMode", value); }
    }
    public static class ModelApplicationOptionsSkinLogic
    {
        public static string Get_Skin(IModelNode options) { return null; }
        /// <summary>
        /// This is always an empty list in this stub, whereas the framework lists the names of the
        /// registered skins.
        /// </summary>
        public static List<string> Get_Skins(IModelNode options) { return new List<string>(); }
    }
    public static class ModelOptionsWinForSkin { public static void BeforeSet_FormStyle(IModelNode options, object value) { } }
    public class ModelOptionsTabbedMdiLayoutDomainLogic { public static void BeforeSet_RestoreTabbedMdiLayout(IModelNode options, bool value) { } }
}

namespace DevExpress.ExpressApp.Model
{
    public static class ModelNavigationItemsDomainLogic
    {
        public static IModelList<IModelNavigationItem> Get_AllItems(IModelRootNavigationItems root) { return new ModelList<IModelNavigationItem>(All(root.Items)); }
        public static IModelNavigationItem Get_StartupNavigationItem(IModelRootNavigationItems root) { return All(root.Items).FirstOrDefault(i => i.View != null); }
        static IEnumerable<IModelNavigationItem> All(IModelNavigationItems items) { return items.SelectMany(i => new[] { i }.Concat(All(i.Items))); }
    }
    public class ModelKpiDashboardViewItemLogic
    {
        public static IModelView Get_View(IModelNode item) { return null; }
        public static string Get_Criteria(IModelNode item) { return null; }
    }
    public static class ModelVariantLogic
    {
        public static string Get_Caption(IModelVariant variant) { return variant.Id; }
        public static IModelList<IModelView> Get_Views(IModelVariant variant) { return ModelHelper.Views(variant); }
    }
    public static class ModelAppearanceRuleLogic
    {
        public static IEnumerable<string> Get_MethodNames(IModelNode rule) { return Enumerable.Empty<string>(); }
        public static string Get_AppearanceItemType(IModelNode rule) { return null; }
        public static string Get_Context(IModelNode rule) { return null; }
        public static Type Get_DeclaringType(IModelNode rule) { return ModelHelper.Ancestor<IModelClass>(rule)?.TypeInfo?.Type; }
    }
    public static class ModelLayoutGroupLogic
    {
        public static string Get_Caption(IModelViewLayoutElement group) { return group.Id; }
        public static string Get_ImageName(IModelNode group) { return null; }
        public static string Get_ToolTip(IModelNode group) { return null; }
        public static string Get_ToolTipTitle(IModelNode group) { return null; }
        public static ToolTipIconType Get_ToolTipIconType(IModelNode group) { return ToolTipIconType.None; }
    }
    public static class ModelLayoutViewItemLogic
    {
        public static IModelList<IModelViewItem> Get_ViewItems(IModelNode item)
        {
            return new ModelList<IModelViewItem>(ModelHelper.Ancestor<IModelCompositeView>(item)?.Items ?? Enumerable.Empty<IModelViewItem>());
        }
        public static StaticHorizontalAlign Get_HorizontalAlign(IModelNode item) { return StaticHorizontalAlign.NotSet; }
        public static StaticVerticalAlign Get_VerticalAlign(IModelNode item) { return StaticVerticalAlign.NotSet; }
        public static string Get_ToolTip(IModelNode item) { return null; }
        public static string Get_ToolTipTitle(IModelNode item) { return null; }
        public static ToolTipIconType Get_ToolTipIconType(IModelNode item) { return ToolTipIconType.None; }
    }
    public static class ModelLayoutElementWithCaptionOptionsLogic
    {
        public static Locations Get_CaptionLocation(IModelNode element) { return Locations.Default; }
        public static HorzAlignment Get_CaptionHorizontalAlignment(IModelNode element) { return HorzAlignment.Default; }
        public static VertAlignment Get_CaptionVerticalAlignment(IModelNode element) { return VertAlignment.Default; }
        public static WordWrap Get_CaptionWordWrap(IModelNode element) { return WordWrap.Default; }
    }
    public static class WinLayoutItemLogic { public static TextAlignModeItem Get_TextAlignMode(IModelNode item) { return TextAlignModeItem.UseParentOptions; } }

}

namespace DevExpress.ExpressApp.Validation
{
    public static class RuleBasePropertiesLogic
    {
        public static string Get_Name(IRuleBaseProperties rule) { return rule.Id; }
        public static void BeforeSet_TargetType(object rule, Type value) { }
    }
    public static class RuleCollectionPropertyPropertiesLogic { public static void BeforeSet_TargetCollectionPropertyName(object rule, string value) { } }
    public static class RulePropertyValuePropertiesLogic { public static void BeforeSet_TargetPropertyName(object rule, string value) { } }
    public static class RuleRangePropertiesLogic
    {
        public static void BeforeSet_MinimumValueExpression(object rule, string value) { }
        public static void BeforeSet_MaximumValueExpression(object rule, string value) { }
    }
    public static class RuleValueComparisonPropertiesLogic { public static void BeforeSet_RightOperandExpression(object rule, string value) { } }
    public class RuleObjectExistsPropertiesLogic { public static Type Get_LooksFor(IRuleObjectExistsProperties rule) { return null; } }
}

namespace DevExpress.ExpressApp.FileAttachments.Win
{
    public static class FileTypeFiltersLogic { public static string Get_FileTypesFilter(IModelNode filters) { return null; } }
    public static class ModelOptionsFileAttachmentLogic
    {
        public static string Get_DefaultDirectory() { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public static class ModelWinLayoutGroupLogic { public static TextAlignModeGroup Get_TextAlignMode(IModelNode group) { return TextAlignModeGroup.UseParentOptions; } }
    /// <summary>A dashboard's layout settings default to the application's layout-manager options.</summary>
    public static class WinLayoutManagerDetailViewOptionsLogic
    {
        static T Option<T>(IModelNode view, [CallerMemberName] string name = null)
        {
            var options = (ModelNode)ModelHelper.Application(view)?.Options;
            return options == null ? default(T) : options["LayoutManagerOptions"].GetValue<T>(name.Substring(4));
        }
        public static bool Get_CustomizationEnabled(IModelNode view) { return Option<bool>(view); }
        public static int Get_ItemToItemVerticalDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_ItemToItemHorizontalDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_ItemToBorderVerticalDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_ItemToBorderHorizontalDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_InvisibleGroupVerticalDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_ItemToTabBorderDistance(IModelNode view) { return Option<int>(view); }
        public static int Get_TextToControlDistance(IModelNode view) { return Option<int>(view); }
        public static TextAlignModeItem Get_TextAlignModeItem(IModelNode view) { return Option<TextAlignModeItem>(view); }
        public static TextAlignModeGroup Get_TextAlignModeGroup(IModelNode view) { return Option<TextAlignModeGroup>(view); }
    }
}

namespace DevExpress.ExpressApp.Security
{
    public static class ModelNavigationItemPathDomainLogic
    {
        public static string Get_ItemPath(IModelNavigationItem item)
        {
            var parent = ModelHelper.Ancestor<IModelNavigationItem>(item);
            return parent == null ? item.Id : Get_ItemPath(parent) + "/" + item.Id;
        }
    }
}

namespace DevExpress.ExpressApp.PivotChart
{
    public static class ModelMemberPivotChartVisibilityLogic { public static bool Get_IsVisibleInAnalysis(IModelMember member) { return false; } }
}
