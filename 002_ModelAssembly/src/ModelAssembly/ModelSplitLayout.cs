/*
 * Stores a split layout as a flow direction and a splitter position. These are the same two
 * settings as the list view split layout but without a view order, each under a string key that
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
	public class ModelSplitLayout:ModelNode, IModelSplitLayout {
        [Category("Comportamento")]
        [DefaultValue(FlowDirection.Horizontal)]
        public FlowDirection Direction {
            get { return GetValue<FlowDirection>("Direction"); }
            set { SetValue<FlowDirection>("Direction", value); }
        }
        /// <summary>
        /// The getter and setter must keep the same key string, because GetValue and SetValue meet
        /// only through that key; a mismatch would leave written values unread.
        /// </summary>
        [DefaultValue(150)]
        [Category("Layout")]
        public int SplitterPosition {
            get { return GetValue<int>("SplitterPosition"); }
            set { SetValue<int>("SplitterPosition", value); }
        }
        public ModelSplitLayout(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelSplitLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelSplitLayout(nodeInfo, nodeId);
        }
    }
}
