/*
 * A list node of schema module entries. It has no members beyond its constructor and the static
 * CreateNode factory building it from node info and id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;

public class ModelSchemaModules : ModelNodeList<IModelSchemaModule>, IModelSchemaModules {
    public ModelSchemaModules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelSchemaModules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelSchemaModules(nodeInfo, nodeId);
    }
}
