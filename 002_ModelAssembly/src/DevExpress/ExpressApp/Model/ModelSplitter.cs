/*
 * Defines a layout model node for a splitter, holding size constraints, min and max sizes,
 * relative size and alignments. These are keyed node values read and written through the inherited
 * GetValue and SetValue. Its members match ModelSeparator's one for one, but nothing shared
 * between the two classes keeps them alike, so an edit to one is not carried over to the other.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System;
using DevExpress.ExpressApp.Win.SystemModule;
using System.Drawing;
using System.ComponentModel;

#pragma warning disable 1591

namespace DevExpress.ExpressApp.Model {
    
    
    public class ModelSplitter : ModelNode, IModelSplitter, IModelLayoutItem, IModelViewLayoutElement, ISupportControlAlignment {
        public ModelSplitter(ModelNodeInfo nodeInfo, String nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Factory matching the (ModelNodeInfo, String) to ModelNode shape; it returns a new
        /// ModelSplitter each time.
        /// </summary>
        public static ModelNode ModelSplitter_CreateNode(ModelNodeInfo nodeInfo, String nodeId) {
            return new ModelSplitter(nodeInfo, nodeId);
        }
        [Category("Layout")]
        public XafSizeConstraintsType SizeConstraintsType {
            get {return GetValue<XafSizeConstraintsType>("SizeConstraintsType");}
            set {SetValue<XafSizeConstraintsType>("SizeConstraintsType", value);}
        }
        [Category("Layout")]
        public Size MinSize {
            // Size is a struct, so setting Width on the returned value does not compile. To change
            // the stored size, assign a whole new Size through the setter.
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
        [DefaultValue(StaticVerticalAlign.NotSet)]
        [Category("Aspetto")]
        public StaticVerticalAlign VerticalAlign {
            get {return GetValue<StaticVerticalAlign>("VerticalAlign");}
            set {SetValue<StaticVerticalAlign>("VerticalAlign", value);}
        }
        #region IModelViewLayoutElement
        String IModelViewLayoutElement.Id {
            // Reading or writing Id through the interface touches the base node Id.
            get {return base.Id;}
            set {base.Id = value;}
        }
        #endregion
    }
}
