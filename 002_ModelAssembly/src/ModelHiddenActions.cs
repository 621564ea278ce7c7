/*
 * A list node of action links. It adds no members beyond its constructor and the static CreateNode
 * factory that builds it from node info and id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

public class ModelHiddenActions : ModelNodeList<IModelActionLink>, IModelHiddenActions {
    public ModelHiddenActions(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelHiddenActions_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelHiddenActions(nodeInfo, nodeId);
    }
}
