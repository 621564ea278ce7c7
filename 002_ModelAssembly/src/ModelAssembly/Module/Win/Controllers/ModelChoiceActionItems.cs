/*
 * Defines the list node that holds choice action items. Its typed child handling comes from
 * ModelNodeList of IModelChoiceActionItem, and the class itself adds only a constructor and a
 * static factory.
 */
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.ExpressApp.SystemModule;
namespace ModelAssembly.Module.Win.Controllers {
    public class ModelChoiceActionItems : ModelNodeList<IModelChoiceActionItem>, IModelChoiceActionItems {
        public ModelChoiceActionItems(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Builds the list from node info and an id and returns it typed as ModelNode.
        /// </summary>
        public static ModelNode ModelChoiceActionItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChoiceActionItems(nodeInfo, nodeId);
        }
    }
}
