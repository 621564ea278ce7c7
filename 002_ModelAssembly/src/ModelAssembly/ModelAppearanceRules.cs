/*
 * Defines a list node whose children are IModelAppearanceRule items. It adds nothing to its
 * ModelNodeList base beyond a constructor and a static factory that returns the new list typed as
 * ModelNode.
 */
namespace ModelAssembly
{
    using System.Drawing.Design;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    public class ModelAppearanceRules : ModelNodeList<IModelAppearanceRule>, IModelAppearanceRules {
        public ModelAppearanceRules(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelAppearanceRules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelAppearanceRules(nodeInfo, nodeId);
        }
    }
}
