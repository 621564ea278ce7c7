/*
 * Defines a layout model node for a tabbed group: a node list whose children are typed
 * IModelLayoutGroup, plus settings for multi-line tabs, flow direction, relative size, caption
 * text and caption options. Caption location, alignments and word wrap each pair a keyed property
 * with calculators. These pass this node to ModelLayoutElementWithCaptionOptionsLogic, the helper
 * ModelLayoutViewItem also uses. Each has a static wrapper that casts a bare ModelNode back to
 * ModelTabbedGroup and boxes the result. Unlike the single-item layout nodes, it has no size
 * constraints and no horizontal or vertical alignment.
 */
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Utils;
#pragma warning disable 1591

namespace DevExpress.ExpressApp.Model {
    
    
    /// <summary>
    /// Inheriting ModelNodeList&lt;IModelLayoutGroup&gt; instead of ModelNode makes the group a
    /// typed container whose children are layout groups.
    /// </summary>
    public class ModelTabbedGroup : ModelNodeList<IModelLayoutGroup>, IModelTabbedGroup, IModelViewLayoutElement, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions {
        public ModelTabbedGroup(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelTabbedGroup_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelTabbedGroup(nodeInfo, nodeId);
        }
        [Category("Aspetto")]
        public bool MultiLine {
            get {return GetValue<bool>("MultiLine");}
            set {SetValue<bool>("MultiLine", value);}
        }
        /// <summary>
        /// DefaultValue(FlowDirection.Vertical) is metadata for designers and property grids;
        /// MultiLine above declares none.
        /// </summary>
        [DefaultValue(FlowDirection.Vertical)]
        [Category("Comportamento")]
        public FlowDirection Direction {
            get {return GetValue<FlowDirection>("Direction");}
            set {SetValue<FlowDirection>("Direction", value);}
        }
        [Category("Layout")]
        public double RelativeSize {
            get {return GetValue<double>("RelativeSize");}
            set {SetValue<double>("RelativeSize", value);}
        }
        [Localizable(true)]
        public string Caption {
            get {return GetValue<string>("Caption");}
            set {SetValue<string>("Caption", value);}
        }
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
        public Locations GetCaptionLocationCalculator() {
            return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
        }
        /// <summary>
        /// Casts to ModelTabbedGroup, so passing a ModelLayoutViewItem raises InvalidCastException
        /// even though that class exposes the same caption options and its own matching calculator.
        /// </summary>
        public static object GetStaticCaptionLocationCalculator(ModelNode node) {
            return ((ModelTabbedGroup)node).GetCaptionLocationCalculator();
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
            return ((ModelTabbedGroup)node).GetCaptionHorizontalAlignmentCalculator();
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
            return ((ModelTabbedGroup)node).GetCaptionVerticalAlignmentCalculator();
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
            return ((ModelTabbedGroup)node).GetCaptionWordWrapCalculator();
        }
        #region IModelViewLayoutElement
        /// <summary>
        /// Through IModelViewLayoutElement, Id is the base node Id; the explicit form keeps this
        /// member off the class's public surface.
        /// </summary>
        String IModelViewLayoutElement.Id {
            get {return base.Id;}
            set {base.Id = value;}
        }
        #endregion
    }
}
