/*
 * Defines a model node for a choice action item. Caption, image name, shortcut and tooltip are
 * kept in the base ModelNode's value store under string keys, so each getter and setter pair must
 * use the same key. The static CreateNode method builds instances from node info and an id.
 * Caption and image name also have calculator methods that hand this node to
 * ModelNavigationItemDomainLogic, with static wrappers that take an untyped ModelNode and cast it
 * before calling the instance method.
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
    public class ModelBaseChoiceActionItem : ModelNode, IModelBaseChoiceActionItem {
        [Localizable(true)]
        public string Caption {
            // The literal key, not the property name, decides which stored entry GetValue reads
            // and SetValue writes, so renaming the property alone leaves it on the same entry.
            get { return GetValue<string>("Caption"); }
            set { SetValue("Caption", value); }
        }
        /// <summary>
        /// The editor is named by an assembly-qualified string, so it is resolved by name rather
        /// than through a compile-time reference to that assembly.
        /// </summary>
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
        public ModelBaseChoiceActionItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Static factory taking the same node info and id as the constructor; it does nothing
        /// beyond constructing the node and returning it typed as ModelNode.
        /// </summary>
        public static ModelNode ModelBaseChoiceActionItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelBaseChoiceActionItem(nodeInfo, nodeId);
        }
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        /// <summary>
        /// The untyped node is cast to ModelBaseChoiceActionItem, so a node of another class throws
        /// InvalidCastException, and a null node passes the cast but throws NullReferenceException
        /// on the call.
        /// </summary>
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)node).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelBaseChoiceActionItem)node).GetImageNameCalculator();
        }
        /// <summary>
        /// Explicit implementation of the interface's Id that reads and writes the inherited
        /// ModelNode Id, so setting it through the interface changes this node's own Id.
        /// </summary>
        string IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
