/*
 * Defines a model node for a list view filter item. It stores a criteria string, description,
 * caption, image name, shortcut and tooltip under string keys, plus a read-only target type. The
 * target type is resolved through ModelListViewFilterItemLogic. Caption and image name go through
 * ModelNavigationItemDomainLogic, so this item shares those two rules with the navigation and
 * choice items. Each calculator has a static wrapper that casts a plain ModelNode to this class
 * before calling it, and the static CreateNode factory builds instances from node info and an id.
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
    public class ModelListViewFilterItem : ModelNode, IModelListViewFilterItem {
        /// <summary>
        /// Has only a getter, so code using this class cannot assign the target type; it returns
        /// whatever GetValue yields for the key as a Type.
        /// </summary>
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
        }
        /// <summary>
        /// The criteria is stored as a plain string and this class does not check its syntax; the
        /// editor attribute affects how it is edited, not what is stored.
        /// </summary>
        [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevEx" +
            "press.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a" +
            "", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, Public" +
            "KeyToken=b03f5f7f11d50a3a")]
        [Category("Comportamento")]
        public string Criteria {
            get { return GetValue<string>("Criteria"); }
            set { SetValue("Criteria", value); }
        }
        /// <summary>
        /// Description and Caption are both marked localizable but live under separate keys, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [Localizable(true)]
        public string Description {
            get { return GetValue<string>("Description"); }
            set { SetValue("Description", value); }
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
        public ModelListViewFilterItem(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelListViewFilterItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelListViewFilterItem(nodeInfo, nodeId);
        }
        /// <summary>
        /// Resolves the target Type from this node through ModelListViewFilterItemLogic, a logic
        /// class used by no other node in this group.
        /// </summary>
        public Type GetTargetTypeCalculator() {
            return ModelListViewFilterItemLogic.Get_TargetType(this);
        }
        /// <summary>
        /// Casts the untyped node to ModelListViewFilterItem, so a node of another class throws
        /// InvalidCastException before the logic runs.
        /// </summary>
        public static object GetStaticTargetTypeCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)node).GetTargetTypeCalculator();
        }
        /// <summary>
        /// Caption is delegated to the navigation item logic, even though this node is a filter
        /// item.
        /// </summary>
        public string GetCaptionCalculator() {
            return ModelNavigationItemDomainLogic.Get_Caption(this);
        }
        public static object GetStaticCaptionCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)node).GetCaptionCalculator();
        }
        public string GetImageNameCalculator() {
            return ModelNavigationItemDomainLogic.Get_ImageName(this);
        }
        /// <summary>
        /// Same cast rule as the other wrappers: only a ModelListViewFilterItem gets through to the
        /// image name logic.
        /// </summary>
        public static object GetStaticImageNameCalculator(ModelNode node) {
            return ((ModelListViewFilterItem)node).GetImageNameCalculator();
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
