/*
 * Holds one scheduler option, the action for editing a recurrent appointment. It is stored through
 * GetValue/SetValue, and a static CreateNode factory builds the node.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;

public class ModelOptionsScheduler : ModelNode, IModelOptionsScheduler {
    #region IModelOptionsScheduler Members
    /// <summary>
    /// DefaultValue declares Ask as the value property grids and serializers treat as unmodified.
    /// It does not assign the stored value.
    /// </summary>
    [DefaultValue(RecurrentAppointmentAction.Ask)]
    [Category("Comportamento")]
    public RecurrentAppointmentAction RecurrentAppointmentEditAction {
        get { return GetValue<RecurrentAppointmentAction>("RecurrentAppointmentEditAction"); }
        set { SetValue<RecurrentAppointmentAction>("RecurrentAppointmentEditAction", value); }
    }
    #endregion

    public ModelOptionsScheduler(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    public static ModelNode ModelOptionsScheduler_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsScheduler(nodeInfo, nodeId);
    }
}
