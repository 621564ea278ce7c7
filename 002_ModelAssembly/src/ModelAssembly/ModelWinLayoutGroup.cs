/*
 * Models a Windows layout group with a caption and caption display options. Each property is
 * stored in the node under its own name, while the matching Get…Calculator methods compute a value
 * by passing this node to a logic class. ModelWinLayoutGroupLogic handles the text alignment mode,
 * and ModelLayoutElementWithCaptionOptionsLogic handles the four caption options. Every static
 * calculator takes a bare ModelNode, casts it to this class and boxes the typed result, so callers
 * that hold only the base type can reach it.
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

    public class ModelWinLayoutGroup : ModelNode, IModelWinLayoutGroup, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions {
		/// <summary>
		/// The declared default is UseParentOptions. The stored value and the value from
		/// GetTextAlignModeCalculator are separate paths, and this getter reads only the stored
		/// one.
		/// </summary>
		[Category("Comportamento")]
        [DefaultValue(TextAlignModeGroup.UseParentOptions)]
		public TextAlignModeGroup TextAlignMode {
			get { return GetValue<TextAlignModeGroup>("TextAlignMode"); }
			set { SetValue<TextAlignModeGroup>("TextAlignMode", value); }
		}

		[Localizable(true)]
		public string Caption {
			get { return GetValue<string>("Caption"); }
			set { SetValue<string>("Caption", value); }
		}
        /// <summary>
        /// ShowCaption is nullable, so null is a third state beside true and false, and no
        /// DefaultValue is declared for it.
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
        public ModelWinLayoutGroup(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) { }
        public static ModelNode ModelWinLayoutGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelWinLayoutGroup(nodeInfo, nodeId);
        }
        /// <summary>
        /// Passes this group to ModelWinLayoutGroupLogic rather than to the caption options logic
        /// used by the other calculators.
        /// </summary>
        public TextAlignModeGroup GetTextAlignModeCalculator() {
	        return ModelWinLayoutGroupLogic.Get_TextAlignMode(this);
        }

        /// <summary>
        /// Casting a node of another class throws InvalidCastException, and a null node fails on
        /// the call. The enum result is boxed into object.
        /// </summary>
        public static object GetStaticTextAlignModeCalculator(ModelNode node) {
            return ((ModelWinLayoutGroup)(node)).GetTextAlignModeCalculator();
        }

        /// <summary>
        /// The four caption calculators pass this node as IModelLayoutElementWithCaptionOptions,
        /// the same call the layout item makes, so both classes get caption options from one place.
        /// </summary>
        public Locations GetCaptionLocationCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
        }

        public static object GetStaticCaptionLocationCalculator(ModelNode node) {
            return ((ModelWinLayoutGroup)(node)).GetCaptionLocationCalculator();
        }

        public HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
        }

        public static object GetStaticCaptionHorizontalAlignmentCalculator(ModelNode node) {
            return ((ModelWinLayoutGroup)(node)).GetCaptionHorizontalAlignmentCalculator();
        }

        public VertAlignment GetCaptionVerticalAlignmentCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
        }

        public static object GetStaticCaptionVerticalAlignmentCalculator(ModelNode node) {
            return ((ModelWinLayoutGroup)(node)).GetCaptionVerticalAlignmentCalculator();
        }

        public WordWrap GetCaptionWordWrapCalculator() {
	        return ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
        }

        public static object GetStaticCaptionWordWrapCalculator(ModelNode node) {
            return ((ModelWinLayoutGroup)(node)).GetCaptionWordWrapCalculator();
        }
	}
}
