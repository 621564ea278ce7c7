/*
 * Defines a model node for a navigation item that can nest further items. It points at a view and
 * an object key and carries display settings such as visibility, quick access, child display style
 * and tooltip details. Settable values live in the base node's value store under string keys,
 * child items are reached by name through the node indexer, and the item path is read-only. Four
 * logic classes supply the calculators: ModelNavigationItemDomainLogic for caption and image name,
 * ModelChoiceActionItemChildItemsDisplayStyleDomainLogic for child display style, and
 * ModelNavigationItemPathDomainLogic from the security namespace for item path. That namespace
 * also supplies the IModelNavigationItemPath interface the class implements.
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
    public class ModelNavigationItem : ModelNode, IModelNavigationItem, DevExpress.ExpressApp.Security.IModelNavigationItemPath {
        /// <summary>
        /// Child navigation items are fetched by name from the node indexer and cast to
        /// IModelNavigationItems; with no setter, the collection cannot be replaced through this
        /// property.
        /// </summary>
        public IModelNavigationItems Items {
            get { return (IModelNavigationItems)this["Items"]; }
        }
        [Category("Dati")]
        public string ObjectKey {
            get { return GetValue<string>("ObjectKey"); }
            set { SetValue("ObjectKey", value); }
        }
        [Category("Aspetto")]
        public IModelView View {
            get { return GetValue<IModelView>("View"); }
            set { SetValue("View", value); }
        }
        [Category("Comportamento")]
        public bool QuickAccessItem {
            get { return GetValue<bool>("QuickAccessItem"); }
            set { SetValue("QuickAccessItem", value); }
        }
        /// <summary>
        /// DefaultValue marks true as the default for designers; the getter itself only returns
        /// what GetValue yields for the key.
        /// </summary>
        [DefaultValue(true)]
        [Category("Comportamento")]
        public bool Visible {
            get { return GetValue<bool>("Visible"); }
            set { SetValue("Visible", value); }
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
        [Localizable(true)]
        [EditorAttribute("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0" +
            ", Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, Syste" +
            "m.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        public string ToolTip {
            get { return GetValue<string>("ToolTip"); }
            set { SetValue("ToolTip", value); }
        }
        [Category("Comportamento")]
        public DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle ChildItemsDisplayStyle {
            // The key is split across two literals that join into the same key the setter uses, so
            // both sides stay on one stored entry.
            get { return GetValue<DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle>("ChildIte" +
                        "msDisplayStyle"); }
            set { SetValue("ChildItemsDisplayStyle", value); }
        }
        [DefaultValue("")]
        [Localizable(true)]
        public string ToolTipTitle {
            get { return GetValue<string>("ToolTipTitle"); }
            set { SetValue("ToolTipTitle", value); }
        }
        /// <summary>
        /// As with Visible, the None default is attribute metadata; reading and writing still go
        /// through the key alone.
        /// </summary>
        [DefaultValue(DevExpress.Utils.ToolTipIconType.None)]
        public DevExpress.Utils.ToolTipIconType ToolTipIconType {
            get { return GetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType"); }
            set { SetValue("ToolTipIconType", value); }
        }
        /// <summary>
        /// Read-only here; GetItemPathCalculator below computes a path for this node through the
        /// security namespace's path logic.
        /// </summary>
        [Category("Misc")]
        public string ItemPath {
            get { return GetValue<string>("ItemPath"); }
        }
        public ModelNavigationItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelNavigationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelNavigationItem(nodeInfo, nodeId);
        }
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetImageNameCalculator();
        }
        /// <summary>
        /// Child display style comes from its own logic class, separate from the caption and image
        /// logic, and is returned as the ItemsDisplayStyle enum.
        /// </summary>
        public DevExpress.ExpressApp.Templates.ActionContainers.ItemsDisplayStyle GetChildItemsDisplayStyleCalculator() {
            return ModelChoiceActionItemChildItemsDisplayStyleDomainLogic.Get_ChildItemsDisplayStyle(this);
        }
        /// <summary>
        /// The static wrapper boxes the enum result into object, and a node of another class throws
        /// InvalidCastException at the cast.
        /// </summary>
        public static object GetStaticChildItemsDisplayStyleCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetChildItemsDisplayStyleCalculator();
        }
        /// <summary>
        /// Item path is the only value here computed by a logic class from the security namespace;
        /// it is returned as a string.
        /// </summary>
        public string GetItemPathCalculator() {
            return DevExpress.ExpressApp.Security.ModelNavigationItemPathDomainLogic.Get_ItemPath(this);
        }
        /// <summary>
        /// Casts the untyped node to ModelNavigationItem before the path logic runs.
        /// </summary>
        public static object GetStaticItemPathCalculator(ModelNode node) {
            return ((ModelNavigationItem)node).GetItemPathCalculator();
        }
        /// <summary>
        /// Forwards the interface Id to the inherited ModelNode Id, so setting it through
        /// IModelBaseChoiceActionItem changes this node's own Id.
        /// </summary>
        string IModelBaseChoiceActionItem.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
