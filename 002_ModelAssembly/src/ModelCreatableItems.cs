/*
 * Defines the application-model list node whose items are IModelCreatableItem entries, plus a
 * static factory that builds it from node metadata and an id.
 */
using System.Collections.Generic;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Kpi;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

/// <summary>
/// Adds no members beyond construction; list storage and access come from the ModelNodeList base
/// typed to IModelCreatableItem.
/// </summary>
public class ModelCreatableItems : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.SystemModule.IModelCreatableItem>, DevExpress.ExpressApp.SystemModule.IModelCreatableItems, DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.SystemModule.IModelCreatableItem>, System.Collections.Generic.IList<DevExpress.ExpressApp.SystemModule.IModelCreatableItem>, System.Collections.Generic.ICollection<DevExpress.ExpressApp.SystemModule.IModelCreatableItem>, System.Collections.Generic.IEnumerable<DevExpress.ExpressApp.SystemModule.IModelCreatableItem>, System.Collections.IEnumerable, DevExpress.ExpressApp.Model.IModelNode {
    public ModelCreatableItems (DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory returning the ModelNode base type, so a caller holding only node info and an
    /// id can create this list without naming the concrete class; both arguments pass through to
    /// the constructor unchanged.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelCreatableItems_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelCreatableItems(nodeInfo, nodeId);
    }
}
