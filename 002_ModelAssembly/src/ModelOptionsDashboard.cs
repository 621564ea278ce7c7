/*
 * Holds two dashboard option flags in a model node. The DefaultValue attributes declare creation
 * off and customization on. They tell designers and serializers which value counts as unchanged
 * but do not assign the stored value.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

public class ModelOptionsDashboard : ModelNode, IModelOptionsDashboard {
    [DefaultValue(false)]
    public bool EnableCreation {
        get { return GetValue<bool>("EnableCreation"); }
        set { SetValue<bool>("EnableCreation", value); }
    }
    [DefaultValue(true)]
    public bool EnableCustomization {
        get { return GetValue<bool>("EnableCustomization"); }
        set { SetValue<bool>("EnableCustomization", value); }
    }

    public ModelOptionsDashboard(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelOptionsDashboard_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsDashboard(nodeInfo, nodeId);
    }
}
