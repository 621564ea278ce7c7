/*
 * Wraps the model's list of class nodes. GetClass hands the lookup of the class node for a CLR
 * Type to ModelBOModelLogic, and CreateNode builds an instance from node info and id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using System;

public class ModelBOModel : ModelNodeList<IModelClass>, IModelBOModel {
    public ModelBOModel(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public IModelClass GetClass(Type type) {
        return ModelBOModelLogic.GetClass(this, type);
    }
    public static ModelNode ModelBOModel_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelBOModel(nodeInfo, nodeId);
    }
}
