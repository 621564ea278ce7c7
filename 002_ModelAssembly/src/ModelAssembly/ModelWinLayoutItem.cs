/*
 * Models a Windows layout item with caption display options but no Caption property of its own.
 * Each property lives in the node under its own name. Each Get…Calculator passes this node to a
 * logic class: WinLayoutItemLogic for text alignment, and
 * ModelLayoutElementWithCaptionOptionsLogic for the caption location, alignments and word wrap.
 * The static calculators cast a bare ModelNode to this class and box the typed result, so code
 * that holds only the base type can reach them.
 */
namespace ModelAssembly
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Win.SystemModule;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;


	public class ModelWinLayoutItem : ModelNode, IModelWinLayoutItem, IModelLayoutElementWithCaptionOptions {
		/// <summary>
		/// TextAlignModeItem here differs from the TextAlignModeGroup used by the layout group, so
		/// the two classes cannot share this property's type or logic call.
		/// </summary>
		[Category("Comportamento")]
		[DefaultValue(TextAlignModeItem.UseParentOptions)]
		public TextAlignModeItem TextAlignMode {
			get { return GetValue<TextAlignModeItem>("TextAlignMode"); }
			set { SetValue<TextAlignModeItem>("TextAlignMode", value); }
		}
        /// <summary>
        /// A nullable flag: null is kept apart from false and has no declared default.
        /// </summary>
        [Category("Comportamento")]
        public Nullable<Boolean> ShowCaption {
            get { return GetValue<Nullable<Boolean>>("ShowCaption"); }
            set { SetValue<Nullable<Boolean>>("ShowCaption", value); }
        }
        [Category("Aspetto")]
        public Locations CaptionLocation {
            get { return GetValue<Locations>("CaptionLocation"); }
            set { SetValue<Locations>("CaptionLocation", value); }
        }
        [Category("Aspetto")]
        public HorzAlignment CaptionHorizontalAlignment {
            get { return GetValue<HorzAlignment>("CaptionHorizontalAlignment"); }
            set { SetValue<HorzAlignment>("CaptionHorizontalAlignment", value); }
        }
        [Category("Aspetto")]
        public VertAlignment CaptionVerticalAlignment {
            get { return GetValue<VertAlignment>("CaptionVerticalAlignment"); }
            set { SetValue<VertAlignment>("CaptionVerticalAlignment", value); }
        }
        [Category("Aspetto")]
        public WordWrap CaptionWordWrap {
            get { return GetValue<WordWrap>("CaptionWordWrap"); }
            set { SetValue<WordWrap>("CaptionWordWrap", value); }
        }


		public ModelWinLayoutItem(ModelNodeInfo nodeInfo, string nodeId)
			: base(nodeInfo, nodeId) { }
        public static ModelNode ModelWinLayoutItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { 
            return new ModelWinLayoutItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Delegates to WinLayoutItemLogic, a different class from the one the layout group uses
        /// for the same property.
        /// </summary>
        public TextAlignModeItem GetTextAlignModeCalculator() {
	        return WinLayoutItemLogic.Get_TextAlignMode(this);
        }

        /// <summary>
        /// The cast throws InvalidCastException when the node is a ModelWinLayoutGroup or any other
        /// class, even though that group exposes a method of the same name.
        /// </summary>
        public static object GetStaticTextAlignModeCalculator(ModelNode node) {
            return ((ModelWinLayoutItem)(node)).GetTextAlignModeCalculator();
        }

        public Locations GetCaptionLocationCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
        }

        public static object GetStaticCaptionLocationCalculator(ModelNode node) {
            return ((ModelWinLayoutItem)(node)).GetCaptionLocationCalculator();
        }

        public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
        }

        public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
            return ((ModelWinLayoutItem)(node)).GetCaptionHorizontalAlignmentCalculator();
        }

        public VertAlignment GetCaptionVerticalAlignmentCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
        }

        public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
            return ((ModelWinLayoutItem)(node)).GetCaptionVerticalAlignmentCalculator();
        }

        /// <summary>
        /// Like the other caption calculators, this passes the item as its options interface, so
        /// changing ModelLayoutElementWithCaptionOptionsLogic changes both items and groups.
        /// </summary>
        public WordWrap GetCaptionWordWrapCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
        }

        public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
            return ((ModelWinLayoutItem)(node)).GetCaptionWordWrapCalculator();
        }
	}
}
