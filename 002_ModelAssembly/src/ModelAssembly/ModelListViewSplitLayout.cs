/*
 * Stores the layout of a split between a list view and a detail view: which view comes first, the
 * flow direction and the splitter position. Each is read and written under a string key that
 * matches its property name.
 */
namespace ModelAssembly
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Utils;
    public class ModelListViewSplitLayout:ModelNode, IModelListViewSplitLayout {
        [DefaultValue(ViewsOrder.ListViewAndDetailView)]
        [Category("Comportamento")]
        public ViewsOrder ViewsOrder {
            get { return GetValue<ViewsOrder>("ViewsOrder"); }
            set { SetValue<ViewsOrder>("ViewsOrder", value); }
        }
        [Category("Comportamento")]
        [DefaultValue(FlowDirection.Horizontal)]
        public FlowDirection Direction {
            get { return GetValue<FlowDirection>("Direction"); }
            set { SetValue<FlowDirection>("Direction", value); }
        }
        /// <summary>
        /// 150 is only declared metadata for designers and serialization. The int accessor passes
        /// any value, zero or negative included, straight to SetValue.
        /// </summary>
        [DefaultValue(150)]
        [Category("Layout")]
        public int SplitterPosition {
            get { return GetValue<int>("SplitterPosition"); }
            set { SetValue<int>("SplitterPosition", value); }
        }
        public ModelListViewSplitLayout(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelListViewSplitLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelListViewSplitLayout(nodeInfo, nodeId);
        }
    }
}
