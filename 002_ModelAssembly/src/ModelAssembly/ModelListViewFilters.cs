/*
 * Keeps a list of filter items together with one selected item, CurrentFilter, stored in the node
 * under that key. The list and the selection are held separately, and the setter stores any item
 * it is given without looking it up in the list.
 */
namespace ModelAssembly
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.SystemModule;
	public class ModelListViewFilters:ModelNodeList<IModelListViewFilterItem>, IModelListViewFilters {
        [Category("Comportamento")]
        public IModelListViewFilterItem CurrentFilter {
            get { return GetValue<IModelListViewFilterItem>("CurrentFilter"); }
            set { SetValue<IModelListViewFilterItem>("CurrentFilter", value); }
        }
        public ModelListViewFilters(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) { }
        public static ModelNode ModelListViewFilters_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelListViewFilters(nodeInfo, nodeId);
        }
    }
}
