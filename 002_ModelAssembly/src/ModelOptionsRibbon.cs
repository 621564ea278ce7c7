/*
 * Holds ribbon appearance options, the control style and whether the ribbon is minimized, both
 * stored through GetValue/SetValue, with a static CreateNode factory.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraBars.Ribbon;

public class ModelOptionsRibbon : ModelNode, IModelOptionsRibbon {
    #region IModelOptionsRibbon Members
    /// <summary>
    /// DefaultValue marks RibbonControlStyle.Default as the value designers treat as unchanged. The
    /// attribute itself does not set it.
    /// </summary>
    [DefaultValue(RibbonControlStyle.Default)]
    [Category("Aspetto")]
    public RibbonControlStyle RibbonControlStyle {
        get { return GetValue<RibbonControlStyle>("RibbonControlStyle"); }
        set { SetValue<RibbonControlStyle>("RibbonControlStyle", value); }
    }
    /// <summary>
    /// False is declared as the default in the same way.
    /// </summary>
    [DefaultValue(false)]
    [Category("Aspetto")]
    public bool MinimizeRibbon {
        get { return GetValue<bool>("MinimizeRibbon"); }
        set { SetValue<bool>("MinimizeRibbon", value); }
    }
    #endregion

    public ModelOptionsRibbon(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelOptionsRibbon_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsRibbon(nodeInfo, nodeId);
    }
}
