/*
 * Describes one sort entry, a property name and a direction from the XPO SortingDirection enum.
 * Both are stored in the node under keys equal to their property names.
 */
namespace ModelAssembly
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.Xpo.DB;

    public class ModelSortProperty : ModelNode, IModelSortProperty {
        /// <summary>
        /// PropertyName is a plain string: nothing here checks that it names an existing property,
        /// and null or empty is stored as given.
        /// </summary>
        [Category("Dati")]
        public string PropertyName {
            get { return GetValue<string>("PropertyName"); }
            set { SetValue<string>("PropertyName", value); }
        }
        [Category("Comportamento")]
        public SortingDirection Direction {
            get { return GetValue<SortingDirection>("Direction"); }
            set { SetValue<SortingDirection>("Direction", value); }
        }
        public ModelSortProperty(ModelNodeInfo nodeInfo, string nodeId)
			: base(nodeInfo, nodeId) { }
        public static ModelNode ModelSortProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelSortProperty(nodeInfo, nodeId);
        }
    }
}
