/*
 * Represents a list of column nodes and hands its computed answers to ModelColumnsDomainLogic. The
 * visible-column list and an optional index both come from static calls that receive this list.
 * The static index wrapper lets code that holds only a ModelNode reach the typed method.
 */
namespace ModelAssembly
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Win.SystemModule;
    using DevExpress.Xpo.DB;
    using DevExpress.Xpo;
    using DevExpress;
    using DevExpress.Data.Filtering;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Utils.Maps;
    using System.Web;
    using System.Collections;
    using DevExpress.ExpressApp.Security.Strategy;
    using DevExpress.ExpressApp.Model.NodeGenerators;

    public class ModelColumns : ModelNodeList<IModelColumn>, IModelColumns {
        public ModelColumns(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) { }

        public IList<IModelColumn> GetVisibleColumns() {
            return ModelColumnsDomainLogic.GetVisibleColumns(this);
        }

        public static ModelNode ModelColumns_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelColumns(nodeInfo, nodeId);
        }
        public Nullable<Int32> GetIndexCalculator() {
	        return ModelColumnsDomainLogic.Get_Index(this);
        }

        /// <summary>
        /// Casting a node of any other class throws InvalidCastException, and a null node passes
        /// the cast but fails on the call. A result with no value boxes to null, while a value such
        /// as 3 boxes to an int.
        /// </summary>
        public static object GetStaticIndexCalculator(ModelNode node) {
            return ((ModelColumns)(node)).GetIndexCalculator();
        }
    }
}
