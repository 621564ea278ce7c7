/*
 * Describes a layout item that places a view item in a layout. The target view item, size
 * constraints, alignment, caption options, tooltip and text alignment mode are stored as keyed
 * values on the node. Several properties come with a pair of calculators. An instance method hands
 * this node to a logic class (ModelLayoutViewItemLogic, ModelLayoutElementWithCaptionOptionsLogic
 * or WinLayoutItemLogic) and returns its result. A static wrapper takes a bare ModelNode, casts it
 * to ModelLayoutViewItem and returns that result boxed as object.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using System;
using System.Drawing;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using System.ComponentModel;
#pragma warning disable 1591

namespace DevExpress.ExpressApp.Model {
    
    public class ModelLayoutViewItem : ModelNode, IModelLayoutViewItem, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment, IModelToolTip, IModelToolTipOptions, IModelWinLayoutItem, IModelLayoutElementWithCaptionOptions {
        public ModelLayoutViewItem(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Factory with the same (ModelNodeInfo, String) shape as the other layout nodes'
        /// factories; each call returns a new ModelLayoutViewItem.
        /// </summary>
        public static ModelNode ModelLayoutViewItem_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelLayoutViewItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Category attributes only group properties in a property grid; the category names are
        /// used as written.
        /// </summary>
        [Category("Layout")]
        public IModelViewItem ViewItem {
            get {return GetValue<IModelViewItem>("ViewItem");}
            set {SetValue<IModelViewItem>("ViewItem", value);}
        }
        /// <summary>
        /// Read-only, with no setter: the list comes from what GetValue returns for "ViewItems".
        /// GetViewItemsCalculator is the paired computation through
        /// ModelLayoutViewItemLogic.Get_ViewItems.
        /// </summary>
        public IModelList<IModelViewItem> ViewItems {
            get {return GetValue<IModelList<IModelViewItem>>("ViewItems");}
        }
        public IModelList<IModelViewItem> GetViewItemsCalculator() {
            return ModelLayoutViewItemLogic.Get_ViewItems(this);
        }
        /// <summary>
        /// The static form accepts any ModelNode and casts it. A node of another type raises
        /// InvalidCastException, a null node raises NullReferenceException, and the list comes back
        /// typed as object.
        /// </summary>
        public static object GetStaticViewItemsCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetViewItemsCalculator();
        }
        [Category("Layout")]
        public XafSizeConstraintsType SizeConstraintsType {
            get {return GetValue<XafSizeConstraintsType>("SizeConstraintsType");}
            set {SetValue<XafSizeConstraintsType>("SizeConstraintsType", value);}
        }
        [Category("Layout")]
        public Size MinSize {
            get {return GetValue<Size>("MinSize");}
            set {SetValue<Size>("MinSize", value);}
        }
        [Category("Layout")]
        public Size MaxSize {
            get {return GetValue<Size>("MaxSize");}
            set {SetValue<Size>("MaxSize", value);}
        }
        [Category("Layout")]
        public double RelativeSize {
            get {return GetValue<double>("RelativeSize");}
            set {SetValue<double>("RelativeSize", value);}
        }
        [DefaultValue(StaticHorizontalAlign.NotSet)]
        [Category("Aspetto")]
        public StaticHorizontalAlign HorizontalAlign {
            get {return GetValue<StaticHorizontalAlign>("HorizontalAlign");}
            set {SetValue<StaticHorizontalAlign>("HorizontalAlign", value);}
        }
        /// <summary>
        /// HorizontalAlign and VerticalAlign get calculators in ModelLayoutViewItemLogic here.
        /// ModelLabel, ModelSeparator and ModelSplitter carry the same two properties but declare
        /// no such calculators.
        /// </summary>
        public StaticHorizontalAlign GetHorizontalAlignCalculator() {
            return ModelLayoutViewItemLogic.Get_HorizontalAlign(this);
        }
        public static object GetStaticHorizontalAlignCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetHorizontalAlignCalculator();
        }
        [DefaultValue(StaticVerticalAlign.NotSet)]
        [Category("Aspetto")]
        public StaticVerticalAlign VerticalAlign {
            get {return GetValue<StaticVerticalAlign>("VerticalAlign");}
            set {SetValue<StaticVerticalAlign>("VerticalAlign", value);}
        }
        public StaticVerticalAlign GetVerticalAlignCalculator() {
            return ModelLayoutViewItemLogic.Get_VerticalAlign(this);
        }
        public static object GetStaticVerticalAlignCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetVerticalAlignCalculator();
        }
        /// <summary>
        /// Nullable, so a stored null is distinct from false and readers must handle three states.
        /// </summary>
        [Category("Comportamento")]
        public Boolean? ShowCaption {
            get {return GetValue<Boolean?>("ShowCaption");}
            set {SetValue<Boolean?>("ShowCaption", value);}
        }
        [Category("Aspetto")]
        public Locations CaptionLocation {
            get {return GetValue<Locations>("CaptionLocation");}
            set {SetValue<Locations>("CaptionLocation", value);}
        }
        /// <summary>
        /// Delegates to ModelLayoutElementWithCaptionOptionsLogic, the same helper ModelTabbedGroup
        /// calls for its caption settings, so a change there affects both node types.
        /// </summary>
        public Locations GetCaptionLocationCalculator() {
            return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
        }
        public static object GetStaticCaptionLocationCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetCaptionLocationCalculator();
        }
        [Category("Aspetto")]
        public HorzAlignment CaptionHorizontalAlignment {
            get {return GetValue<HorzAlignment>("CaptionHorizontalAlignment");}
            set {SetValue<HorzAlignment>("CaptionHorizontalAlignment", value);}
        }
        public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
            return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
        }
        public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetCaptionHorizontalAlignmentCalculator();
        }
        [Category("Aspetto")]
        public VertAlignment CaptionVerticalAlignment {
            get {return GetValue<VertAlignment>("CaptionVerticalAlignment");}
            set {SetValue<VertAlignment>("CaptionVerticalAlignment", value);}
        }
        public VertAlignment GetCaptionVerticalAlignmentCalculator() {
            return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
        }
        public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetCaptionVerticalAlignmentCalculator();
        }
        [Category("Aspetto")]
        public WordWrap CaptionWordWrap {
            get {return GetValue<WordWrap>("CaptionWordWrap");}
            set {SetValue<WordWrap>("CaptionWordWrap", value);}
        }
        public WordWrap GetCaptionWordWrapCalculator() {
            return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
        }
        public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetCaptionWordWrapCalculator();
        }
        /// <summary>
        /// The Editor attribute names the multiline string editor from System.Design, so a property
        /// grid offers multi-line input for the tooltip. DefaultValue("") declares the empty string
        /// as the value a property grid shows unbolded and can reset to.
        /// </summary>
        [Localizable(true)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ToolTip {
            get {return GetValue<string>("ToolTip");}
            set {SetValue<string>("ToolTip", value);}
        }
        /// <summary>
        /// Tooltip, title and icon type each have a calculator in ModelLayoutViewItemLogic. Each
        /// static wrapper boxes the result, so the ToolTipIconType enum comes back as a boxed
        /// value.
        /// </summary>
        public string GetToolTipCalculator() {
            return ModelLayoutViewItemLogic.Get_ToolTip(this);
        }
        public static object GetStaticToolTipCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetToolTipCalculator();
        }
        [DefaultValue("")]
        [Localizable(true)]
        public string ToolTipTitle {
            get {return GetValue<string>("ToolTipTitle");}
            set {SetValue<string>("ToolTipTitle", value);}
        }
        public string GetToolTipTitleCalculator() {
            return ModelLayoutViewItemLogic.Get_ToolTipTitle(this);
        }
        public static object GetStaticToolTipTitleCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetToolTipTitleCalculator();
        }
        [DefaultValue(ToolTipIconType.None)]
        public ToolTipIconType ToolTipIconType {
            get {return GetValue<ToolTipIconType>("ToolTipIconType");}
            set {SetValue<ToolTipIconType>("ToolTipIconType", value);}
        }
        public ToolTipIconType GetToolTipIconTypeCalculator() {
            return ModelLayoutViewItemLogic.Get_ToolTipIconType(this);
        }
        public static object GetStaticToolTipIconTypeCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetToolTipIconTypeCalculator();
        }
        /// <summary>
        /// DefaultValue(UseParentOptions) is property-grid metadata; the calculator below is the
        /// only member in this class that goes through WinLayoutItemLogic.
        /// </summary>
        [Category("Comportamento")]
        [DefaultValue(TextAlignModeItem.UseParentOptions)]
        public TextAlignModeItem TextAlignMode {
            get {return GetValue<TextAlignModeItem>("TextAlignMode");}
            set {SetValue<TextAlignModeItem>("TextAlignMode", value);}
        }
        public TextAlignModeItem GetTextAlignModeCalculator() {
            return WinLayoutItemLogic.Get_TextAlignMode(this);
        }
        public static object GetStaticTextAlignModeCalculator(ModelNode node) {
            return ((ModelLayoutViewItem)node).GetTextAlignModeCalculator();
        }
        #region IModelViewLayoutElement
        /// <summary>
        /// As in the other layout nodes, the interface Id forwards to the inherited node Id and can
        /// be read or written only through an IModelViewLayoutElement reference.
        /// </summary>
        String IModelViewLayoutElement.Id {
            get {return base.Id;}
            set {base.Id = value;}
        }
        #endregion
    }
}
