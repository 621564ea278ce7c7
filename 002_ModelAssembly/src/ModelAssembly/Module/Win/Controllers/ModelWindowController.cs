/*
 * Defines a model node describing a window controller. It exposes a read-only target window type,
 * name and base controller, plus a child list of actions reached through the node indexer.
 * ModelWindowControllerLogic computes the target window type and ModelControllerLogic the base
 * controller, each through an instance calculator and a static wrapper that casts an untyped node
 * to this class.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.ExpressApp.SystemModule;
namespace ModelAssembly.Module.Win.Controllers {
    public class ModelWindowController : ModelNode, IModelWindowController {
        [Category("Comportamento")]
        public new WindowType TargetWindowType {
            get { return GetValue<WindowType>("TargetWindowType"); }
        }
        [Category("Dati")]
        public string Name {
            get { return GetValue<string>("Name"); }
        }
        [Category("Dati")]
        public new IModelController BaseController {
            get { return GetValue<IModelController>("BaseController"); }
        }
        /// <summary>
        /// Actions are fetched by name from the node indexer and cast to IModelControllerActions,
        /// the same lookup the view controller uses.
        /// </summary>
        public IModelControllerActions Actions {
            get { return (IModelControllerActions)this["Actions"]; }
        }
        public ModelWindowController(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelWindowController_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelWindowController(nodeInfo, nodeId);
        }
        public WindowType GetTargetWindowTypeCalculator() {
            return ModelWindowControllerLogic.Get_TargetWindowType(this);
        }
        /// <summary>
        /// Boxes the WindowType result into object; a node of another class throws
        /// InvalidCastException at the cast.
        /// </summary>
        public static object GetStaticTargetWindowTypeCalculator(ModelNode node) {
            return ((ModelWindowController)node).GetTargetWindowTypeCalculator();
        }
        /// <summary>
        /// Uses the same ModelControllerLogic method as the view controller, so one rule serves
        /// both controller kinds.
        /// </summary>
        public IModelController GetBaseControllerCalculator() {
            return ModelControllerLogic.Get_BaseController(this);
        }
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelWindowController)node).GetBaseControllerCalculator();
        }
    }
}
