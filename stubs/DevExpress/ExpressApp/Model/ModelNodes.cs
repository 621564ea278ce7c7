// Stand-in for the framework-generated model node classes that the project's model assembly
// reaches but does not hold (views list, detail view, view items, layout, class members,
// validation). A stand-in: plain nodes on the stand-in ModelNode, written like the project's own.
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Validation;

namespace DevExpress.ExpressApp.Model.Core
{
    public class ModelViews : ModelNodeList<IModelView>, IModelViews
    {
        public ModelViews(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelViews_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelViews(nodeInfo, nodeId); }
    }

    public class ModelDetailView : ModelNode, IModelDetailView
    {
        public ModelDetailView(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelDetailView_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelDetailView(nodeInfo, nodeId); }
        public IModelClass ModelClass { get { return GetValue<IModelClass>("ModelClass"); } set { SetValue("ModelClass", value); } }
        public string Caption { get { return GetValue<string>("Caption"); } set { SetValue("Caption", value); } }
        public string ImageName { get { return GetValue<string>("ImageName"); } set { SetValue("ImageName", value); } }
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowEdit { get { return GetValue<bool>("AllowEdit"); } set { SetValue("AllowEdit", value); } }
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowNew { get { return GetValue<bool>("AllowNew"); } set { SetValue("AllowNew", value); } }
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowDelete { get { return GetValue<bool>("AllowDelete"); } set { SetValue("AllowDelete", value); } }
        public IModelViewItems Items { get { return (IModelViewItems)this["Items"]; } }
        public static object GetStaticCaptionCalculator(ModelNode node) { return ModelObjectViewLogic.Get_Caption((IModelObjectView)node); }
        public static object GetStaticImageNameCalculator(ModelNode node) { return ((ModelDetailView)node).ModelClass?.DefaultDetailViewImage; }
    }

    public class ModelViewItems : ModelNodeList<IModelViewItem>, IModelViewItems
    {
        public ModelViewItems(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelViewItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelViewItems(nodeInfo, nodeId); }
    }

    public class ModelViewLayout : ModelNodeList<IModelViewLayoutElement>, IModelViewLayout
    {
        public ModelViewLayout(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelViewLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelViewLayout(nodeInfo, nodeId); }
    }

    public class ModelBOModelClassMembers : ModelNodeList<IModelMember>, IModelBOModelClassMembers
    {
        public ModelBOModelClassMembers(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelBOModelClassMembers_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelBOModelClassMembers(nodeInfo, nodeId); }
    }

    public class ModelValidation : ModelNode, IModelValidation
    {
        public ModelValidation(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelValidation_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelValidation(nodeInfo, nodeId); }
        public IModelValidationDefaultErrorMessageTemplates ErrorMessageTemplates { get { return (IModelValidationDefaultErrorMessageTemplates)this["ErrorMessageTemplates"]; } }
    }
}
