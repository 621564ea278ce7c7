/*
 * Stores the default directory for file attachments in a model node. GetDefaultDirectoryCalculator
 * computes the value through ModelOptionsFileAttachmentLogic, and a static wrapper exposes it for
 * a ModelNode.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

public class ModelOptionsFileAttachment : ModelNode, IModelOptionsFileAttachment {
    #region IModelOptionsFileAttachment Members
    [Category("Dati")]
    public string DefaultDirectory {
        get { return GetValue<string>("DefaultDirectory"); }
        set { SetValue<string>("DefaultDirectory", value); }
    }
    #endregion

    public ModelOptionsFileAttachment(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelOptionsFileAttachment_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsFileAttachment(nodeInfo, nodeId);
    }

    /// <summary>
    /// Passes no node argument, so the computed directory cannot depend on this node's other
    /// values.
    /// </summary>
    public string GetDefaultDirectoryCalculator() {
        return ModelOptionsFileAttachmentLogic.Get_DefaultDirectory();
    }
    /// <summary>
    /// Casts the node before calling the instance method. Any other node type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public static object GetStaticDefaultDirectoryCalculator(ModelNode node) {
        return ((ModelOptionsFileAttachment)node).GetDefaultDirectoryCalculator();
    }
}
