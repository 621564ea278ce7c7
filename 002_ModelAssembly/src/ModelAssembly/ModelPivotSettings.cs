/*
 * Collects pivot grid settings on one model node: a serialized settings text, chart display flags,
 * total flags, layout and chart settings strings, a customization flag, and two flags under a
 * diffs category. Every property is a thin accessor over GetValue and SetValue keyed by the
 * property's own name, so the node holds the data and this class holds none. A static factory
 * creates the node from node info and an id.
 */
namespace ModelAssembly
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.PivotGrid;
    public class ModelPivotSettings : ModelNode, IModelPivotSettings {

        /// <summary>
        /// As in the chart settings node, the editor is named by an assembly-qualified string, so a
        /// UITypeEditor from the pivot grid Windows assembly is loaded by name when the property is
        /// edited in a designer.
        /// </summary>
        [EditorAttribute("DevExpress.ExpressApp.PivotGrid.Win.PivotGridSettingsEditor, DevExpress.ExpressApp.PivotGrid.Win.v17.2, " + "Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [Localizable(true)]
        [Category("Aspetto")]
        public string Settings {
            get { return GetValue<string>("Settings"); }
            set { SetValue<string>("Settings", value); }
        }
        /// <summary>
        /// The Boolean flags declare their defaults only through DefaultValue: ShowChart and the
        /// four total flags are declared false, and ChartDataVertical is declared true.
        /// </summary>
        [Category("Aspetto")]
        [DefaultValue(false)]
        public Boolean ShowChart {
            get { return GetValue<Boolean>("ShowChart"); }
            set { SetValue<Boolean>("ShowChart", value); }
        }
        [Category("Aspetto")]
        [DefaultValue(true)]
        public Boolean ChartDataVertical {
            get { return GetValue<Boolean>("ChartDataVertical"); }
            set { SetValue<Boolean>("ChartDataVertical", value); }
        }
        [Category("Aspetto")]
        [DefaultValue(false)]
        public Boolean ShowRowTotals {
            get { return GetValue<Boolean>("ShowRowTotals"); }
            set { SetValue<Boolean>("ShowRowTotals", value); }
        }
        [Category("Aspetto")]
        [DefaultValue(false)]
        public Boolean ShowRowGrandTotals {
            get { return GetValue<Boolean>("ShowRowGrandTotals"); }
            set { SetValue<Boolean>("ShowRowGrandTotals", value); }
        }
        [Category("Aspetto")]
        [DefaultValue(false)]
        public Boolean ShowColumnTotals {
            get { return GetValue<Boolean>("ShowColumnTotals"); }
            set { SetValue<Boolean>("ShowColumnTotals", value); }
        }
        [Category("Aspetto")]
        [DefaultValue(false)]
        public Boolean ShowColumnGrandTotals {
            get { return GetValue<Boolean>("ShowColumnGrandTotals"); }
            set { SetValue<Boolean>("ShowColumnGrandTotals", value); }
        }
        /// <summary>
        /// LayoutSettings and ChartSettings carry no DefaultValue and no editor, unlike Settings,
        /// but are marked localizable like it.
        /// </summary>
        [Localizable(true)]
        [Category("Aspetto")]
        public string LayoutSettings {
            get { return GetValue<string>("LayoutSettings"); }
            set { SetValue<string>("LayoutSettings", value); }
        }
        [Localizable(true)]
        [Category("Aspetto")]
        public string ChartSettings {
            get { return GetValue<string>("ChartSettings"); }
            set { SetValue<string>("ChartSettings", value); }
        }
        [DefaultValue(true)]
        [Category("Comportamento")]
        public bool CustomizationEnabled {
            get { return GetValue<bool>("CustomizationEnabled"); }
            set { SetValue<bool>("CustomizationEnabled", value); }
        }
        /// <summary>
        /// AddNewColumns is declared true and RemoveOldColumns false. They are independent keys, so
        /// both can be true at once, and nothing here orders or checks them against each other.
        /// </summary>
        [DefaultValue(true)]
        [Category("Diffs Behavior")]
        public bool AddNewColumns {
            get { return GetValue<bool>("AddNewColumns"); }
            set { SetValue<bool>("AddNewColumns", value); }
        }
        [DefaultValue(false)]
        [Category("Diffs Behavior")]
        public bool RemoveOldColumns {
            get { return GetValue<bool>("RemoveOldColumns"); }
            set { SetValue<bool>("RemoveOldColumns", value); }
        }
        public ModelPivotSettings(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
        public static ModelNode ModelPivotSettings_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelPivotSettings(nodeInfo, nodeId);
        }
    }
}
