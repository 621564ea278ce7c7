/*
 * Holds two chart settings on a model node: a settings text and a customization flag. Each is kept
 * in the node's storage under a string key through GetValue and SetValue, so the class holds no
 * data of its own. A static factory builds the node from node info and an id.
 */
namespace ModelAssembly
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using DevExpress.ExpressApp.Chart;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.XtraCharts;
    using DevExpress.XtraCharts.Designer;

	public class ModelChartSettings:ModelNode, IModelChartSettings {
        /// <summary>
        /// The editor type is named by an assembly-qualified string, so this assembly needs no
        /// compile-time reference to the chart editor and the UITypeEditor is looked up by name
        /// when a designer edits the property.
        /// </summary>
        [EditorAttribute("DevExpress.ExpressApp.Chart.Win.ChartSettingsEditor, DevExpress.ExpressApp.Chart.Win.v17.2, " + "Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [Localizable(true)]
        [Category("Aspetto")]
        public string Settings {
            get { return GetValue<string>("Settings"); }
            set { SetValue<string>("Settings", value); }
        }

        [DefaultValue(true)]
        [Category("Comportamento")]
        public bool CustomizationEnabled {
            get { return GetValue<bool>("CustomizationEnabled"); }
            set { SetValue<bool>("CustomizationEnabled", value); }
        }

        public ModelChartSettings(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) { }
        public static ModelNode ModelChartSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelChartSettings(nodeInfo, nodeId);
        }
	}
}
