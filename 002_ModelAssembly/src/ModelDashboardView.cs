/*
 * Models one dashboard view as a node in an XAF application model, exposing its settings as typed
 * properties over the string-keyed value store of ModelNode. Apart from Id, each property with a
 * setter reads and writes through GetValue and SetValue under a key equal to its own name. Items,
 * Layout, Variants and HiddenActions instead return child nodes looked up by name through the node
 * indexer. Computed values come from paired calculator methods: an instance method hands this node
 * to a domain-logic class, and a static wrapper takes a plain ModelNode, casts it to this class
 * and returns the result as object.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ViewVariantsModule;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Model.Core;
using System.Drawing.Design;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.Utils;

/// <summary>
/// Implements the view, composite-view, layout-option, variant and hidden-action model interfaces
/// together, so one node instance can be handed to code that expects any of them.
/// </summary>
public class ModelDashboardView : ModelNode, IModelDashboardView, IModelView, IModelCompositeView, IModelLayoutManagerOptions, IModelWinLayoutManagerDetailViewOptions, IModelViewVariants, IModelViewHiddenActions, IModelLayoutManagerOptionsValidation, IModelWinLayoutManagerOptions, IModelNode {
	/// <summary>
	/// Passes nodeInfo and nodeId unchanged to ModelNode; this class keeps no state of its own
	/// beyond what the base stores.
	/// </summary>
	public ModelDashboardView(ModelNodeInfo nodeInfo, String nodeId) : 
			base(nodeInfo, nodeId) {
	}
	/// <summary>
	/// A static factory with a (ModelNodeInfo, String) to ModelNode shape, so it can be supplied
	/// wherever a node creator of that signature is needed; it builds a new instance on every call.
	/// </summary>
	public static ModelNode ModelDashboardView_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
		return new ModelDashboardView(nodeInfo, nodeId);
	}
    /// <summary>
    /// Localizable(true) marks Caption as a per-culture value. The string key passed to GetValue
    /// and SetValue must match the key used elsewhere for this setting, so changing it alone would
    /// read and write a different stored value.
    /// </summary>
    [Localizable(true)]
    public String Caption {
        get { return GetValue<String>("Caption"); }
        set { SetValue<String>("Caption", value); }
    }
    /// <summary>
    /// AllowEdit declares no DefaultValue, unlike AllowDelete and AllowNew below, which both
    /// declare true; the Category strings only group properties in a property grid.
    /// </summary>
    [Category("Comportamento")]
    public Boolean AllowEdit {
        get { return GetValue<Boolean>("AllowEdit"); }
        set { SetValue<Boolean>("AllowEdit", value); }
    }
    [DefaultValue(true)]
    [Category("Comportamento")]
    public Boolean AllowDelete {
        get { return GetValue<Boolean>("AllowDelete"); }
        set { SetValue<Boolean>("AllowDelete", value); }
    }
    [DefaultValue(true)]
    [Category("Comportamento")]
    public Boolean AllowNew {
        get { return GetValue<Boolean>("AllowNew"); }
        set { SetValue<Boolean>("AllowNew", value); }
    }
    /// <summary>
    /// The Editor attribute names a UITypeEditor type by assembly-qualified name, so a property
    /// grid can show an image picker for ImageName without this code referencing that type
    /// directly.
    /// </summary>
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public String ImageName {
        get { return GetValue<String>("ImageName"); }
        set { SetValue<String>("ImageName", value); }
    }
    /// <summary>
    /// Read-only: there is no setter, and the value is computed by GetAsObjectViewCalculator
    /// through ModelViewDomainLogic.
    /// </summary>
    public IModelObjectView AsObjectView {
        get { return GetValue<IModelObjectView>("AsObjectView"); }
    }
    /// <summary>
    /// The indexer returns the child node stored under "Items"; the cast throws
    /// InvalidCastException if that child does not implement IModelViewItems. Layout, Variants and
    /// HiddenActions follow the same pattern.
    /// </summary>
    public IModelViewItems Items {
        get { return (IModelViewItems) this["Items"]; }
    }
    public IModelViewLayout Layout {
        get { return (IModelViewLayout) this["Layout"]; }
    }
    /// <summary>
    /// CaptionColon declares ":" as its default text and is localizable; EnableCaptionColon,
    /// declared true by default, is a separate switch for the same setting.
    /// </summary>
    [DefaultValue(":")]
    [Category("Layout")]
    [Localizable(true)]
    public String CaptionColon {
        get { return GetValue<String>("CaptionColon"); }
        set { SetValue<String>("CaptionColon", value); }
    }
    [DefaultValue(true)]
    [Category("Layout")]
    public Boolean EnableCaptionColon {
        get { return GetValue<Boolean>("EnableCaptionColon"); }
        set { SetValue<Boolean>("EnableCaptionColon", value); }
    }
    /// <summary>
    /// Each caption enum declares its own Default member as the default value, so an unset node
    /// reports that member instead of a concrete location or alignment.
    /// </summary>
    [DefaultValue(Locations.Default)]
    [Category("Layout")]
    public Locations CaptionLocation {
        get { return GetValue<Locations>("CaptionLocation"); }
        set { SetValue<Locations>("CaptionLocation", value); }
    }
    [Category("Layout")]
    [DefaultValue(DevExpress.Utils.HorzAlignment.Default)]
    public HorzAlignment CaptionHorizontalAlignment {
        get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
        set { SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
    }
    [DefaultValue(VertAlignment.Default)]
    [Category("Layout")]
    public VertAlignment CaptionVerticalAlignment {
        get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
        set { SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
    }
    [DefaultValue(WordWrap.Default)]
    [Category("Layout")]
    public WordWrap CaptionWordWrap {
        get { return GetValue<WordWrap>("CaptionWordWrap"); }
        set { SetValue<WordWrap>("CaptionWordWrap", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(true)]
    public Boolean CustomizationEnabled {
        get { return GetValue<Boolean>("CustomizationEnabled"); }
        set { SetValue<Boolean>("CustomizationEnabled", value); }
    }
    /// <summary>
    /// The spacing properties declare these defaults: item-to-item vertical 4, item-to-item
    /// horizontal 10, item-to-border vertical and horizontal 10, invisible-group vertical 10,
    /// item-to-tab-border 2, text-to-control 5. Each also has a calculator that computes its value.
    /// </summary>
    [DefaultValue(4)]
    [Category("Layout")]
    public Int32 ItemToItemVerticalDistance {
        get { return GetValue<Int32>("ItemToItemVerticalDistance"); }
        set { SetValue<Int32>("ItemToItemVerticalDistance", value); }
    }
    [DefaultValue(10)]
    [Category("Layout")]
    public Int32 ItemToItemHorizontalDistance {
        get { return GetValue<Int32>("ItemToItemHorizontalDistance"); }
        set { SetValue<Int32>("ItemToItemHorizontalDistance", value); }
    }
    [Category("Layout")]
    [DefaultValue(10)]
    public Int32 ItemToBorderVerticalDistance {
        get { return GetValue<Int32>("ItemToBorderVerticalDistance"); }
        set { SetValue<Int32>("ItemToBorderVerticalDistance", value); }
    }
    [DefaultValue(10)]
    [Category("Layout")]
    public Int32 ItemToBorderHorizontalDistance {
        get { return GetValue<Int32>("ItemToBorderHorizontalDistance"); }
        set { SetValue<Int32>("ItemToBorderHorizontalDistance", value); }
    }
    [DefaultValue(10)]
    [Category("Layout")]
    public Int32 InvisibleGroupVerticalDistance {
        get { return GetValue<Int32>("InvisibleGroupVerticalDistance"); }
        set { SetValue<Int32>("InvisibleGroupVerticalDistance", value); }
    }
    [DefaultValue(2)]
    [Category("Layout")]
    public Int32 ItemToTabBorderDistance {
        get { return GetValue<Int32>("ItemToTabBorderDistance"); }
        set { SetValue<Int32>("ItemToTabBorderDistance", value); }
    }
    [Category("Layout")]
    [DefaultValue(5)]
    public Int32 TextToControlDistance {
        get { return GetValue<Int32>("TextToControlDistance"); }
        set { SetValue<Int32>("TextToControlDistance", value); }
    }
    /// <summary>
    /// Both text-align modes use fully qualified XtraLayout enum types and default to
    /// UseParentOptions.
    /// </summary>
    [Category("Layout")]
    [DefaultValue(DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions)]
    public DevExpress.XtraLayout.TextAlignModeItem TextAlignModeItem {
        get { return GetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignModeItem"); }
        set { SetValue<DevExpress.XtraLayout.TextAlignModeItem>("TextAlignModeItem", value); }
    }
    [Category("Layout")]
    [DefaultValue(DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions)]
    public DevExpress.XtraLayout.TextAlignModeGroup TextAlignModeGroup {
        get { return GetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignModeGroup"); }
        set { SetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignModeGroup", value); }
    }
    public IModelVariants Variants {
        get { return (IModelVariants) this["Variants"]; }
    }
    public IModelHiddenActions HiddenActions {
        get { return (IModelHiddenActions) this["HiddenActions"]; }
    }
    /// <summary>
    /// Localizable layout text with a declared default; unlike the spacing values, it has no
    /// calculator in this class.
    /// </summary>
    [Localizable(true)]
    [DefaultValue("")]
    [Category("Layout")]
    public String RequiredFieldMark {
        get { return GetValue<String>("RequiredFieldMark"); }
        set { SetValue<String>("RequiredFieldMark", value); }
    }
    /// <summary>
    /// Each calculator comes as a pair. For example, GetStaticCaptionCalculator(node) casts node to
    /// ModelDashboardView, calls GetCaptionCalculator, which passes this node to
    /// ModelDashboardViewLogic.Get_Caption, and returns that string as object. Passing any
    /// ModelNode that is not a ModelDashboardView throws InvalidCastException at the cast.
    /// </summary>
    public String GetCaptionCalculator() { return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewLogic.Get_Caption(this); }
    public static object GetStaticCaptionCalculator(ModelNode node) { return ((ModelDashboardView)node).GetCaptionCalculator(); }
    public String GetImageNameCalculator() { return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewLogic.Get_ImageName(this); }
    public static object GetStaticImageNameCalculator(ModelNode node) { return ((ModelDashboardView)node).GetImageNameCalculator(); }
    public IModelObjectView GetAsObjectViewCalculator() { return DevExpress.ExpressApp.Model.DomainLogics.ModelViewDomainLogic.Get_AsObjectView(this); }
    public static object GetStaticAsObjectViewCalculator(ModelNode node) { return ((ModelDashboardView)node).GetAsObjectViewCalculator(); }
    /// <summary>
    /// From here on, every layout-option calculator routes to
    /// WinLayoutManagerDetailViewOptionsLogic with this node. The Boolean, Int32 and enum results
    /// are boxed when the static wrappers return them as object.
    /// </summary>
    public Boolean GetCustomizationEnabledCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_CustomizationEnabled(this); }
    public static object GetStaticCustomizationEnabledCalculator(ModelNode node) { return ((ModelDashboardView)node).GetCustomizationEnabledCalculator(); }
    public Int32 GetItemToItemVerticalDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemVerticalDistance(this); }
    public static object GetStaticItemToItemVerticalDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetItemToItemVerticalDistanceCalculator(); }
    public Int32 GetItemToItemHorizontalDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToItemHorizontalDistance(this); }
    public static object GetStaticItemToItemHorizontalDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetItemToItemHorizontalDistanceCalculator(); }
    public Int32 GetItemToBorderVerticalDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderVerticalDistance(this); }
    public static object GetStaticItemToBorderVerticalDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetItemToBorderVerticalDistanceCalculator(); }
    public Int32 GetItemToBorderHorizontalDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToBorderHorizontalDistance(this); }
    public static object GetStaticItemToBorderHorizontalDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetItemToBorderHorizontalDistanceCalculator(); }
    public Int32 GetInvisibleGroupVerticalDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_InvisibleGroupVerticalDistance(this); }
    public static object GetStaticInvisibleGroupVerticalDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetInvisibleGroupVerticalDistanceCalculator(); }
    public Int32 GetItemToTabBorderDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_ItemToTabBorderDistance(this); }
    public static object GetStaticItemToTabBorderDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetItemToTabBorderDistanceCalculator(); }
    public Int32 GetTextToControlDistanceCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextToControlDistance(this); }
    public static object GetStaticTextToControlDistanceCalculator(ModelNode node) { return ((ModelDashboardView)node).GetTextToControlDistanceCalculator(); }
    public DevExpress.XtraLayout.TextAlignModeItem GetTextAlignModeItemCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeItem(this); }
    public static object GetStaticTextAlignModeItemCalculator(ModelNode node) { return ((ModelDashboardView)node).GetTextAlignModeItemCalculator(); }
    public DevExpress.XtraLayout.TextAlignModeGroup GetTextAlignModeGroupCalculator() { return DevExpress.ExpressApp.Win.SystemModule.WinLayoutManagerDetailViewOptionsLogic.Get_TextAlignModeGroup(this); }
    public static object GetStaticTextAlignModeGroupCalculator(ModelNode node) { return ((ModelDashboardView)node).GetTextAlignModeGroupCalculator(); }
    /// <summary>
    /// An explicit IModelView.Id implementation forwards both get and set to base.Id. Reading or
    /// assigning Id through an IModelView reference therefore changes this node's own identifier;
    /// it is reachable only through that interface.
    /// </summary>
    string IModelView.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
