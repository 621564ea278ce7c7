/*
 * Describes one list view in the application model as a node whose settings are stored and read by
 * name through the ModelNode base. Scalar settings go through GetValue and SetValue, keyed by the
 * property's own name, while nested settings such as columns, sorting, filters and variants are
 * child nodes. Those child nodes are fetched through the base indexer and exposed read-only. Next
 * to the properties sit pairs of calculator methods: an instance method derives a value from the
 * assigned ModelClass, from a sibling property or from a helper logic class, and a static twin
 * casts a ModelNode and returns that value as object. Some derivations chain: MasterDetailView
 * follows DetailView, which follows the class's default detail view, and the three per-view time
 * scales follow TimeScale.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.PivotGrid;
using XPVisiteMediche.Module;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.SystemModule;
using BelbenoFramework.Module.Controllers.General;
using BelbenoFramework.Module.Win.Controllers.General;
using DevExpress.ExpressApp.ViewVariantsModule;
using System.Drawing.Design;
using DevExpress.ExpressApp.Chart;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;

namespace XPVisiteMediche.Module.BusinessObjects
{
    /// <summary>
    /// One node implements the list view, scheduler, pivot, chart, printing, filter, view variant,
    /// hidden action and Belbeno Framework interfaces at once. Code holding any of those interface
    /// types can therefore reach the same stored values. The string passed to GetValue and SetValue
    /// in each property must stay equal to that property's name, because it is the key under which
    /// the node stores the setting.
    /// </summary>
    public class ModelListView : ModelNode, IModelListView, IModelObjectView, IModelView, IModelListViewShowFindPanel, IModelOptionsPrintingSettings, IModelPivotListView, IModelShowDetailView, IModelListViewScheduler, IModelChartListView, IModelListViewShowAutoFilterRow, IModelListViewFilter, IModelListViewPreviewColumn, IModelListViewNewItemRow, IModelAllowDeleteOnNonAggregatedCollections, IModelAllowOpenDetailView, IModelToolbarVisibility, IModelSummaryPanelListViewOptions, IModelViewVariants, IModelViewHiddenActions, IModelNode
    {
        /// <summary>
        /// Child nodes like this one have no setter. Their content is edited inside the returned
        /// node, and the cast to the interface throws if the child registered under "BandsLayout"
        /// is of another type.
        /// </summary>
        public IModelBandsLayout BandsLayout
        {
            get { return (IModelBandsLayout)base["BandsLayout"]; }
        }
        /// <summary>
        /// The Category strings group properties under a heading in a property grid.
        /// RefreshProperties.All makes the grid re-read every property when this one changes, since
        /// other settings may depend on the chosen editor type.
        /// </summary>
        [Category("Aspetto")]
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [RefreshProperties(RefreshProperties.All)]
        public Type EditorType
        {
            get { return GetValue<Type>("EditorType"); }
            set { SetValue<Type>("EditorType", value); }
        }
        /// <summary>
        /// GetDetailViewCalculator derives this value from ModelClass.DefaultDetailView. The detail
        /// view used in master-detail mode, in turn, is taken from this property.
        /// </summary>
        [Category("Aspetto")]
        public IModelDetailView DetailView
        {
            get { return GetValue<IModelDetailView>("DetailView"); }
            set { SetValue<IModelDetailView>("DetailView", value); }
        }
        /// <summary>
        /// GetMasterDetailViewCalculator returns DetailView, so this setting follows DetailView
        /// unless it is set separately.
        /// </summary>
        [Category("Aspetto")]
        public IModelDetailView MasterDetailView
        {
            get { return GetValue<IModelDetailView>("MasterDetailView"); }
            set { SetValue<IModelDetailView>("MasterDetailView", value); }
        }
        /// <summary>
        /// GetMasterDetailModeCalculator gives ListViewOnly when no ModelClass is assigned, and
        /// otherwise the class's DefaultListViewMasterDetailMode.
        /// </summary>
        [Category("Comportamento")]
        public MasterDetailMode MasterDetailMode
        {
            get { return GetValue<MasterDetailMode>("MasterDetailMode"); }
            set { SetValue<MasterDetailMode>("MasterDetailMode", value); }
        }
        /// <summary>
        /// The value is shown through a named converter type and refreshes the whole grid on
        /// change. Its derived value comes from ModelListViewLogic.Get_DataAccessMode.
        /// </summary>
        [TypeConverter("DevExpress.ExpressApp.Model.DataAccessModeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Comportamento")]
        [RefreshProperties(RefreshProperties.All)]
        public CollectionSourceDataAccessMode DataAccessMode
        {
            get { return GetValue<CollectionSourceDataAccessMode>("DataAccessMode"); }
            set { SetValue<CollectionSourceDataAccessMode>("DataAccessMode", value); }
        }
        /// <summary>
        /// Reads and writes are not symmetric here. The getter reads the stored value directly, but
        /// the setter hands the value to ModelListViewLogic.Set_UseServerMode, so what a later read
        /// returns depends on what that method stores.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Category("Comportamento")]
        public bool UseServerMode
        {
            get { return GetValue<bool>("UseServerMode"); }
            set { ModelListViewLogic.Set_UseServerMode(this, value); }
        }
        /// <summary>
        /// DefaultValue only tells designers and serializers which value counts as the default. The
        /// value actually returned still comes from GetValue, so the two must be kept in step by
        /// hand.
        /// </summary>
        [Category("Comportamento")]
        [DefaultValue(false)]
        public bool IsGroupPanelVisible
        {
            get { return GetValue<bool>("IsGroupPanelVisible"); }
            set { SetValue<bool>("IsGroupPanelVisible", value); }
        }
        [Category("Comportamento")]
        [DefaultValue(false)]
        public bool AutoExpandAllGroups
        {
            get { return GetValue<bool>("AutoExpandAllGroups"); }
            set { SetValue<bool>("AutoExpandAllGroups", value); }
        }
        [Category("Comportamento")]
        [DefaultValue(false)]
        public bool IsFooterVisible
        {
            get { return GetValue<bool>("IsFooterVisible"); }
            set { SetValue<bool>("IsFooterVisible", value); }
        }
        [Category("Comportamento")]
        public string GroupSummary
        {
            get { return GetValue<string>("GroupSummary"); }
            set { SetValue<string>("GroupSummary", value); }
        }
        /// <summary>
        /// The columns are a child collection node, not a scalar. Columns are added or changed
        /// through the returned IModelColumns, and PreviewColumnName refers to one of them.
        /// </summary>
        public IModelColumns Columns
        {
            get { return (IModelColumns)base["Columns"]; }
        }
        public IModelListViewSplitLayout SplitLayout
        {
            get { return (IModelListViewSplitLayout)base["SplitLayout"]; }
        }
        /// <summary>
        /// Like UseServerMode, the setter goes through ModelListViewLogic instead of SetValue,
        /// while the getter reads the stored value directly.
        /// </summary>
        [Category("Comportamento")]
        public bool FreezeColumnIndices
        {
            get { return GetValue<bool>("FreezeColumnIndices"); }
            set { ModelListViewLogic.Set_FreezeColumnIndices(this, value); }
        }
        /// <summary>
        /// Criteria is held as plain text. The Editor attribute names the criteria editor control
        /// by assembly-qualified string, so the design-time editor is located by that name and not
        /// by a compile-time reference.
        /// </summary>
        [Category("Dati")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string Criteria
        {
            get { return GetValue<string>("Criteria"); }
            set { SetValue<string>("Criteria", value); }
        }
        /// <summary>
        /// Filter uses the same criteria editor as Criteria, but it is a separate stored string.
        /// Whether it takes effect is governed by FilterEnabled.
        /// </summary>
        [Category("Dati")]
        [DefaultValue("")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string Filter
        {
            get { return GetValue<string>("Filter"); }
            set { SetValue<string>("Filter", value); }
        }
        /// <summary>
        /// GetFilterEnabledCalculator derives this flag through
        /// ModelListViewLogic.Get_FilterEnabled.
        /// </summary>
        public bool FilterEnabled
        {
            get { return GetValue<bool>("FilterEnabled"); }
            set { SetValue<bool>("FilterEnabled", value); }
        }
        /// <summary>
        /// Stored as an int with a designer default of 0. No range check is made here, so any int,
        /// including a negative one, is accepted by the setter.
        /// </summary>
        [Category("Dati")]
        [DefaultValue(0)]
        public int TopReturnedObjects
        {
            get { return GetValue<int>("TopReturnedObjects"); }
            set { SetValue<int>("TopReturnedObjects", value); }
        }
        [Category("Dati")]
        public IModelSorting Sorting
        {
            get { return (IModelSorting)base["Sorting"]; }
        }
        /// <summary>
        /// GetAllowLinkCalculator returns AllowNew, so linking follows the ability to create new
        /// objects unless AllowLink is set on its own.
        /// </summary>
        [Category("Comportamento")]
        public bool AllowLink
        {
            get { return GetValue<bool>("AllowLink"); }
            set { SetValue<bool>("AllowLink", value); }
        }
        /// <summary>
        /// GetAllowUnlinkCalculator returns AllowDelete, so unlinking follows deletion unless
        /// AllowUnlink is set on its own.
        /// </summary>
        [Category("Comportamento")]
        public bool AllowUnlink
        {
            get { return GetValue<bool>("AllowUnlink"); }
            set { SetValue<bool>("AllowUnlink", value); }
        }
        /// <summary>
        /// Many calculators in this class read ModelClass and check it for null first. Changing it
        /// therefore refreshes the grid, and it can change the editor type, detail view,
        /// master-detail mode and image derived below.
        /// </summary>
        [Category("Dati")]
        [RefreshProperties(RefreshProperties.All)]
        public IModelClass ModelClass
        {
            get { return GetValue<IModelClass>("ModelClass"); }
            set { SetValue<IModelClass>("ModelClass", value); }
        }
        /// <summary>
        /// Marked localizable so the caption can differ per culture. Its derived value comes from
        /// ModelObjectViewLogic.Get_Caption.
        /// </summary>
        [Localizable(true)]
        public string Caption
        {
            get { return GetValue<string>("Caption"); }
            set { SetValue<string>("Caption", value); }
        }

        /// <summary>
        /// GetAllowEditCalculator derives this flag through ModelListViewLogic.Get_AllowEdit.
        /// </summary>
        [Category("Comportamento")]
        public bool AllowEdit
        {
            get { return GetValue<bool>("AllowEdit"); }
            set { SetValue<bool>("AllowEdit", value); }
        }

        /// <summary>
        /// AllowDelete also supplies the derived value of AllowUnlink, so changing it can change
        /// unlinking behaviour too.
        /// </summary>
        [Category("Comportamento")]
        [DefaultValue(true)]
        public bool AllowDelete
        {
            get { return GetValue<bool>("AllowDelete"); }
            set { SetValue<bool>("AllowDelete", value); }
        }

        /// <summary>
        /// AllowNew also supplies the derived value of AllowLink.
        /// </summary>
        [Category("Comportamento")]
        [DefaultValue(true)]
        public bool AllowNew
        {
            get { return GetValue<bool>("AllowNew"); }
            set { SetValue<bool>("AllowNew", value); }
        }
        /// <summary>
        /// Holds an image name, picked in the design-time image gallery editor.
        /// GetImageNameCalculator derives it from ModelClass.DefaultListViewImage, or null when no
        /// class is set.
        /// </summary>
        [Category("Aspetto")]
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName
        {
            get { return GetValue<string>("ImageName"); }
            set { SetValue<string>("ImageName", value); }
        }
        /// <summary>
        /// Read-only. The value is obtained through ModelViewDomainLogic.Get_AsObjectView via its
        /// calculator and cannot be assigned here.
        /// </summary>
        public IModelObjectView AsObjectView
        {
            get { return GetValue<IModelObjectView>("AsObjectView"); }
        }
        [Category("Comportamento")]
        public bool ShowFindPanel
        {
            get { return GetValue<bool>("ShowFindPanel"); }
            set { SetValue<bool>("ShowFindPanel", value); }
        }
        public IModelPrintingSettings PrintingSettings
        {
            get { return (IModelPrintingSettings)base["PrintingSettings"]; }
        }

        public IModelPivotSettings PivotSettings
        {
            get { return (IModelPivotSettings)base["PivotSettings"]; }
        }
        public bool ShowDetailView
        {
            get { return GetValue<bool>("ShowDetailView"); }
            set { SetValue<bool>("ShowDetailView", value); }
        }
        /// <summary>
        /// Read-only list, derived by ResourceClassDomainLogic.Get_ResourceClasses. ResourceClass
        /// below is a separate, settable single value.
        /// </summary>
        public IModelList<IModelClass> ResourceClasses
        {
            get { return GetValue<IModelList<IModelClass>>("ResourceClasses"); }
        }
        [Category("Dati")]
        public IModelClass ResourceClass
        {
            get { return GetValue<IModelClass>("ResourceClass"); }
            set { SetValue<IModelClass>("ResourceClass", value); }
        }
        [Category("Aspetto")]
        public SchedulerViewType SchedulerViewType
        {
            get { return GetValue<SchedulerViewType>("SchedulerViewType"); }
            set { SetValue<SchedulerViewType>("SchedulerViewType", value); }
        }
        /// <summary>
        /// A designer default of 5 is declared, but the setter does not check the range.
        /// </summary>
        [Category("Aspetto")]
        [DefaultValue(5)]
        public int VisibleResourcesCount
        {
            get { return GetValue<int>("VisibleResourcesCount"); }
            set { SetValue<int>("VisibleResourcesCount", value); }
        }
        [Category("Aspetto")]
        public DateTime SelectedIntervalStart
        {
            get { return GetValue<DateTime>("SelectedIntervalStart"); }
            set { SetValue<DateTime>("SelectedIntervalStart", value); }
        }
        [Category("Aspetto")]
        public DateTime SelectedIntervalEnd
        {
            get { return GetValue<DateTime>("SelectedIntervalEnd"); }
            set { SetValue<DateTime>("SelectedIntervalEnd", value); }
        }
        /// <summary>
        /// TimeScale has no calculator of its own in this class. It is the source that the day,
        /// work week and full week time scales below derive from.
        /// </summary>
        public TimeSpan TimeScale
        {
            get { return GetValue<TimeSpan>("TimeScale"); }
            set { SetValue<TimeSpan>("TimeScale", value); }
        }
        /// <summary>
        /// GetDayViewTimeScaleCalculator returns TimeScale. For example, with TimeScale at 30
        /// minutes and this property never set separately, the derived day view scale is also 30
        /// minutes.
        /// </summary>
        public TimeSpan DayViewTimeScale
        {
            get { return GetValue<TimeSpan>("DayViewTimeScale"); }
            set { SetValue<TimeSpan>("DayViewTimeScale", value); }
        }
        public TimeSpan WorkWeekViewTimeScale
        {
            get { return GetValue<TimeSpan>("WorkWeekViewTimeScale"); }
            set { SetValue<TimeSpan>("WorkWeekViewTimeScale", value); }
        }
        public TimeSpan FullWeekViewTimeScale
        {
            get { return GetValue<TimeSpan>("FullWeekViewTimeScale"); }
            set { SetValue<TimeSpan>("FullWeekViewTimeScale", value); }
        }
        public IModelChartSettings ChartSettings
        {
            get { return (IModelChartSettings)base["ChartSettings"]; }
        }
        [Category("Comportamento")]
        public bool ShowAutoFilterRow
        {
            get { return GetValue<bool>("ShowAutoFilterRow"); }
            set { SetValue<bool>("ShowAutoFilterRow", value); }
        }
        public IModelListViewFilters Filters
        {
            get { return (IModelListViewFilters)base["Filters"]; }
        }
        /// <summary>
        /// Points to a column node rather than holding a column name string. Marked not localizable
        /// because the reference must be the same in every culture.
        /// </summary>
        [Category("Dati")]
        [Localizable(false)]
        public IModelColumn PreviewColumnName
        {
            get { return GetValue<IModelColumn>("PreviewColumnName"); }
            set { SetValue<IModelColumn>("PreviewColumnName", value); }
        }
        [Category("Comportamento")]
        public NewItemRowPosition NewItemRowPosition
        {
            get { return GetValue<NewItemRowPosition>("NewItemRowPosition"); }
            set { SetValue<NewItemRowPosition>("NewItemRowPosition", value); }
        }
        /// <summary>
        /// The Belbeno Framework options default to true, except AllowSummaryPanelMenuItem,
        /// which defaults to false.
        /// </summary>
        [Category(@"Belbeno Framework")]
        [DefaultValue(true)]
        public bool AllowDeleteNonAggregatedObject
        {
            get { return GetValue<bool>("AllowDeleteNonAggregatedObject"); }
            set { SetValue<bool>("AllowDeleteNonAggregatedObject", value); }
        }
        [Category(@"Belbeno Framework")]
        [DefaultValue(true)]
        public bool AllowOpenDetailView
        {
            get { return GetValue<bool>("AllowOpenDetailView"); }
            set { SetValue<bool>("AllowOpenDetailView", value); }
        }
        [Category(@"Belbeno Framework")]
        [DefaultValue(true)]
        public bool ToolbarVisible
        {
            get { return GetValue<bool>("ToolbarVisible"); }
            set { SetValue<bool>("ToolbarVisible", value); }
        }
        [Category(@"Belbeno Framework")]
        [DefaultValue(true)]
        public bool AllowToolbarVisibilityToggle
        {
            get { return GetValue<bool>("AllowToolbarVisibilityToggle"); }
            set { SetValue<bool>("AllowToolbarVisibilityToggle", value); }
        }
        [Category(@"Belbeno Framework")]
        [DefaultValue(false)]
        public bool AllowSummaryPanelMenuItem
        {
            get { return GetValue<bool>("AllowSummaryPanelMenuItem"); }
            set { SetValue<bool>("AllowSummaryPanelMenuItem", value); }
        }
        /// <summary>
        /// Variants and HiddenActions are child nodes reached by name like Columns. Their entries
        /// are edited inside the returned nodes.
        /// </summary>
        public IModelVariants Variants
        {
            get { return (IModelVariants)base["Variants"]; }
        }
        public IModelHiddenActions HiddenActions
        {
            get { return (IModelHiddenActions)base["HiddenActions"]; }
        }

        /// <summary>
        /// The node info and id are only passed to ModelNode. All state lives in the base node's
        /// storage, not in fields of this class.
        /// </summary>
        public ModelListView(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId)
        {
        }

        /// <summary>
        /// A static factory with the (ModelNodeInfo, string) shape, returning the base ModelNode
        /// type. It builds nodes of this class wherever a creation method with that signature is
        /// expected.
        /// </summary>
        public static ModelNode ModelListView_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
        {
            return new ModelListView(nodeInfo, nodeId);
        }

        /// <summary>
        /// Gives null when no ModelClass is assigned, so callers must handle a missing editor type.
        /// </summary>
        public Type GetEditorTypeCalculator()
        {
            if (ModelClass == null)
                return null;
            return ModelClass.EditorType;
        }
        /// <summary>
        /// The static twins all cast the node to ModelListView, so passing any other ModelNode
        /// throws InvalidCastException. The typed result is boxed to object, so value types such as
        /// bool and TimeSpan come back boxed.
        /// </summary>
        public static object GetStaticEditorTypeCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetEditorTypeCalculator();
        }
        /// <summary>
        /// Gives null when ModelClass is null, and otherwise the class's DefaultDetailView.
        /// </summary>
        public IModelDetailView GetDetailViewCalculator()
        {
            if (ModelClass == null)
                return null;
            return ModelClass.DefaultDetailView;
        }
        public static object GetStaticDetailViewCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetDetailViewCalculator();
        }
        /// <summary>
        /// Returns the DetailView property itself, whether that value was set on this node or
        /// derived from the class.
        /// </summary>
        public IModelDetailView GetMasterDetailViewCalculator()
        {
            return DetailView;
        }
        public static object GetStaticMasterDetailViewCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetMasterDetailViewCalculator();
        }
        /// <summary>
        /// ListViewOnly is the fixed answer when no class is assigned, so a view without a class
        /// never opens a detail pane through this value.
        /// </summary>
        public MasterDetailMode GetMasterDetailModeCalculator()
        {
            if (ModelClass == null)
                return MasterDetailMode.ListViewOnly;
            return ModelClass.DefaultListViewMasterDetailMode;
        }
        public static object GetStaticMasterDetailModeCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetMasterDetailModeCalculator();
        }
        /// <summary>
        /// Delegates the whole decision to ModelListViewLogic, passing this node so the helper can
        /// read its other settings.
        /// </summary>
        public CollectionSourceDataAccessMode GetDataAccessModeCalculator()
        {
            return ModelListViewLogic.Get_DataAccessMode(this);
        }
        public static object GetStaticDataAccessModeCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetDataAccessModeCalculator();
        }
        /// <summary>
        /// Delegates to ModelListViewLogic.Get_UseServerMode. Together with the setter above, the
        /// logic class decides both the derived and the assigned effect of this flag.
        /// </summary>
        public bool GetUseServerModeCalculator()
        {
            return ModelListViewLogic.Get_UseServerMode(this);
        }
        public static object GetStaticUseServerModeCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetUseServerModeCalculator();
        }
        /// <summary>
        /// Delegates to ModelListViewLogic with this node. No local check is made before the call.
        /// </summary>
        public bool GetFilterEnabledCalculator()
        {
            return ModelListViewLogic.Get_FilterEnabled(this);
        }
        public static object GetStaticFilterEnabledCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetFilterEnabledCalculator();
        }
        /// <summary>
        /// Reads AllowNew, which may itself be stored or declared with a default of true.
        /// </summary>
        public bool GetAllowLinkCalculator()
        {
            return AllowNew;
        }
        public static object GetStaticAllowLinkCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetAllowLinkCalculator();
        }
        /// <summary>
        /// Reads AllowDelete, so a view that forbids deletion also reports unlinking as not allowed
        /// unless AllowUnlink is set.
        /// </summary>
        public bool GetAllowUnlinkCalculator()
        {
            return AllowDelete;
        }
        public static object GetStaticAllowUnlinkCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetAllowUnlinkCalculator();
        }
        /// <summary>
        /// Delegates to ModelObjectViewLogic.Get_Caption, the helper for object views, rather than
        /// a list-view-specific helper.
        /// </summary>
        public string GetCaptionCalculator()
        {
            return ModelObjectViewLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetCaptionCalculator();
        }
        public bool GetAllowEditCalculator()
        {
            return ModelListViewLogic.Get_AllowEdit(this);
        }
        public static object GetStaticAllowEditCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetAllowEditCalculator();
        }
        /// <summary>
        /// Gives null when there is no ModelClass, and otherwise DefaultListViewImage.
        /// </summary>
        public string GetImageNameCalculator()
        {
            if (ModelClass == null)
                return null;
            return ModelClass.DefaultListViewImage;
        }
        public static object GetStaticImageNameCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetImageNameCalculator();
        }
        /// <summary>
        /// Passes this node to ModelViewDomainLogic, which decides what object view to expose.
        /// </summary>
        public IModelObjectView GetAsObjectViewCalculator()
        {
            return ModelViewDomainLogic.Get_AsObjectView(this);
        }
        public static object GetStaticAsObjectViewCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetAsObjectViewCalculator();
        }
        /// <summary>
        /// Delegates to ShowFindPanelDomainLogic. This class adds no rule of its own for the find
        /// panel.
        /// </summary>
        public bool GetShowFindPanelCalculator()
        {
            return ShowFindPanelDomainLogic.Get_ShowFindPanel(this);
        }
        public static object GetStaticShowFindPanelCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetShowFindPanelCalculator();
        }
        /// <summary>
        /// Delegates to ModelShowDetailViewLogic with this node.
        /// </summary>
        public bool GetShowDetailViewCalculator()
        {
            return ModelShowDetailViewLogic.Get_ShowDetailView(this);
        }
        public static object GetStaticShowDetailViewCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetShowDetailViewCalculator();
        }
        /// <summary>
        /// Delegates to ResourceClassDomainLogic.Get_ResourceClasses with this node.
        /// </summary>
        public IModelList<IModelClass> GetResourceClassesCalculator()
        {
            return ResourceClassDomainLogic.Get_ResourceClasses(this);
        }
        public static object GetStaticResourceClassesCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetResourceClassesCalculator();
        }
        /// <summary>
        /// Delegates to ResourceClassDomainLogic.Get_ResourceClass, the same helper that builds
        /// ResourceClasses.
        /// </summary>
        public IModelClass GetResourceClassCalculator()
        {
            return ResourceClassDomainLogic.Get_ResourceClass(this);
        }
        public static object GetStaticResourceClassCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetResourceClassCalculator();
        }
        /// <summary>
        /// Each of the three per-view calculators returns the shared TimeScale. Changing TimeScale
        /// therefore moves every view scale that was not set on its own.
        /// </summary>
        public TimeSpan GetDayViewTimeScaleCalculator()
        {
            return TimeScale;
        }
        public static object GetStaticDayViewTimeScaleCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetDayViewTimeScaleCalculator();
        }
        /// <summary>
        /// Same source as the day view: TimeScale.
        /// </summary>
        public TimeSpan GetWorkWeekViewTimeScaleCalculator()
        {
            return TimeScale;
        }
        public static object GetStaticWorkWeekViewTimeScaleCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetWorkWeekViewTimeScaleCalculator();
        }
        /// <summary>
        /// Same source as the day and work week views: TimeScale.
        /// </summary>
        public TimeSpan GetFullWeekViewTimeScaleCalculator()
        {
            return TimeScale;
        }
        public static object GetStaticFullWeekViewTimeScaleCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetFullWeekViewTimeScaleCalculator();
        }
        /// <summary>
        /// Delegates to ShowAutoFilterRowDomainLogic with this node.
        /// </summary>
        public bool GetShowAutoFilterRowCalculator()
        {
            return ShowAutoFilterRowDomainLogic.Get_ShowAutoFilterRow(this);
        }
        public static object GetStaticShowAutoFilterRowCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetShowAutoFilterRowCalculator();
        }
        /// <summary>
        /// Delegates to NewItemRowPositionDomainLogic. Any rule about where the new item row goes
        /// lives there.
        /// </summary>
        public NewItemRowPosition GetNewItemRowPositionCalculator()
        {
            return NewItemRowPositionDomainLogic.Get_NewItemRowPosition(this);
        }
        public static object GetStaticNewItemRowPositionCalculator(ModelNode node)
        {
            return ((ModelListView)node).GetNewItemRowPositionCalculator();
        }

        /// <summary>
        /// Explicit implementation that forwards to the base node's Id. Code reaching this node
        /// through IModelView reads and writes the same identifier as the node itself.
        /// </summary>
        string IModelView.Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
