/*
 * Defines the model node for a dashboard item that shows a KPI. It keeps KpiName, View, Criteria,
 * toolbar visibility and caption in the base node's string-keyed store. Unlike the plain dashboard
 * item, it adds calculators for View and Criteria that ask ModelKpiDashboardViewItemLogic,
 * alongside the Views calculator from the framework's general dashboard item logic. Each
 * calculator comes as an instance method and a static wrapper that takes a ModelNode, casts it to
 * this type and returns the result as object.
 */
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Kpi;
using System.ComponentModel;

public class ModelKpiDashboardViewItem : ModelNode, IModelKpiDashboardViewItem, IModelDashboardViewItem, IModelViewItem {
    /// <summary>
    /// KpiName is stored as a plain string. Nothing here checks that it names an existing KPI.
    /// </summary>
    public string KpiName {
        get { return GetValue<string>("KpiName"); }
        set { SetValue<string>("KpiName", value); }
    }
    [Category("Aspetto")]
    public DevExpress.ExpressApp.Model.IModelView View {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelView>("View"); }
        set { SetValue<DevExpress.ExpressApp.Model.IModelView>("View", value); }
    }
    public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelView> Views {
        get { return GetValue<DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelView>>("Views"); }
    }
    /// <summary>
    /// As on the plain dashboard item, the criteria editor is named by assembly-qualified string,
    /// so no compile-time reference to the Windows editor library is needed.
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
    public static ModelNode ModelKpiDashboardViewItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelKpiDashboardViewItem(nodeInfo, nodeId);
    }
    private ModelKpiDashboardViewItemLogic logic_DevExpress_ExpressApp_Kpi_ModelKpiDashboardViewItemLogic = new ModelKpiDashboardViewItemLogic();
    /// <summary>
    /// This method passes this node to the KPI logic's static Get_View. It holds no state of its
    /// own.
    /// </summary>
    public IModelView GetViewCalculator() {
        return ModelKpiDashboardViewItemLogic.Get_View(this);
    }
    public IModelList<IModelView> GetViewsCalculator() {
        return DevExpress.ExpressApp.Model.DomainLogics.ModelDashboardViewItemLogic.Get_Views(this);
    }
    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelKpiDashboardViewItem)node).GetViewsCalculator();
    }
    /// <summary>
    /// The computed Criteria comes from the KPI logic, not from the general dashboard logic that
    /// serves Views.
    /// </summary>
    public string GetCriteriaCalculator() {
        return ModelKpiDashboardViewItemLogic.Get_Criteria(this);
    }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public ModelKpiDashboardViewItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// This method throws InvalidCastException for a node that isn't a ModelKpiDashboardViewItem.
    /// All three static calculators return object, so they share one shape.
    /// </summary>
    public static object GetStaticViewCalculator(ModelNode node) {
        return ((ModelKpiDashboardViewItem)node).GetViewCalculator();
    }
    public static object GetStaticCriteriaCalculator(ModelNode node) {
        return ((ModelKpiDashboardViewItem)node).GetCriteriaCalculator();
    }
}
