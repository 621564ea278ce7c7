/*
 * Holds a list of IModelSortProperty entries as a ModelNodeList, with only a constructor and a
 * static factory that returns the list typed as ModelNode.
 */
namespace ModelAssembly
{
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.Xpo.DB;

    public class ModelSorting : ModelNodeList<IModelSortProperty>, IModelSorting {
        public ModelSorting(ModelNodeInfo nodeInfo, string nodeId)
			: base(nodeInfo, nodeId) { }
        public static ModelNode ModelSorting_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelSorting(nodeInfo, nodeId);
        }
    }
}
