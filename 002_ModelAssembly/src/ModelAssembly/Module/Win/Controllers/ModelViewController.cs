/*
 * Defines a model node describing a view controller. It exposes read-only target view type,
 * nesting, object type and view id, plus a name, a base controller reference and a child list of
 * actions. No property here has a setter, so values are only read from the base node's value store
 * by string key, and the actions list comes from the node indexer. ModelViewControllerLogic
 * computes the four target settings and ModelControllerLogic the base controller. Each calculator
 * has a static wrapper that casts an untyped node to this class.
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
    public class ModelViewController : ModelNode, IModelViewController {
        [Category("Comportamento")]
        public new ViewType TargetViewType {
            get { return GetValue<ViewType>("TargetViewType"); }
        }
        [Category("Comportamento")]
        public new Nesting TargetViewNesting {
            get { return GetValue<Nesting>("TargetViewNesting"); }
        }
        [Category("Comportamento")]
        public new string TargetObjectType {
            get { return GetValue<string>("TargetObjectType"); }
        }
        [Category("Comportamento")]
        public new string TargetViewId {
            get { return GetValue<string>("TargetViewId"); }
        }
        /// <summary>
        /// Name is read by key only; this class defines no way to assign it.
        /// </summary>
        [Category("Dati")]
        public string Name {
            get { return GetValue<string>("Name"); }
        }
        [Category("Dati")]
        public new IModelController BaseController {
            get { return GetValue<IModelController>("BaseController"); }
        }
        /// <summary>
        /// The actions list is looked up by name through the node indexer and cast to
        /// IModelControllerActions; a child of another type throws InvalidCastException.
        /// </summary>
        public IModelControllerActions Actions {
            get { return (IModelControllerActions)this["Actions"]; }
        }
        public ModelViewController(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelViewController_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelViewController(nodeInfo, nodeId);
        }
        /// <summary>
        /// Resolves the target view type from this node through ModelViewControllerLogic; the
        /// matching static wrapper returns it boxed into object.
        /// </summary>
        public ViewType GetTargetViewTypeCalculator() {
            return ModelViewControllerLogic.Get_TargetViewType(this);
        }
        public static object GetStaticTargetViewTypeCalculator(ModelNode node) {
            return ((ModelViewController)node).GetTargetViewTypeCalculator();
        }
        public Nesting GetTargetViewNestingCalculator() {
            return ModelViewControllerLogic.Get_TargetViewNesting(this);
        }
        public static object GetStaticTargetViewNestingCalculator(ModelNode node) {
            return ((ModelViewController)node).GetTargetViewNestingCalculator();
        }
        /// <summary>
        /// Target object type is computed as a string, not a Type, matching the string property it
        /// backs.
        /// </summary>
        public string GetTargetObjectTypeCalculator() {
            return ModelViewControllerLogic.Get_TargetObjectType(this);
        }
        public static object GetStaticTargetObjectTypeCalculator(ModelNode node) {
            return ((ModelViewController)node).GetTargetObjectTypeCalculator();
        }
        public string GetTargetViewIdCalculator() {
            return ModelViewControllerLogic.Get_TargetViewId(this);
        }
        public static object GetStaticTargetViewIdCalculator(ModelNode node) {
            return ((ModelViewController)node).GetTargetViewIdCalculator();
        }
        /// <summary>
        /// Base controller comes from ModelControllerLogic, the same method the window controller
        /// calls, so both controller kinds share this rule.
        /// </summary>
        public IModelController GetBaseControllerCalculator() {
            return ModelControllerLogic.Get_BaseController(this);
        }
        /// <summary>
        /// Casts the untyped node to ModelViewController, so a window controller node passed here
        /// throws InvalidCastException.
        /// </summary>
        public static object GetStaticBaseControllerCalculator(ModelNode node) {
            return ((ModelViewController)node).GetBaseControllerCalculator();
        }
    }
}
