/*
 * Defines a grid-column node of the application model. It combines list-column, banded-column,
 * tree-list, tooltip and link-view settings in one class. Nearly every setting is a property that
 * reads and writes the base node's value store through GetValue and SetValue, keyed by the
 * property's own name. Beside these sit calculator pairs. The instance method derives a value,
 * either by calling a domain-logic class with this column or by copying the matching setting from
 * ModelMember with a fallback when no member is set. The static wrapper takes a ModelNode, casts
 * it to ModelColumn and returns the result boxed as object. Most fallbacks therefore depend on
 * ModelMember: while it is null, string calculators give null, most value-type ones give the
 * type's default, and ImageSizeMode gives Normal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.TreeListEditors.Win;
using DevExpress.ExpressApp.Win.Model;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using DevExpress.ExpressApp.SystemModule;

/// <summary>
/// One public property per setting serves whichever of the listed interfaces declares it; the only
/// explicit interface implementation is IModelLayoutElement.Id at the end of the class, which
/// forwards to the base node.
/// </summary>
public class ModelColumn : ModelNode, IModelBandedColumn, IModelColumn, IModelMemberViewItem, IModelCommonMemberViewItem, IModelToolTip, IModelBandedColumnWin, IModelBandedLayoutItem, IModelLayoutElement, IModelColumnWin, IModelColumnTreeListWin, IModelPropertyEditorLinkView, IModelToolTipOptions, IModelNode {
    /// <summary>
    /// Kept per instance because Get_ModelMember is called on an object, unlike the other
    /// ModelMemberViewItemDomainLogic calls in this class, which are static; within the class it is
    /// used only by GetModelMemberCalculator.
    /// </summary>
    private ModelMemberViewItemDomainLogic logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic = new ModelMemberViewItemDomainLogic();
    /// <summary>
    /// Hands the node type information and identifier straight to the base node; the column adds no
    /// construction steps of its own.
    /// </summary>
    public ModelColumn(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory with a (ModelNodeInfo, string) to ModelNode shape, so it can be passed
    /// wherever a creation function of that shape is expected; each call returns a new column.
    /// </summary>
    public static ModelNode ModelColumn_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelColumn(nodeInfo, nodeId);
    }
    /// <summary>
    /// Group interval, field name, image editor mode, property editor type and index are all worked
    /// out by ModelColumnDomainLogic from this column rather than copied from the member, so
    /// changes to how those values derive belong there.
    /// </summary>
    public GroupInterval GetGroupIntervalCalculator() {
        return ModelColumnDomainLogic.Get_GroupInterval(this);
    }
    /// <summary>
    /// Every static wrapper below follows this pattern: the cast throws InvalidCastException when
    /// given any node that is not a ModelColumn, and a value-type result such as GroupInterval is
    /// boxed into the returned object.
    /// </summary>
    public static object GetStaticGroupIntervalCalculator(ModelNode node) {
        return ((ModelColumn)node).GetGroupIntervalCalculator();
    }
    public String GetFieldNameCalculator() {
        return ModelColumnDomainLogic.Get_FieldName(this);
    }
    public static object GetStaticFieldNameCalculator(ModelNode node) {
        return ((ModelColumn)node).GetFieldNameCalculator();
    }
    /// <summary>
    /// This is the only calculator that goes through the instance field rather than a static
    /// domain-logic call.
    /// </summary>
    public IModelMember GetModelMemberCalculator() {
        return logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic.Get_ModelMember(this);
    }
    public static object GetStaticModelMemberCalculator(ModelNode node) {
        return ((ModelColumn)node).GetModelMemberCalculator();
    }
    /// <summary>
    /// Data source property, data source criteria property, max length, views, parent view, image
    /// editor sizes and allow-clear are taken from static ModelMemberViewItemDomainLogic methods,
    /// each given this column as the item to inspect.
    /// </summary>
    public String GetDataSourcePropertyCalculator() {
        return ModelMemberViewItemDomainLogic.Get_DataSourceProperty(this);
    }
    public static object GetStaticDataSourcePropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyCalculator();
    }
    public String GetDataSourceCriteriaPropertyCalculator() {
        return ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty(this);
    }
    public static object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourceCriteriaPropertyCalculator();
    }
    public Int32 GetMaxLengthCalculator() {
        return ModelMemberViewItemDomainLogic.Get_MaxLength(this);
    }
    public static object GetStaticMaxLengthCalculator(ModelNode node) {
        return ((ModelColumn)node).GetMaxLengthCalculator();
    }
    /// <summary>
    /// The result is a model list rather than a single view; ParentView below resolves to a single
    /// IModelView instead.
    /// </summary>
    public IModelList<IModelView> GetViewsCalculator() {
        return ModelMemberViewItemDomainLogic.Get_Views(this);
    }
    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetViewsCalculator();
    }
    public IModelView GetParentViewCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ParentView(this);
    }
    public static object GetStaticParentViewCalculator(ModelNode node) {
        return ((ModelColumn)node).GetParentViewCalculator();
    }
    /// <summary>
    /// The custom height, fixed width and fixed height come from the shared member-view-item logic,
    /// while the image editor mode between them comes from the column-specific logic.
    /// </summary>
    public int GetImageEditorCustomHeightCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight(this);
    }
    public static object GetStaticImageEditorCustomHeightCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorCustomHeightCalculator();
    }
    public ImageEditorMode GetImageEditorModeCalculator() {
        return ModelColumnDomainLogic.Get_ImageEditorMode(this);
    }
    public static object GetStaticImageEditorModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorModeCalculator();
    }
    public int GetImageEditorFixedWidthCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth(this);
    }
    public static object GetStaticImageEditorFixedWidthCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorFixedWidthCalculator();
    }
    public int GetImageEditorFixedHeightCalculator() {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight(this);
    }
    public static object GetStaticImageEditorFixedHeightCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageEditorFixedHeightCalculator();
    }
    /// <summary>
    /// From here on most calculators copy the same-named setting from ModelMember, and the null
    /// check stops a column without a member from throwing. Example: with ModelMember null,
    /// EditMask comes back null; with a member whose EditMask is set, the column takes on that
    /// mask.
    /// </summary>
    public String GetEditMaskCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.EditMask;
    }
    public static object GetStaticEditMaskCalculator(ModelNode node) {
        return ((ModelColumn)node).GetEditMaskCalculator();
    }
    public EditMaskType GetEditMaskTypeCalculator() {
        // Value-type fallbacks use default(T). With no member, EditMaskType is the enum's zero
        // value, and booleans such as IsPassword, AllowEdit and ImmediatePostData are false.
        return this.ModelMember == null ? default(EditMaskType) : this.ModelMember.EditMaskType;
    }
    public static object GetStaticEditMaskTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetEditMaskTypeCalculator();
    }
    public Boolean GetIsPasswordCalculator() {
        return this.ModelMember == null ? default(Boolean) : this.ModelMember.IsPassword;
    }
    public static object GetStaticIsPasswordCalculator(ModelNode node) {
        return ((ModelColumn)node).GetIsPasswordCalculator();
    }
    public String GetDisplayFormatCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.DisplayFormat;
    }
    public static object GetStaticDisplayFormatCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDisplayFormatCalculator();
    }
    public String GetCaptionCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.Caption;
    }
    public static object GetStaticCaptionCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionCalculator();
    }
    /// <summary>
    /// With no member, RowCount falls back to 0.
    /// </summary>
    public Int32 GetRowCountCalculator() {
        return this.ModelMember == null ? default(Int32) : this.ModelMember.RowCount;
    }
    public static object GetStaticRowCountCalculator(ModelNode node) {
        return ((ModelColumn)node).GetRowCountCalculator();
    }
    public Boolean GetAllowEditCalculator() {
        return this.ModelMember == null ? default(Boolean) : this.ModelMember.AllowEdit;
    }
    public static object GetStaticAllowEditCalculator(ModelNode node) {
        return ((ModelColumn)node).GetAllowEditCalculator();
    }
    public String GetLookupPropertyCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.LookupProperty;
    }
    public static object GetStaticLookupPropertyCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLookupPropertyCalculator();
    }
    public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator() {
        // As with the other enum settings, a missing member yields the enum's zero value rather
        // than any member-specific mode.
        return this.ModelMember == null ? default(DataSourcePropertyIsNullMode) : this.ModelMember.DataSourcePropertyIsNullMode;
    }
    public static object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyIsNullModeCalculator();
    }
    public String GetDataSourcePropertyIsNullCriteriaCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.DataSourcePropertyIsNullCriteria;
    }
    public static object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourcePropertyIsNullCriteriaCalculator();
    }
    public String GetDataSourceCriteriaCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.DataSourceCriteria;
    }
    public static object GetStaticDataSourceCriteriaCalculator(ModelNode node) {
        return ((ModelColumn)node).GetDataSourceCriteriaCalculator();
    }
    public String GetCaptionForTrueCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.CaptionForTrue;
    }
    public static object GetStaticCaptionForTrueCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionForTrueCalculator();
    }
    public String GetCaptionForFalseCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.CaptionForFalse;
    }
    public static object GetStaticCaptionForFalseCalculator(ModelNode node) {
        return ((ModelColumn)node).GetCaptionForFalseCalculator();
    }
    public String GetImageForTrueCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.ImageForTrue;
    }
    public static object GetStaticImageForTrueCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageForTrueCalculator();
    }
    public String GetImageForFalseCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.ImageForFalse;
    }
    public static object GetStaticImageForFalseCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageForFalseCalculator();
    }
    public ImageSizeMode GetImageSizeModeCalculator() {
        // Unlike the other enum calculators, which fall back to default(T), this one names its
        // fallback explicitly: no member gives ImageSizeMode.Normal.
        return this.ModelMember == null ? ImageSizeMode.Normal : this.ModelMember.ImageSizeMode;
    }
    public static object GetStaticImageSizeModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImageSizeModeCalculator();
    }
    public String GetPredefinedValuesCalculator() {
        return this.ModelMember == null ? null : this.ModelMember.PredefinedValues;
    }
    public static object GetStaticPredefinedValuesCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPredefinedValuesCalculator();
    }
    public LookupEditorMode GetLookupEditorModeCalculator() {
        return this.ModelMember == null ? default(LookupEditorMode) : this.ModelMember.LookupEditorMode;
    }
    public static object GetStaticLookupEditorModeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLookupEditorModeCalculator();
    }
    public Boolean GetImmediatePostDataCalculator() {
        return this.ModelMember == null ? default(Boolean) : this.ModelMember.ImmediatePostData;
    }
    public static object GetStaticImmediatePostDataCalculator(ModelNode node) {
        return ((ModelColumn)node).GetImmediatePostDataCalculator();
    }
    public IEnumerable<Type> GetPropertyEditorTypesCalculator() {
        // A null member yields null rather than an empty sequence, so code that iterates the
        // result must check for null first.
        return this.ModelMember == null ? null : this.ModelMember.PropertyEditorTypes;
    }
    public static object GetStaticPropertyEditorTypesCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPropertyEditorTypesCalculator();
    }
    /// <summary>
    /// The chosen editor type comes from ModelColumnDomainLogic, even though the list of candidate
    /// types just above is taken from the member.
    /// </summary>
    public Type GetPropertyEditorTypeCalculator() {
        return ModelColumnDomainLogic.Get_PropertyEditorType(this);
    }
    public static object GetStaticPropertyEditorTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetPropertyEditorTypeCalculator();
    }
    public Boolean GetAllowClearCalculator() {
        return ModelMemberViewItemDomainLogic.Get_AllowClear(this);
    }
    public static object GetStaticAllowClearCalculator(ModelNode node) {
        return ((ModelColumn)node).GetAllowClearCalculator();
    }
    public String GetToolTipCalculator() {
        // The member's tooltip is read through its IModelToolTip view; a null member gives null.
        return this.ModelMember == null ? null : ((IModelToolTip)this.ModelMember).ToolTip;
    }
    public static object GetStaticToolTipCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipCalculator();
    }
    /// <summary>
    /// The band list and the link views each come from their own domain-logic class, which is
    /// passed this column.
    /// </summary>
    public IModelList<IModelBand> GetBandsCalculator() {
        return ModelBandedLayoutItemDomainLogic.Get_Bands(this);
    }
    public static object GetStaticBandsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetBandsCalculator();
    }
    public IModelList<IModelListView> GetLinkViewsCalculator() {
        return ModelPropertyEditorLinkViewDomainLogic.Get_LinkViews(this);
    }
    public static object GetStaticLinkViewsCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLinkViewsCalculator();
    }
    public IModelListView GetLinkViewCalculator() {
        return ModelPropertyEditorLinkViewDomainLogic.Get_LinkView(this);
    }
    public static object GetStaticLinkViewCalculator(ModelNode node) {
        return ((ModelColumn)node).GetLinkViewCalculator();
    }
    public String GetToolTipTitleCalculator() {
        // Here the guard is a type test, not a null check. A null ModelMember also fails the is
        // test, so a missing member and a member without tooltip options both give null. Example:
        // a member that implements IModelToolTipOptions and has ToolTipTitle set passes its title
        // through.
        return !(this.ModelMember is IModelToolTipOptions) ? null : ((IModelToolTipOptions)this.ModelMember).ToolTipTitle;
    }
    public static object GetStaticToolTipTitleCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipTitleCalculator();
    }
    public ToolTipIconType GetToolTipIconTypeCalculator() {
        // Uses the same type test as the title; when the test fails, the icon type is
        // default(ToolTipIconType).
        return !(this.ModelMember is IModelToolTipOptions) ? default(ToolTipIconType) : ((IModelToolTipOptions)this.ModelMember).ToolTipIconType;
    }
    public static object GetStaticToolTipIconTypeCalculator(ModelNode node) {
        return ((ModelColumn)node).GetToolTipIconTypeCalculator();
    }
    public Int32? GetIndexCalculator() {
        // The index is nullable, so the domain logic can report no index at all; when the wrapper
        // boxes a null Int32?, the returned object is null.
        return ModelColumnDomainLogic.Get_Index(this);
    }
    public static object GetStaticIndexCalculator(ModelNode node) {
        return ((ModelColumn)node).GetIndexCalculator();
    }
    #region IModelColumn Members
    [Category("Layout")]
    public int Width {
        // Each accessor passes its own property name as the store key, so renaming a property
        // means changing the string literal along with it.
        get { return this.GetValue<int>("Width"); }
        set { this.SetValue("Width", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(ColumnSortOrder.None)]
    public ColumnSortOrder SortOrder {
        // The DefaultValue attribute above tells property-grid tooling which value counts as
        // unchanged; the getter itself returns whatever the store holds.
        get { return this.GetValue<ColumnSortOrder>("SortOrder"); }
        set { this.SetValue("SortOrder", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(-1)]
    public int SortIndex {
        // The declared default is -1, the same as for GroupIndex below.
        get { return this.GetValue<int>("SortIndex"); }
        set { this.SetValue("SortIndex", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(-1)]
    public int GroupIndex {
        get { return this.GetValue<int>("GroupIndex"); }
        set { this.SetValue("GroupIndex", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(default(GroupInterval))]
    public GroupInterval GroupInterval {
        get { return this.GetValue<GroupInterval>("GroupInterval"); }
        set { this.SetValue("GroupInterval", value); }
    }
    public IModelColumnSummary Summary {
        // Summary is fetched by name through the node's indexer rather than GetValue, and it is
        // cast through object; if the entry there does not implement IModelColumnSummary, the cast
        // throws InvalidCastException.
        get { return (IModelColumnSummary)(object)this["Summary"];}
    }
    public String FieldName {
        get {
           // FieldName has only a getter, so callers cannot assign it through this property;
           // GetFieldNameCalculator above computes a value under the same name.
           return this.GetValue<String>("FieldName");
        }
    }
    [Category("Dati")]
    public IModelMember ModelMember {
         // ModelMember is read-only here, and most of the calculators above branch on whether it
         // returns null.
         get { return this.GetValue<IModelMember>("ModelMember"); }
    }
    [Category("Dati")]
    public String DataSourceProperty {
         get { return this.GetValue<String>("DataSourceProperty"); }
         set { this.SetValue("DataSourceProperty", value); }
    }
    [Category("Dati")]
    public String DataSourceCriteriaProperty {
         get { return this.GetValue<String>("DataSourceCriteriaProperty"); }
         set { this.SetValue("DataSourceCriteriaProperty", value); }
    }
    [Category("Dati")]
    public String PropertyName {
        get { return this.GetValue<String>("PropertyName"); }
        set { this.SetValue("PropertyName", value); }
    }
     [Category("Layout")]
     public int MaxLength {
         get { return this.GetValue<int>("MaxLength"); }
         set { this.SetValue("MaxLength", value); }
     }

    public IModelList<IModelView> Views {
         // Views, ParentView, PropertyEditorTypes, Bands and LinkViews are likewise exposed
         // without setters, and each has a calculator of the same name above.
         get { return this.GetValue <IModelList<IModelView>>("Views"); }
    }
    [Category("Aspetto")]
    public IModelView View {
         get { return this.GetValue<IModelView>("View"); }
         // Unlike Views, View can be assigned directly.
         set { this.SetValue("View", value); }
    }
    public IModelView ParentView {
        get { return this.GetValue<IModelView>("ParentView"); }
    }

    [Category("Layout")]
    public int ImageEditorCustomHeight
    {
        get { return this.GetValue<int>("ImageEditorCustomHeight"); }
        set { this.SetValue("ImageEditorCustomHeight", value); }
    }
    [Category("Aspetto")]
    public ImageEditorMode ImageEditorMode
    {
        get { return this.GetValue<ImageEditorMode>("ImageEditorMode"); }
        set { this.SetValue("ImageEditorMode", value); }
    }
    [Category("Layout")]
    public int ImageEditorFixedWidth
    {
        get { return this.GetValue<int>("ImageEditorFixedWidth"); }
        set { this.SetValue("ImageEditorFixedWidth", value); }
    }
    [Category("Layout")]
    public int ImageEditorFixedHeight
    {
        get { return this.GetValue<int>("ImageEditorFixedHeight"); }
        set { this.SetValue("ImageEditorFixedHeight", value); }
    }
    // IModelCommonMemberViewItem
    [Category("Formato")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Localizable(true)]

    public string EditMask {
        // The Editor and Localizable attributes only shape how model-editing tooling presents and
        // localizes this text; the value is stored under a string key like every other setting.
        get { return this.GetValue<string>("EditMask"); }
        set { this.SetValue("EditMask", value); }
     }
    [Category("Formato")]
    public EditMaskType EditMaskType {
        get { return this.GetValue<EditMaskType>("EditMaskType"); }
        set { this.SetValue("EditMaskType", value); }
     }
    [Category("Comportamento")]
    public Boolean IsPassword {
        get { return this.GetValue<Boolean>("IsPassword"); }
        set { this.SetValue("IsPassword", value); }
     }
    [Category("Formato")]
    [Localizable(true)]
    public string DisplayFormat {
        get { return this.GetValue<string>("DisplayFormat"); }
        set { this.SetValue("DisplayFormat", value); }
     }
    [Localizable(true)]
    public String Caption {
        get { return this.GetValue<string>("Caption"); }
        set { this.SetValue("Caption", value); }
    }
    [Category("Layout")]
    public Int32 RowCount {
        // The stored value is read as int, matching the Int32 declaration.
        get { return this.GetValue<int>("RowCount"); }
        set { this.SetValue("RowCount", value); }
     }
    [Category("Comportamento")]
    public Boolean AllowEdit {
        get { return this.GetValue<Boolean>("AllowEdit"); }
        set { this.SetValue("AllowEdit", value); }
     }
    [Category("Dati")]
    public string LookupProperty {
        get { return this.GetValue<string>("LookupProperty"); }
        set { this.SetValue("LookupProperty", value); }
     }
    [Category("Dati")]
    public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
        get { return this.GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); }
        set { this.SetValue("DataSourcePropertyIsNullMode", value); }
    }
    [Category("Dati")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string DataSourcePropertyIsNullCriteria {
        // This setting and DataSourceCriteria below are criteria strings edited through a criteria
        // editor control; here they are only stored and returned as text.
        get { return this.GetValue<string>("DataSourcePropertyIsNullCriteria"); }
        set { this.SetValue("DataSourcePropertyIsNullCriteria", value); }
    }
    [Category("Dati")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string DataSourceCriteria {
        get { return this.GetValue<string>("DataSourceCriteria"); }
        set { this.SetValue("DataSourceCriteria", value); }
    }
    [Category("Aspetto")]
    [Localizable(true)]
    public string CaptionForTrue {
        get { return this.GetValue<string>("CaptionForTrue"); }
        set { this.SetValue("CaptionForTrue", value); }
    }
    [Category("Aspetto")]
    [Localizable(true)]
    public string CaptionForFalse {
        get { return this.GetValue<string>("CaptionForFalse"); }
        set { this.SetValue("CaptionForFalse", value); }
    }
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string ImageForTrue {
        // The true and false images are held as strings picked through an image gallery editor;
        // this class does not resolve them to images.
        get { return this.GetValue<string>("ImageForTrue"); }
        set { this.SetValue("ImageForTrue", value); }
    }
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string ImageForFalse {
        get { return this.GetValue<string>("ImageForFalse"); }
        set { this.SetValue("ImageForFalse", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(ImageSizeMode.Zoom)]
    public ImageSizeMode ImageSizeMode {
        // The declared default for the stored value is Zoom, while the calculator above returns
        // Normal when there is no member; the two apply in different situations.
        get { return this.GetValue<ImageSizeMode>("ImageSizeMode"); }
        set { this.SetValue("ImageSizeMode", value); }
    }
    [Category("Dati")]
    [Localizable(true)]
    public string PredefinedValues {
        get { return this.GetValue<string>("PredefinedValues"); }
        set { this.SetValue("PredefinedValues", value); }
    }
    [Category("Comportamento")]
    public LookupEditorMode LookupEditorMode {
        get { return this.GetValue<LookupEditorMode>("LookupEditorMode"); }
        set { this.SetValue("LookupEditorMode", value); }
    }
    [Category("Comportamento")]
    public Boolean ImmediatePostData {
        get { return this.GetValue<bool>("ImmediatePostData"); }
        set { this.SetValue("ImmediatePostData", value); }
    }
    public IEnumerable<Type> PropertyEditorTypes {
        get { return this.GetValue<IEnumerable<Type>>("PropertyEditorTypes"); }
    }
    [Category("Aspetto")]
    [TypeConverter(typeof(StringToTypeConverterBase))]
    [RefreshProperties(RefreshProperties.All)]
    public Type PropertyEditorType {
        // RefreshProperties.All makes a property grid refresh every property when this one
        // changes, and the type converter lets the editor type be entered and shown as text.
        get { return this.GetValue<Type>("PropertyEditorType"); }
         set { this.SetValue("PropertyEditorType", value); }
     }
    [Category("Comportamento")]
    public Boolean AllowClear {
        // The stored AllowClear is read with the bool alias, which is the same type as its Boolean
        // declaration.
        get { return this.GetValue<bool>("AllowClear"); }
        set { this.SetValue("AllowClear", value); }
     }


    #endregion
    #region IModelToolTip Members
    [DefaultValue("")]
    [Localizable(true)]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public String ToolTip {
        get { return this.GetValue<String>("ToolTip"); }
        set { this.SetValue("ToolTip", value); }
    }
    #endregion
    #region IModelBandedLayoutItem Members
    public IModelBand OwnerBand {
        get { return this.GetValue<IModelBand>("OwnerBand"); }
        // OwnerBand can be set, while the Bands list beside it is read-only.
        set { this.SetValue("OwnerBand", value); }
    }
    public IModelList<IModelBand> Bands {
        get { return this.GetValue<IModelList<IModelBand>>("Bands"); }
    }
    #endregion
    #region IModelBandedColumnWin Members
    [Category("Layout")]
    public int RowIndex {
        get { return this.GetValue<int>("RowIndex"); }
        set { this.SetValue("RowIndex", value); }
     }
    [Category("Layout")]
    [DefaultValue(1)]
    public int BandColumnRowCount {
        // The declared default is 1 row per banded column, while RowIndex above has no declared
        // default.
        get { return this.GetValue<int>("BandColumnRowCount"); }
        set { this.SetValue("BandColumnRowCount", value); }
     }
    #endregion
	 #region IModelColumnWin Members
    public SummaryType GroupSummaryType {
         // The three group-summary settings carry no category attribute, unlike AllNodesSummary
         // after them.
         get { return this.GetValue<SummaryType>("GroupSummaryType"); }
         set { this.SetValue("GroupSummaryType", value); }
     }
    public String GroupSummaryFieldName {
         get { return this.GetValue<String>("GroupSummaryFieldName"); }
         set { this.SetValue("GroupSummaryFieldName", value); }
     }
    public ColumnSortOrder GroupSummarySortOrder {
         get { return this.GetValue<ColumnSortOrder>("GroupSummarySortOrder"); }
         set { this.SetValue("GroupSummarySortOrder", value); }
     }
    [Category("Comportamento")]
    public Boolean AllNodesSummary {
         // AllNodesSummary is the one setting in this group marked with a category for
         // property-grid grouping.
         get { return this.GetValue<Boolean>("AllNodesSummary"); }
         set { this.SetValue("AllNodesSummary", value); }
     }
    #endregion
	
	 #region IModelPropertyEditorLinkView Members
    public IModelList<IModelListView> LinkViews {
         get { return this.GetValue<IModelList<IModelListView>>("LinkViews"); }
     }
    [Category("Aspetto")]
    public IModelListView LinkView {
         get { return this.GetValue<IModelListView>("LinkView"); }
         // LinkView can be set, while the LinkViews list above is read-only and has its own
         // calculator.
         set { this.SetValue("LinkView", value); }
     }
    #endregion
	
	#region IModelToolTipOptions Members
    [DefaultValue("")]
    [Localizable(true)]
    public String ToolTipTitle {
        get { return this.GetValue<String>("ToolTipTitle"); }
        set { this.SetValue("ToolTipTitle", value); }
    }
    [DefaultValue(ToolTipIconType.None)]
    public ToolTipIconType ToolTipIconType {
        // The declared default is ToolTipIconType.None, whereas the calculator above returns
        // default(ToolTipIconType) when the member has no tooltip options.
        get { return this.GetValue<ToolTipIconType>("ToolTipIconType"); }
        set { this.SetValue("ToolTipIconType", value); }
    }
    #endregion
	
    string IModelLayoutElement.Id {
        // Forwards to the base node's Id, so a value assigned through an IModelLayoutElement
        // reference changes this node's own identifier.
        get { return base.Id; }
        set { base.Id = value; }
    }
}
