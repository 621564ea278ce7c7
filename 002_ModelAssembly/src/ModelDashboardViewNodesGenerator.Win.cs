/*
 * Defines the model node for a dashboard item that shows another view. Its settings are read and
 * written through the base node's GetValue and SetValue, keyed by strings. A static factory builds
 * the node from its node info and id. A static calculator casts a node back to this type and calls
 * the instance method, which asks the framework's dashboard item logic for the list of views. The
 * explicit Id forwards to the base node's Id.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.ExpressApp.Utils;

public class ModelDashboardViewItem : ModelNode, IModelDashboardViewItem, IModelViewItem {
    [Category("Aspetto")]
    public IModelView View {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }
    /// <summary>
    /// There is no setter, so this list can only be read through the node's store under the key
    /// "Views".
    /// </summary>
    public IModelList<IModelView> Views {
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }
    /// <summary>
    /// The editor type is given as an assembly-qualified string rather than typeof, so this
    /// assembly needs no compile-time reference to the Windows editor library.
    /// </summary>
    [Category("Comportamento"), Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a",
    "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string Criteria {
        get { return GetValue<string>("Criteria"); }
        set { SetValue<string>("Criteria", value); }
    }
    [Category("Comportamento"), System.ComponentModel.DefaultValue(ActionsToolbarVisibility.Default)]
    public ActionsToolbarVisibility ActionsToolbarVisibility {
        get { return GetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility"); }
        set { SetValue<ActionsToolbarVisibility>("ActionsToolbarVisibility", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public static ModelNode ModelDashboardViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelDashboardViewItem(nodeInfo, nodeId);
    }
    public IModelList<IModelView> GetViewsCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewItemLogic.Get_Views(this);
    }
    /// <summary>
    /// This method is static and returns object so it can be called with any ModelNode. A node of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelDashboardViewItem)node).GetViewsCalculator();
    }
    public ModelDashboardViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
}
