/*
 * Defines the model node for a detail view item that hosts a control named by its type name. It
 * keeps ControlTypeName and Caption in the base node's string-keyed value store. The static
 * factory creates it from node info and id, and the explicit Id reads and writes the base node's
 * Id.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;

public class ModelControlDetailItem : ModelNode, IModelControlDetailItem, IModelViewItem {
    [Category("Dati")]
    public string ControlTypeName {
        get { return GetValue<string>("ControlTypeName"); }
        set { SetValue<string>("ControlTypeName", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    public ModelControlDetailItem(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public static ModelNode ModelControlDetailItem_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelControlDetailItem(nodeInfo, nodeId);
    }
}
