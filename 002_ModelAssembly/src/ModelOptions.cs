/*
 * Defines the options node of the application model and a node for layout manager options. Both
 * are ModelNode subclasses that keep each setting under a string key through GetValue and
 * SetValue, and that reach child sections through the indexer cast to an interface. Some
 * ModelOptions setters first pass the new value to a logic class (FormStyle,
 * RestoreTabbedMdiLayout) or leave the whole store to one (UseServerMode). The Calculator methods
 * get UseServerMode, Skins and Skin from logic classes, and each has a static wrapper that takes a
 * bare ModelNode. Each class is built through its static _CreateNode factory.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.SystemModule;
using System.Collections.Generic;
using BelbenoFramework.Module.Win.Controllers.General;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraBars.Ribbon;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Validation;
using System.ComponentModel;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using BelbenoFramework.Module.Interfaces.Model;
using BelbenoFramework.Module.Controllers.General;
using BelbenoFramework.Module.Controllers.AuditTrail;

/// <summary>
/// Options node that implements many option interfaces from DevExpress and the Belbeno Framework
/// at once. Each property name must match the member its interface declares, and the key string
/// must match that name.
/// </summary>
public class ModelOptions : ModelNode, IModelOptions, IModelOptionsWin, IModelOptionsPrintingSettings, IModelOptionsTabbedMdiLayout, IModelHighlightOptions, IModelOptionsSchedulerModule, IModelOptionsFileAttachments, IModelOptionsDashboards, IModelApplicationOptionsSkin, IModelApplicationOptionsSkinSvg, IModelOptionsEnableHtmlFormatting, IModelDefaultAllowDeleteOnNonAggregatedCollections, IModelAuditTrailOptions, IModelFontSizeOptions, IModelOpenObjectOptions, IModelSummaryPanelOptions {
    /// <summary>
    /// Declares a default of 25 and groups the property under the given category in the model
    /// editor's property grid.
    /// </summary>
    [Category("Comportamento"), DefaultValue(25)]
    public int LookupSmallCollectionItemCount {
        get { return GetValue<int>("LookupSmallCollectionItemCount"); }
        set { SetValue<int>("LookupSmallCollectionItemCount", value); }
    }
    /// <summary>
    /// RefreshProperties.All makes the property grid re-query every property after this one
    /// changes. The TypeConverter is named by an assembly-qualified string, so it is loaded by
    /// name.
    /// </summary>
    [RefreshProperties(RefreshProperties.All), Category("Comportamento"), TypeConverter("DevExpress.ExpressApp.Model.DataAccessModeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), DefaultValue(CollectionSourceDataAccessMode.Client)]
    public CollectionSourceDataAccessMode DataAccessMode {
        get { return GetValue<CollectionSourceDataAccessMode>("DataAccessMode"); }
        set { SetValue<CollectionSourceDataAccessMode>("DataAccessMode", value); }
    }
	[Category("Comportamento"), DefaultValue(false)]
	[RefreshProperties(RefreshProperties.All)]
	public bool UseServerMode {
        get { return GetValue<bool>("UseServerMode"); }
        // The setter never calls SetValue itself; it hands the value to
        // ModelOptionsLogic.Set_UseServerMode. So what the getter later reads under
        // "UseServerMode" depends on what that method stores.
        set { ModelOptionsLogic.Set_UseServerMode(this, value); }
    }
    public IModelLayoutManagerOptions LayoutManagerOptions {
        // The node found under "LayoutManagerOptions" must implement IModelLayoutManagerOptions,
        // or the cast throws InvalidCastException.
        get { return ((IModelLayoutManagerOptions)(this["LayoutManagerOptions"])); }
    }
	[DefaultValue(RibbonFormStyle.Ribbon)]
	[RefreshProperties(RefreshProperties.All), Category("Aspetto")]
	public RibbonFormStyle FormStyle {
		get { return GetValue<RibbonFormStyle>("FormStyle"); }
		set {
			// The hook runs before SetValue, so while it runs this node still holds the old
			// FormStyle and the hook also receives the incoming value. Swapping the two lines
			// would give the hook a node that already holds the new value.
			ModelOptionsWinForSkin.BeforeSet_FormStyle(this, value);
			SetValue<RibbonFormStyle>("FormStyle", value);
		}
	}
	public IModelOptionsRibbon RibbonOptions {
		get { return ((IModelOptionsRibbon)(this["RibbonOptions"])); }
	}
    [DefaultValue(NewWindowTarget.Default), Category("Comportamento")]
    public NewWindowTarget MdiDefaultNewWindowTarget {
        get { return GetValue<NewWindowTarget>("MdiDefaultNewWindowTarget"); }
        set { SetValue<NewWindowTarget>("MdiDefaultNewWindowTarget", value); }
    }
    [Category("Comportamento"), DefaultValue("DevExpress.ExpressApp.Win.Core.Messaging")]
    public string Messaging {
        get { return GetValue<string>("Messaging"); }
        set { SetValue<string>("Messaging", value); }
    }
    [DefaultValue(UIType.SingleWindowSDI), Category("Aspetto")]
    public UIType UIType {
        get { return GetValue<UIType>("UIType"); }
        set { SetValue<UIType>("UIType", value); }
    }
    public IModelPrintingSettings PrintingSettings {
        get { return ((IModelPrintingSettings)(this["PrintingSettings"])); }
    }
	public String DocumentManagerState {
		get { return GetValue<String>("DocumentManagerState"); }
		set { SetValue<String>("DocumentManagerState", value); }
	}
    [DefaultValueAttribute(true)]
    public Boolean RestoreTabbedMdiLayout {
        get { return GetValue<Boolean>("RestoreTabbedMdiLayout"); }
        set {
			// Same order as FormStyle: the domain-logic hook sees the new value before it is
			// stored, and the stored value changes only after the hook returns.
			ModelOptionsTabbedMdiLayoutDomainLogic.BeforeSet_RestoreTabbedMdiLayout(this, value);
			SetValue<Boolean>("RestoreTabbedMdiLayout", value);
        }
    }
    private ModelOptionsTabbedMdiLayoutDomainLogic logic_DevExpress_ExpressApp_Win_ModelOptionsTabbedMdiLayoutDomainLogic = new ModelOptionsTabbedMdiLayoutDomainLogic();
	[Category("Belbeno Framework")]
    public Boolean ShowCountsInTabs {
        get { return GetValue<Boolean>("ShowCountsInTabs"); }
        set { SetValue<Boolean>("ShowCountsInTabs", value); }
    }
	[Category("Belbeno Framework")]
    public Boolean BoldTabsWithCounts {
        get { return GetValue<Boolean>("BoldTabsWithCounts"); }
        set { SetValue<Boolean>("BoldTabsWithCounts", value); }
    }
    public IModelOptionsScheduler SchedulerModule {
        get { return ((IModelOptionsScheduler)(this["SchedulerModule"])); }
    }
    public IModelOptionsFileAttachment Attachments {
        get { return ((IModelOptionsFileAttachment)(this["Attachments"])); }
    }
	public IModelOptionsDashboard Dashboards {
		get { return ((IModelOptionsDashboard)(this["Dashboards"])); }
	}
	/// <summary>
	/// There is no setter, so the list cannot be assigned through this property. GetSkinsCalculator
	/// separately returns a list computed by ModelApplicationOptionsSkinLogic.
	/// </summary>
	public List<string> Skins {
		get { return GetValue<List<string>>("Skins"); }
	}
	[Category("Aspetto")]
	public string Skin {
		get { return GetValue<string>("Skin"); }
		set { SetValue<string>("Skin", value); }
	}
	[Category("Belbeno Framework")]
	public string Palette {
		get { return GetValue<string>("Palette"); }
		set { SetValue<string>("Palette", value); }
	}
	[Category("Aspetto"), DefaultValue(false)]
	public Boolean EnableHtmlFormatting {
        get { return GetValue<Boolean>("EnableHtmlFormatting"); }
        set { SetValue<Boolean>("EnableHtmlFormatting", value); }
    }
	[DefaultValueAttribute(true), Category("Belbeno Framework")]
	public Boolean AllowDeleteNonAggregatedObjects {
        get { return GetValue<Boolean>("AllowDeleteNonAggregatedObjects"); }
        set { SetValue<Boolean>("AllowDeleteNonAggregatedObjects", value); }
    }
	[Category("Belbeno Framework")]
	public AuditTrailOption CanViewAuditTrail {
        get { return GetValue<AuditTrailOption>("CanViewAuditTrail"); }
        set { SetValue<AuditTrailOption>("CanViewAuditTrail", value); }
    }
	[Category("Belbeno Framework")]
	public Boolean AllowFontSizeSelection {
        get { return GetValue<Boolean>("AllowFontSizeSelection"); }
        set { SetValue<Boolean>("AllowFontSizeSelection", value); }
    }
	[Category("Belbeno Framework")]
	public IModelFontSizeOptionList FontSizes {
        get { return ((IModelFontSizeOptionList)(this["FontSizes"])); }
    }
	[Category("Belbeno Framework")]
	public Boolean ShowTypeNameInOpenObject {
        get { return GetValue<Boolean>("ShowTypeNameInOpenObject"); }
        set { SetValue<Boolean>("ShowTypeNameInOpenObject", value); }
    }
	[Category("Belbeno Framework"), DefaultValue(false)]
	public Boolean AllowSummaryPanelMenuItem {
        get { return GetValue<Boolean>("AllowSummaryPanelMenuItem"); }
        set { SetValue<Boolean>("AllowSummaryPanelMenuItem", value); }
    }
    public ModelOptions(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelOptions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptions(nodeInfo, nodeId);
    }
	/// <summary>
	/// Returns the value from ModelOptionsLogic.Get_UseServerMode for this node. This path is
	/// separate from the plain GetValue read in the UseServerMode getter.
	/// </summary>
	public bool GetUseServerModeCalculator() {
		return ModelOptionsLogic.Get_UseServerMode(this);
    }
	/// <summary>
	/// The static wrapper returns object for callers that hold only a ModelNode. The cast throws
	/// InvalidCastException if the node is not a ModelOptions, and a null node ends in
	/// NullReferenceException when the instance method is called.
	/// </summary>
	public static object GetStaticUseServerModeCalculator(ModelNode node) {
		return ((ModelOptions)node).GetUseServerModeCalculator();
    }
	public List<string> GetSkinsCalculator() {
		return ModelApplicationOptionsSkinLogic.Get_Skins(this);
	}
	/// <summary>
	/// Same pattern as the UseServerMode wrapper; the node must be a ModelOptions or the cast
	/// throws.
	/// </summary>
	public static object GetStaticSkinsCalculator(ModelNode node) {
		return ((ModelOptions)node).GetSkinsCalculator();
	}
	/// <summary>
	/// Gets the current skin name from ModelApplicationOptionsSkinLogic, which works on this node,
	/// instead of reading the "Skin" key directly.
	/// </summary>
	public string GetSkinCalculator() {
		return ModelApplicationOptionsSkinLogic.Get_Skin(this);
	}
	public static object GetStaticSkinCalculator(ModelNode node) {
		return ((ModelOptions)node).GetSkinCalculator();
	}
}
/// <summary>
/// Node implementing three layout option interfaces, which makes it a valid target for the
/// IModelLayoutManagerOptions cast in ModelOptions.LayoutManagerOptions. Every setting is a keyed
/// value with a declared default; the class holds no other state.
/// </summary>
public class ModelLayoutManagerOptions : ModelNode, IModelLayoutManagerOptions, IModelLayoutManagerOptionsValidation, IModelWinLayoutManagerOptions {
    [DefaultValue(":"), Localizable(true), Category("Layout")]
    public string CaptionColon {
        get { return GetValue<string>("CaptionColon"); }
        set { SetValue<string>("CaptionColon", value); }
    }
    [DefaultValue(true), Category("Layout")]
    public Boolean EnableCaptionColon {
        get { return GetValue<Boolean>("EnableCaptionColon"); }
        set { SetValue<Boolean>("EnableCaptionColon", value); }
    }
    [DefaultValue(DevExpress.Utils.Locations.Default), Category("Layout")]
    public DevExpress.Utils.Locations CaptionLocation {
        get { return GetValue<DevExpress.Utils.Locations>("CaptionLocation"); }
        set { SetValue<DevExpress.Utils.Locations>("CaptionLocation", value); }
    }
	[Category("Layout"), DefaultValue(DevExpress.Utils.HorzAlignment.Default)]
	public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment {
		get { return GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment"); }
		set { SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value); }
	}
    [DefaultValue(DevExpress.Utils.VertAlignment.Default), Category("Layout")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment {
        get { return GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment"); }
        set { SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value); }
    }
    [DefaultValue(DevExpress.Utils.WordWrap.Default), Category("Layout")]
    public DevExpress.Utils.WordWrap CaptionWordWrap {
        get { return GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap"); }
        set { SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value); }
    }
    [DefaultValue(""), Localizable(true), Category("Layout")]
    public string RequiredFieldMark {
        get { return GetValue<string>("RequiredFieldMark"); }
        set { SetValue<string>("RequiredFieldMark", value); }
    }
	[DefaultValue(true), Category("Comportamento")]
    public Boolean CustomizationEnabled {
        get { return GetValue<Boolean>("CustomizationEnabled"); }
        set { SetValue<Boolean>("CustomizationEnabled", value); }
    }
    [Category("Layout"), DefaultValue(4)]
    public int ItemToItemVerticalDistance {
        get { return GetValue<int>("ItemToItemVerticalDistance"); }
        set { SetValue<int>("ItemToItemVerticalDistance", value); }
    }
	[Category("Layout"), DefaultValue(10)]
	public int ItemToItemHorizontalDistance {
		get { return GetValue<int>("ItemToItemHorizontalDistance"); }
		set { SetValue<int>("ItemToItemHorizontalDistance", value); }
	}
	[DefaultValue(10), Category("Layout")]
    public int ItemToBorderVerticalDistance {
        get { return GetValue<int>("ItemToBorderVerticalDistance"); }
        set { SetValue<int>("ItemToBorderVerticalDistance", value); }
    }
    [DefaultValue(10), Category("Layout")]
    public int ItemToBorderHorizontalDistance {
        get { return GetValue<int>("ItemToBorderHorizontalDistance"); }
        set { SetValue<int>("ItemToBorderHorizontalDistance", value); }
    }
	[DefaultValue(10), Category("Layout")]
	public int InvisibleGroupVerticalDistance {
		get { return GetValue<int>("InvisibleGroupVerticalDistance"); }
		set { SetValue<int>("InvisibleGroupVerticalDistance", value); }
	}
	[DefaultValue(2), Category("Layout")]
    public int ItemToTabBorderDistance {
        get { return GetValue<int>("ItemToTabBorderDistance"); }
        set { SetValue<int>("ItemToTabBorderDistance", value); }
    }
    [DefaultValue(5), Category("Layout")]
    public int TextToControlDistance {
        get { return GetValue<int>("TextToControlDistance"); }
        set { SetValue<int>("TextToControlDistance", value); }
    }
    [DefaultValue(TextAlignModeItem.UseParentOptions), Category("Layout")]
    public TextAlignModeItem TextAlignModeItem {
        // The property has the same name as its enum type. Inside the type argument, C# resolves
        // TextAlignModeItem to the enum type, so GetValue<TextAlignModeItem> reads an enum value
        // rather than referring to the property.
        get { return GetValue<TextAlignModeItem>("TextAlignModeItem"); }
        set { SetValue<TextAlignModeItem>("TextAlignModeItem", value); }
    }
    [DefaultValue(TextAlignModeGroup.UseParentOptions), Category("Layout")]
    public TextAlignModeGroup TextAlignModeGroup {
        // The same name resolution applies here: TextAlignModeGroup in the type argument means the
        // enum type.
        get { return GetValue<TextAlignModeGroup>("TextAlignModeGroup"); }
        set { SetValue<TextAlignModeGroup>("TextAlignModeGroup", value); }
    }
    public ModelLayoutManagerOptions(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The static factory has a ModelNode return type, so it can serve as a creation callback for
    /// this node type.
    /// </summary>
    public static ModelNode ModelLayoutManagerOptions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutManagerOptions(nodeInfo, nodeId);
    }
}
