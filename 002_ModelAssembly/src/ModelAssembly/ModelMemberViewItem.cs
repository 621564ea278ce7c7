/*
 * Defines a model node for one member-bound item in a view. Each setting is stored as a named node
 * value through GetValue and SetValue, which it inherits from ModelNode. Most settings have a pair
 * of calculators: an instance method that works out a value, and a static wrapper that takes a
 * ModelNode, casts it to this class and returns the result boxed as Object. Most instance
 * calculators copy the same-named setting from the node that ModelMember returns, or return null,
 * zero or false when there is no member. A smaller group hands the work to
 * ModelMemberViewItemDomainLogic. The explicit Id member lets layout code read and rename the same
 * identifier the node uses.
 */
namespace ModelAssembly
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Win.Core.ModelEditor;
    using DevExpress.Utils;
    using DevExpress.Persistent.Base;

    /// <summary>
    /// Implements the member view item, common member, tooltip, tooltip options and layout element
    /// interfaces on one node, so a caller typed against any of them gets this same instance. Each
    /// property reads and writes through a string key equal to its own name, so renaming a property
    /// without changing its key string splits the two apart.
    /// </summary>
    public class ModelMemberViewItem : ModelNode, IModelMemberViewItem, IModelCommonMemberViewItem, IModelToolTip, IModelLayoutElement, IModelToolTipOptions, IModelNode {
        // Fields...
        private ModelMemberViewItemDomainLogic logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic = new ModelMemberViewItemDomainLogic();

        // Methods...

        public ModelMemberViewItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }

        /// <summary>
        /// A static factory with the constructor's parameters and a ModelNode return type. It lets
        /// the node be created through a method reference instead of a direct constructor call; it
        /// adds no setup beyond the constructor.
        /// </summary>
        public static ModelNode ModelMemberViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMemberViewItem(nodeInfo, nodeId);
        }

        /// <summary>
        /// Resolves the linked member through the instance field, passing this node as the only
        /// input. The mirror-style calculators further down read ModelMember rather than calling
        /// this method directly.
        /// </summary>
        public IModelMember GetModelMemberCalculator() {
            return this.logic_DevExpress_ExpressApp_Model_DomainLogics_ModelMemberViewItemDomainLogic.Get_ModelMember(this);
        }

        /// <summary>
        /// Every static wrapper in this class has this shape: it casts the given node to
        /// ModelMemberViewItem and returns the instance result as Object, boxing value types such
        /// as Int32 and enums. A node of another class throws InvalidCastException and a null node
        /// throws NullReferenceException, so callers must pass only this class.
        /// </summary>
        public static Object GetStaticModelMemberCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetModelMemberCalculator();
        }

        /// <summary>
        /// The data source property and criteria property are not copied from ModelMember. Static
        /// domain logic computes them wholly, with this node as its input.
        /// </summary>
        public String GetDataSourcePropertyCalculator() {
            return ModelMemberViewItemDomainLogic.Get_DataSourceProperty(this);
        }

        public static Object GetStaticDataSourcePropertyCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDataSourcePropertyCalculator();
        }

        public String GetDataSourceCriteriaPropertyCalculator() {
            return ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty(this);
        }

        public static Object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDataSourceCriteriaPropertyCalculator();
        }

        /// <summary>
        /// MaxLength is an Int32 computed by the domain logic, not read from the linked member, so
        /// a member with no length setting does not affect it here.
        /// </summary>
        public Int32 GetMaxLengthCalculator() {
            return ModelMemberViewItemDomainLogic.Get_MaxLength(this);
        }

        public static Object GetStaticMaxLengthCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetMaxLengthCalculator();
        }

        /// <summary>
        /// Views has only a getter in this class, so the value returned here is not something a
        /// caller of this node can assign.
        /// </summary>
        public IModelList<IModelView> GetViewsCalculator() {
            return ModelMemberViewItemDomainLogic.Get_Views(this);
        }

        public static Object GetStaticViewsCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetViewsCalculator();
        }

        /// <summary>
        /// ParentView is also getter-only. It comes from the domain logic with this node as input,
        /// not from ModelMember.
        /// </summary>
        public IModelView GetParentViewCalculator() {
            return ModelMemberViewItemDomainLogic.Get_ParentView(this);
        }

        public static Object GetStaticParentViewCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetParentViewCalculator();
        }

        /// <summary>
        /// The four image editor calculators (custom height, mode, fixed width and fixed height)
        /// all delegate to static domain logic in the same way. The mode is an enum and the other
        /// three are Int32 values.
        /// </summary>
        public Int32 GetImageEditorCustomHeightCalculator() {
            return ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight(this);
        }

        public static Object GetStaticImageEditorCustomHeightCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageEditorCustomHeightCalculator();
        }

        public ImageEditorMode GetImageEditorModeCalculator() {
            return ModelMemberViewItemDomainLogic.Get_ImageEditorMode(this);
        }

        public static Object GetStaticImageEditorModeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageEditorModeCalculator();
        }

        public Int32 GetImageEditorFixedWidthCalculator() {
            return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth(this);
        }

        public static Object GetStaticImageEditorFixedWidthCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageEditorFixedWidthCalculator();
        }

        public Int32 GetImageEditorFixedHeightCalculator() {
            return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight(this);
        }

        public static Object GetStaticImageEditorFixedHeightCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageEditorFixedHeightCalculator();
        }

        /// <summary>
        /// From here on, most calculators mirror a setting of the linked member. With no member
        /// they return null for strings, types and sequences, false for Boolean, and 0 for integers
        /// and enums; otherwise they return the member's value of the same name. Example: if
        /// ModelMember is null the result is null; if the member's EditMask is some mask string,
        /// exactly that string is returned.
        /// </summary>
        public String GetEditMaskCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.EditMask;
        }

        public static Object GetStaticEditMaskCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetEditMaskCalculator();
        }

        /// <summary>
        /// Returning the literal 0 yields the EditMaskType member whose numeric value is zero. C#
        /// lets the constant 0 convert to any enum without a cast, and the same rule covers the
        /// other enum calculators below.
        /// </summary>
        public EditMaskType GetEditMaskTypeCalculator() {
            if( ModelMember == null ) {
                return 0;
            }
            return ModelMember.EditMaskType;
        }

        public static Object GetStaticEditMaskTypeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetEditMaskTypeCalculator();
        }

        /// <summary>
        /// With no member this returns false. An item without a linked member therefore reports
        /// IsPassword as false, whatever settings other nodes hold.
        /// </summary>
        public Boolean GetIsPasswordCalculator() {
            if( ModelMember == null ) {
                return false;
            }
            return ModelMember.IsPassword;
        }

        public static Object GetStaticIsPasswordCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetIsPasswordCalculator();
        }

        public String GetDisplayFormatCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.DisplayFormat;
        }

        public static Object GetStaticDisplayFormatCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDisplayFormatCalculator();
        }

        /// <summary>
        /// The member's caption is passed through unchanged, so a null caption on the member stays
        /// null here as well; no text is built from PropertyName or other settings.
        /// </summary>
        public String GetCaptionCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.Caption;
        }

        public static Object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetCaptionCalculator();
        }

        /// <summary>
        /// A missing member gives 0 rows, the Int32 default, not a minimum of one.
        /// </summary>
        public Int32 GetRowCountCalculator() {
            if( ModelMember == null ) {
                return 0;
            }
            return ModelMember.RowCount;
        }

        public static Object GetStaticRowCountCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetRowCountCalculator();
        }

        /// <summary>
        /// A missing member yields false, so the AllowEdit derived for an item with no linked
        /// member is off, not on.
        /// </summary>
        public Boolean GetAllowEditCalculator() {
            if( ModelMember == null ) {
                return false;
            }
            return ModelMember.AllowEdit;
        }

        public static Object GetStaticAllowEditCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetAllowEditCalculator();
        }

        public String GetLookupPropertyCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.LookupProperty;
        }

        public static Object GetStaticLookupPropertyCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetLookupPropertyCalculator();
        }

        /// <summary>
        /// The null-mode enum falls back to its zero member when there is no linked member,
        /// matching the other enum calculators.
        /// </summary>
        public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator() {
            if( ModelMember == null ) {
                return 0;
            }
            return ModelMember.DataSourcePropertyIsNullMode;
        }

        public static Object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDataSourcePropertyIsNullModeCalculator();
        }

        /// <summary>
        /// Both criteria strings, the one used when the data source property is null and the
        /// general one, copy the member's text as it is, without parsing or checking it.
        /// </summary>
        public String GetDataSourcePropertyIsNullCriteriaCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.DataSourcePropertyIsNullCriteria;
        }

        public static Object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDataSourcePropertyIsNullCriteriaCalculator();
        }

        public String GetDataSourceCriteriaCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.DataSourceCriteria;
        }

        public static Object GetStaticDataSourceCriteriaCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetDataSourceCriteriaCalculator();
        }

        /// <summary>
        /// The true and false captions and images each copy one member value on its own. Setting
        /// one of them on this node leaves the other three untouched, because each uses its own
        /// key.
        /// </summary>
        public String GetCaptionForTrueCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.CaptionForTrue;
        }

        public static Object GetStaticCaptionForTrueCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetCaptionForTrueCalculator();
        }

        public String GetCaptionForFalseCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.CaptionForFalse;
        }

        public static Object GetStaticCaptionForFalseCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetCaptionForFalseCalculator();
        }

        public String GetImageForTrueCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.ImageForTrue;
        }

        public static Object GetStaticImageForTrueCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageForTrueCalculator();
        }

        public String GetImageForFalseCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.ImageForFalse;
        }

        public static Object GetStaticImageForFalseCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageForFalseCalculator();
        }

        /// <summary>
        /// ImageSizeMode falls back to the enum's zero member when no member is linked.
        /// </summary>
        public ImageSizeMode GetImageSizeModeCalculator() {
            if( ModelMember == null ) {
                return 0;
            }
            return ModelMember.ImageSizeMode;
        }

        public static Object GetStaticImageSizeModeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImageSizeModeCalculator();
        }

        /// <summary>
        /// PredefinedValues is returned as the member's raw string. Nothing here splits it into
        /// separate values.
        /// </summary>
        public String GetPredefinedValuesCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.PredefinedValues;
        }

        public static Object GetStaticPredefinedValuesCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetPredefinedValuesCalculator();
        }

        /// <summary>
        /// LookupEditorMode uses the same zero-enum fallback as the other mirrored enums.
        /// </summary>
        public LookupEditorMode GetLookupEditorModeCalculator() {
            if( ModelMember == null ) {
                return 0;
            }
            return ModelMember.LookupEditorMode;
        }

        public static Object GetStaticLookupEditorModeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetLookupEditorModeCalculator();
        }

        /// <summary>
        /// ImmediatePostData is false with no member and otherwise equals the member's flag.
        /// </summary>
        public Boolean GetImmediatePostDataCalculator() {
            if( ModelMember == null ) {
                return false;
            }
            return ModelMember.ImmediatePostData;
        }

        public static Object GetStaticImmediatePostDataCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetImmediatePostDataCalculator();
        }

        /// <summary>
        /// Returns the member's own sequence reference when a member exists. This method makes no
        /// copy, and with no member the result is null rather than an empty sequence.
        /// </summary>
        public IEnumerable<Type> GetPropertyEditorTypesCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.PropertyEditorTypes;
        }

        public static Object GetStaticPropertyEditorTypesCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetPropertyEditorTypesCalculator();
        }

        /// <summary>
        /// The editor type comes straight from the member, or null with no member.
        /// </summary>
        public Type GetPropertyEditorTypeCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.PropertyEditorType;
        }

        public static Object GetStaticPropertyEditorTypeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetPropertyEditorTypeCalculator();
        }

        /// <summary>
        /// Unlike its mirror-style neighbours, AllowClear is not copied from ModelMember. The
        /// static domain logic computes it from this node.
        /// </summary>
        public Boolean GetAllowClearCalculator() {
            return ModelMemberViewItemDomainLogic.Get_AllowClear(this);
        }

        public static Object GetStaticAllowClearCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetAllowClearCalculator();
        }

        /// <summary>
        /// A plain null check is enough here because IModelMember itself exposes ToolTip, so no
        /// interface test is needed.
        /// </summary>
        public String GetToolTipCalculator() {
            if( ModelMember == null ) {
                return null;
            }
            return ModelMember.ToolTip;
        }

        public static Object GetStaticToolTipCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetToolTipCalculator();
        }

        /// <summary>
        /// The is test also covers a null member, since null is never an instance of an interface.
        /// This returns null both when there is no member and when the member does not implement
        /// IModelToolTipOptions. Example: a member that has a ToolTip but lacks that interface
        /// still gives a null title.
        /// </summary>
        public String GetToolTipTitleCalculator() {
            if( !(ModelMember is IModelToolTipOptions) ) {
                return null;
            }
            return ((IModelToolTipOptions)ModelMember).ToolTipTitle;
        }

        public static Object GetStaticToolTipTitleCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetToolTipTitleCalculator();
        }

        /// <summary>
        /// Uses the same interface test as the title and falls back to the zero enum member when
        /// the member lacks IModelToolTipOptions or is null.
        /// </summary>
        public ToolTipIconType GetToolTipIconTypeCalculator() {
            if( !(ModelMember is IModelToolTipOptions) ) {
                return 0;
            }
            return ((IModelToolTipOptions)ModelMember).ToolTipIconType;
        }

        public static Object GetStaticToolTipIconTypeCalculator(ModelNode node) {
            return ((ModelMemberViewItem)node).GetToolTipIconTypeCalculator();
        }

        // Properties...

        // IModelMemberViewItem

        [Category("Dati")]
        public IModelMember ModelMember {
            // A read-only link to the member this item shows. Every mirror-style calculator above
            // reads it first, so a null here makes them all return their null, false or 0 results.
            get { return GetValue<IModelMember>("ModelMember"); }
        }

        /// <summary>
        /// The Category attributes only group properties under the given names in a property grid;
        /// they do not change stored values or behaviour.
        /// </summary>
        [Category("Dati")]
        public String DataSourceProperty {
            get { return GetValue<String>("DataSourceProperty"); }
            set { SetValue<String>("DataSourceProperty", value); }
        }

        [Category("Dati")]
        public String DataSourceCriteriaProperty {
            get { return GetValue<String>("DataSourceCriteriaProperty"); }
            set { SetValue<String>("DataSourceCriteriaProperty", value); }
        }

        /// <summary>
        /// No calculator in this class derives PropertyName; it is a plain stored value read and
        /// written under its own key.
        /// </summary>
        [Category("Dati")]
        public String PropertyName {
            get { return GetValue<String>("PropertyName"); }
            set { SetValue<String>("PropertyName", value); }
        }

        /// <summary>
        /// MaxLength can be set here and stored under its key, while GetMaxLengthCalculator works
        /// out a value through the domain logic.
        /// </summary>
        [Category("Layout")]
        public Int32 MaxLength {
            get { return GetValue<Int32>("MaxLength"); }
            set { SetValue<Int32>("MaxLength", value); }
        }

        /// <summary>
        /// Views is exposed with a getter only, unlike View below, which can also be set.
        /// </summary>
        public IModelList<IModelView> Views {
            get { return GetValue<IModelList<IModelView>>("Views"); }
        }

        [Category("Aspetto")]
        public IModelView View {
            // View is settable and stored under its own key, separate from the Views list and from
            // ParentView.
            get { return GetValue<IModelView>("View"); }
            set { SetValue<IModelView>("View", value); }
        }

        /// <summary>
        /// ParentView has no setter, so this class offers no way to move the item to another view
        /// through it.
        /// </summary>
        public IModelView ParentView {
            get { return GetValue<IModelView>("ParentView"); }
        }

        [Category("Layout")]
        public Int32 ImageEditorCustomHeight {
            get { return GetValue<Int32>("ImageEditorCustomHeight"); }
            set { SetValue<Int32>("ImageEditorCustomHeight", value); }
        }

        [Category("Aspetto")]
        public ImageEditorMode ImageEditorMode {
            get { return GetValue<ImageEditorMode>("ImageEditorMode"); }
            set { SetValue<ImageEditorMode>("ImageEditorMode", value); }
        }

        [Category("Layout")]
        public Int32 ImageEditorFixedWidth {
            get { return GetValue<Int32>("ImageEditorFixedWidth"); }
            set { SetValue<Int32>("ImageEditorFixedWidth", value); }
        }

        [Category("Layout")]
        public Int32 ImageEditorFixedHeight {
            get { return GetValue<Int32>("ImageEditorFixedHeight"); }
            set { SetValue<Int32>("ImageEditorFixedHeight", value); }
        }

        // IModelCommonMemberViewItem

        [Category("Formato")]
        [Localizable(true)]
        [Editor(@"DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String EditMask {
            // The Editor attribute names the mask editor control by an assembly-qualified string,
            // so that type is resolved by name when a grid asks for a UITypeEditor. Localizable
            // marks the mask as a value that can differ per culture.
            get { return GetValue<String>("EditMask"); }
            set { SetValue<String>("EditMask", value); }
        }

        [Category("Formato")]
        public EditMaskType EditMaskType {
            // The mask type is stored separately from the mask string, so changing one does not
            // reset the other.
            get { return GetValue<EditMaskType>("EditMaskType"); }
            set { SetValue<EditMaskType>("EditMaskType", value); }
        }

        [Category("Comportamento")]
        public Boolean IsPassword {
            get { return GetValue<Boolean>("IsPassword"); }
            set { SetValue<Boolean>("IsPassword", value); }
        }

        [Category("Formato")]
        [Localizable(true)]
        public String DisplayFormat {
            get { return GetValue<String>("DisplayFormat"); }
            set { SetValue<String>("DisplayFormat", value); }
        }

        /// <summary>
        /// Caption has Localizable but no Category, so a grid shows it under its default category
        /// rather than one of the named groups.
        /// </summary>
        [Localizable(true)]
        public String Caption {
            get { return GetValue<String>("Caption"); }
            set { SetValue<String>("Caption", value); }
        }

        [Category("Layout")]
        public Int32 RowCount {
            get { return GetValue<Int32>("RowCount"); }
            set { SetValue<Int32>("RowCount", value); }
        }

        [Category("Comportamento")]
        public Boolean AllowEdit {
            get { return GetValue<Boolean>("AllowEdit"); }
            set { SetValue<Boolean>("AllowEdit", value); }
        }

        [Category("Dati")]
        public String LookupProperty {
            get { return GetValue<String>("LookupProperty"); }
            set { SetValue<String>("LookupProperty", value); }
        }

        [Category("Dati")]
        public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
            // The null-mode setting and the criteria property below it are related settings, but
            // each is stored under its own key.
            get { return GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); }
            set { SetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value); }
        }

        [Category("Dati")]
        [Editor(@"DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String DataSourcePropertyIsNullCriteria {
            // Both criteria strings use the criteria editor control, which is also named by
            // string, so the grid resolves it only when that editor is requested.
            get { return GetValue<String>("DataSourcePropertyIsNullCriteria"); }
            set { SetValue<String>("DataSourcePropertyIsNullCriteria", value); }
        }

        [Category("Dati")]
        [Editor(@"DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String DataSourceCriteria {
            get { return GetValue<String>("DataSourceCriteria"); }
            set { SetValue<String>("DataSourceCriteria", value); }
        }

        [Category("Aspetto")]
        [Localizable(true)]
        public String CaptionForTrue {
            get { return GetValue<String>("CaptionForTrue"); }
            set { SetValue<String>("CaptionForTrue", value); }
        }

        [Category("Aspetto")]
        [Localizable(true)]
        public String CaptionForFalse {
            get { return GetValue<String>("CaptionForFalse"); }
            set { SetValue<String>("CaptionForFalse", value); }
        }

        [Category("Aspetto")]
        [Editor(@"DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String ImageForTrue {
            // Both image properties name the image gallery editor. They store only a string, not
            // image data.
            get { return GetValue<String>("ImageForTrue"); }
            set { SetValue<String>("ImageForTrue", value); }
        }

        [Category("Aspetto")]
        [Editor(@"DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public String ImageForFalse {
            get { return GetValue<String>("ImageForFalse"); }
            set { SetValue<String>("ImageForFalse", value); }
        }

        [DefaultValue(ImageSizeMode.Zoom)]
        [Category("Comportamento")]
        public ImageSizeMode ImageSizeMode {
            // DefaultValue(Zoom) only tells the grid which value counts as the default for display
            // and reset. It does not assign Zoom to the node.
            get { return GetValue<ImageSizeMode>("ImageSizeMode"); }
            set { SetValue<ImageSizeMode>("ImageSizeMode", value); }
        }

        [Category("Dati")]
        [Localizable(true)]
        public String PredefinedValues {
            // The predefined values are Localizable, so each culture can store its own raw string.
            get { return GetValue<String>("PredefinedValues"); }
            set { SetValue<String>("PredefinedValues", value); }
        }

        [Category("Comportamento")]
        public LookupEditorMode LookupEditorMode {
            get { return GetValue<LookupEditorMode>("LookupEditorMode"); }
            set { SetValue<LookupEditorMode>("LookupEditorMode", value); }
        }

        [Category("Comportamento")]
        public Boolean ImmediatePostData {
            get { return GetValue<Boolean>("ImmediatePostData"); }
            set { SetValue<Boolean>("ImmediatePostData", value); }
        }

        public IEnumerable<Type> PropertyEditorTypes {
            // PropertyEditorTypes is read-only here; the set of editor types is not changed
            // through this node.
            get { return GetValue<IEnumerable<Type>>("PropertyEditorTypes"); }
        }

        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(@"DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Aspetto")]
        public Type PropertyEditorType {
            // RefreshProperties.All makes the grid re-read every property after this one changes.
            // The TypeConverter, named by string, converts between text and Type so the grid can
            // show and accept the editor type.
            get { return GetValue<Type>("PropertyEditorType"); }
            set { SetValue<Type>("PropertyEditorType", value); }
        }

        [Category("Comportamento")]
        public Boolean AllowClear {
            // AllowClear is stored under its own key here, while its calculator takes its value
            // from domain logic rather than from the member.
            get { return GetValue<Boolean>("AllowClear"); }
            set { SetValue<Boolean>("AllowClear", value); }
        }

        // IModelToolTip

        [Localizable(true)]
        [DefaultValue("")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public String ToolTip {
            // The multiline string editor lets the grid edit tooltip text across several lines.
            // DefaultValue of an empty string marks empty as the default for display and reset,
            // not as an assigned value.
            get { return GetValue<String>("ToolTip"); }
            set { SetValue<String>("ToolTip", value); }
        }

        // IModelToolTipOptions

        [Localizable(true)]
        [DefaultValue("")]
        public String ToolTipTitle {
            // The title shares the empty-string default marking with ToolTip, but it is stored
            // under its own key.
            get { return GetValue<String>("ToolTipTitle"); }
            set { SetValue<String>("ToolTipTitle", value); }
        }

        [DefaultValue(ToolTipIconType.None)]
        public ToolTipIconType ToolTipIconType {
            // DefaultValue(None) only marks None as the grid default for the icon; the stored
            // value comes from GetValue.
            get { return GetValue<ToolTipIconType>("ToolTipIconType"); }
            set { SetValue<ToolTipIconType>("ToolTipIconType", value); }
        }

        #region IModelLayoutElement Members

        /// <summary>
        /// This explicit implementation forwards to the node's own Id, so code typed as
        /// IModelLayoutElement reads the same identifier as other callers. Setting it through this
        /// interface renames the node for every caller.
        /// </summary>
        string IModelLayoutElement.Id {
          get { return base.Id; }
          set { base.Id = value; }
        }

        #endregion
    }
}
