/*
 * Defines the model list node that holds navigation items, typed to IModelNavigationItem through
 * ModelNodeList, with a static factory that builds it from node info and id.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

public class ModelNavigationItems : ModelNodeList<IModelNavigationItem>, IModelNavigationItems {
    public ModelNavigationItems(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    public static ModelNode ModelNavigationItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelNavigationItems(nodeInfo, nodeId);
    }
}
