/*
 * Three node classes form a localization tree. The root list holds groups. Each group is itself a
 * list of items and also carries a Name and a Value, and each item carries a Name and a Value.
 * Values are read and written through GetValue/SetValue keyed by property name, and each class has
 * a static CreateNode factory building it from node info and id.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using System.ComponentModel;

public class ModelLocalization : ModelNodeList<IModelLocalizationGroup>, IModelLocalization {
    public ModelLocalization(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelLocalization_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalization(nodeInfo, nodeId);
    }
}

public class ModelLocalizationGroup : ModelNodeList<IModelLocalizationItemBase>, IModelLocalizationGroup {
    /// <summary>
    /// Localizable(true) marks Value as translatable text. Name has no such attribute.
    /// </summary>
    [Localizable(true)]
    [Category("Dati")]
    public string Value {
        get { return GetValue<string>("Value"); }
        set { SetValue<string>("Value", value); }
    }
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }

    public ModelLocalizationGroup(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelLocalizationGroup_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalizationGroup(nodeInfo, nodeId);
    }
}

public class ModelLocalizationItem : ModelNode, IModelLocalizationItem {
    /// <summary>
    /// The item's Value is marked localizable in the same way as the group's.
    /// </summary>
    [Category("Dati")]
    [Localizable(true)]
    public string Value {
        get { return GetValue<string>("Value"); }
        set { SetValue<string>("Value", value); }
    }
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }

    public ModelLocalizationItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelLocalizationItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLocalizationItem(nodeInfo, nodeId);
    }
}
