/*
 * Defines a list of view variants and the variant node. The list stores which variant is Current.
 * Each variant stores a View and a localizable Caption, reads a Views list and exposes the node Id
 * through its interface. Views and Caption have calculators that delegate to ModelVariantLogic,
 * each paired with a static wrapper that casts a ModelNode to ModelVariant.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.ViewVariantsModule;
using System.ComponentModel;

public class ModelVariants : ModelNodeList<IModelVariant>, IModelVariants {
    [Category("Comportamento")]
    public IModelVariant Current {
        get { return GetValue<IModelVariant>("Current"); }
        set { SetValue<IModelVariant>("Current", value); }
    }

    public ModelVariants(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelVariants_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelVariants(nodeInfo, nodeId);
    }
}
public class ModelVariant : ModelNode, IModelVariant {
    /// <summary>
    /// No setter, so Views cannot be assigned through the property. GetViewsCalculator computes the
    /// list through ModelVariantLogic.
    /// </summary>
    public IModelList<IModelView> Views {
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }

    [Category("Aspetto")]
    public IModelView View {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }

    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }

    public ModelVariant(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelVariant_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelVariant(nodeInfo, nodeId);
    }

    public IModelList<IModelView> GetViewsCalculator() {
        return ModelVariantLogic.Get_Views(this);
    }
    /// <summary>
    /// A node of another type makes the cast throw InvalidCastException.
    /// </summary>
    public static object GetStaticViewsCalculator(ModelNode node) {
        return ((ModelVariant)node).GetViewsCalculator();
    }
    /// <summary>
    /// The caption is computed by ModelVariantLogic from this node.
    /// </summary>
    public string GetCaptionCalculator() {
        return ModelVariantLogic.Get_Caption(this);
    }
    public static object GetStaticCaptionCalculator(ModelNode node) {
        return ((ModelVariant)node).GetCaptionCalculator();
    }

    /// <summary>
    /// Explicit interface implementation. IModelVariant.Id reads and writes the base node's Id
    /// directly rather than a stored value, so setting it through the interface changes the node's
    /// identifier.
    /// </summary>
    string IModelVariant.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
