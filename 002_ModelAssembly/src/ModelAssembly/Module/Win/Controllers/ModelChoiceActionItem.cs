/*
 * Defines a model node for a choice action item that can hold nested items. Caption, image name,
 * shortcut and tooltip are kept under string keys in the base node's value store, and a child list
 * is reached by name through the node indexer. Caption and image name calculators pass this node
 * to ModelNavigationItemDomainLogic, the same logic the base choice item uses. Each calculator has
 * a static wrapper that takes a plain ModelNode, and new nodes come from the static CreateNode
 * factory.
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
    public class ModelChoiceActionItem : ModelNode, IModelChoiceActionItem {
        /// <summary>
        /// The child list is looked up by name through the ModelNode indexer and cast to
        /// IModelChoiceActionItems; a child not implementing that interface throws
        /// InvalidCastException here. With no setter, the collection cannot be replaced through
        /// this property.
        /// </summary>
        public IModelChoiceActionItems ChoiceActionItems {
            get { return (IModelChoiceActionItems)this["ChoiceActionItems"]; }
        }
        [Localizable(true)]
        public string Caption {
            get { return GetValue<string>("Caption"); }
            set { SetValue("Caption", value); }
        }
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, " +
            "DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d70" +
            "0e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral," +
            " PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Aspetto")]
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
        public ModelChoiceActionItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Returns the new node typed as ModelNode, matching the factory shape of the other nodes
        /// here.
        /// </summary>
        public static ModelNode ModelChoiceActionItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChoiceActionItem(nodeInfo, nodeId);
        }
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            // Casts the untyped node before calling the instance calculator, so a node of another
            // class throws InvalidCastException.
            return ((ModelChoiceActionItem)node).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelChoiceActionItem)node).GetImageNameCalculator();
        }
        /// <summary>
        /// The explicit Id belongs to IModelBaseChoiceActionItem, which this class implements
        /// through IModelChoiceActionItem, and forwards to the inherited ModelNode Id.
        /// </summary>
        string IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
