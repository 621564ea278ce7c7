/*
 * Holds the application model's validation rules as a list node of IModelRuleBase entries, built
 * through a static factory that passes node info and id to the list base.
 */
using System.Drawing.Design;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp.Validation {
    /// <summary>
	/// Представляет модельные правила.
	/// </summary>
    public class ModelValidationRules: ModelNodeList<IModelRuleBase>, IModelValidationRules {
        /// <summary>
        /// Returns the node typed as ModelNode, matching the CreateNode factories of the rule node
        /// classes.
        /// </summary>
        public static ModelNode ModelValidationRules_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidationRules(nodeInfo, nodeId);
        }
        public ModelValidationRules(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
    }
}
