/*
 * Defines a model node for an item that names a class that can be created. It holds the class
 * reference, class name, caption, image name, shortcut and tooltip. Most of these are stored
 * directly in the base node's value store under string keys. Assigning the model class is the
 * exception: it goes through ModelCreatableItemLogic instead of SetValue. Calculators for the
 * model class, caption and image name also delegate to ModelCreatableItemLogic, and each is paired
 * with a static wrapper that first casts an untyped ModelNode to this class.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.ExpressApp.SystemModule;
namespace ModelAssembly.Module.Win.Controllers {
    public class ModelCreatableItem : ModelNode, IModelCreatableItem {
        [Category("Dati")]
        public new IModelClass ModelClass {
            get { return GetValue<IModelClass>("ModelClass"); }
            // Reads straight from the value store but writes through
            // ModelCreatableItemLogic.Set_ModelClass. Assignment therefore follows whatever that
            // method does, unlike every other setter in this class, which stores the value
            // directly.
            set { ModelCreatableItemLogic.Set_ModelClass(this, value); }
        }
        /// <summary>
        /// ClassName has its own key and its setter writes only that key, separate from the
        /// ModelClass reference above.
        /// </summary>
        public string ClassName {
            get { return GetValue<string>("ClassName"); }
            set { SetValue("ClassName", value); }
        }
        [Localizable(true)]
        public string Caption {
            get { return GetValue<string>("Caption"); }
            set { SetValue("Caption", value); }
        }
        [Category("Aspetto")]
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, " +
            "DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
            "0e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral," +
            " PublicKeyToken=b03f5f7f11d50a3a")]
        public string ImageName {
            get { return GetValue<string>("ImageName"); }
            set { SetValue("ImageName", value); }
        }
        public string Shortcut {
            get { return GetValue<string>("Shortcut"); }
            set { SetValue("Shortcut", value); }
        }
        [DefaultValue("")]
        [EditorAttribute("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0" +
            ", Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, Syste" +
            "m.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Localizable(true)]
        public string ToolTip {
            get { return GetValue<string>("ToolTip"); }
            set { SetValue("ToolTip", value); }
        }
        public ModelCreatableItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelCreatableItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelCreatableItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Resolves the IModelClass for this node through ModelCreatableItemLogic.
        /// </summary>
        public IModelClass GetModelClassCalculator() {
            return ModelCreatableItemLogic.Get_ModelClass(this);
        }
        /// <summary>
        /// Casts the untyped node to ModelCreatableItem, so a node of another class throws
        /// InvalidCastException.
        /// </summary>
        public static object GetStaticModelClassCalculator(ModelNode node) {
            return ((ModelCreatableItem)node).GetModelClassCalculator();
        }
        /// <summary>
        /// Caption here comes from ModelCreatableItemLogic, not from ModelNavigationItemDomainLogic
        /// as in the choice and navigation items, so a change to one rule does not affect the
        /// other.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelCreatableItemLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelCreatableItem)node).GetCaptionCalculator();
        }
        /// <summary>
        /// Image name also uses ModelCreatableItemLogic, keeping both display values on the same
        /// logic class as the caption.
        /// </summary>
        public string GetImageNameCalculator() {
            return ModelCreatableItemLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelCreatableItem)node).GetImageNameCalculator();
        }
        /// <summary>
        /// Forwards the IModelBaseChoiceActionItem Id to the inherited ModelNode Id, so setting it
        /// through the interface changes this node's own Id.
        /// </summary>
        string IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
