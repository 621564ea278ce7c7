/*
 * Defines a list node of font-size options and the option node itself. Each option stores a
 * caption and a double size, while the list stores which option is selected. All values go through
 * GetValue/SetValue keyed by property name, and each class has a static CreateNode factory.
 */
using BelbenoFramework.Module.Win.Controllers.General;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System.ComponentModel;

public class ModelFontSizeOptionList : ModelNodeList<IModelFontSizeOption>, IModelFontSizeOptionList {
    /// <summary>
    /// Holds an option node, so reading the size means going through the selected option's
    /// FontSize.
    /// </summary>
    [Category("Belbeno Framework")]
    public IModelFontSizeOption SelectedFontSize {
        get { return GetValue<IModelFontSizeOption>("SelectedFontSize"); }
        set { SetValue<IModelFontSizeOption>("SelectedFontSize", value); }
    }

    public ModelFontSizeOptionList(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelFontSizeOptionList_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelFontSizeOptionList(nodeInfo, nodeId);
    }
}
public class ModelFontSizeOption : ModelNode, IModelFontSizeOption {
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }

    /// <summary>
    /// Stored as a double, so fractional sizes such as 8.25 can be kept.
    /// </summary>
    public double FontSize {
        get { return GetValue<double>("FontSize"); }
        set { SetValue<double>("FontSize", value); }
    }

    public ModelFontSizeOption(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelFontSizeOption_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelFontSizeOption(nodeInfo, nodeId);
    }
}
