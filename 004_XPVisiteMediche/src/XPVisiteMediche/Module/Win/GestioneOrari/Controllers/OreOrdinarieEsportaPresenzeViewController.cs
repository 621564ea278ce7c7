/*
 * Adds four actions to views of OreOrdinarie: three simple actions in the Filters category and a
 * popup action in Export. InitializeComponent creates them inside the components container and
 * wires their event handlers, and the constructor then registers that container with the
 * controller. When the popup is requested, it shows a detail view of OreOrdinariePopUpExportExcel
 * in a separate object space. PropertyCollectionSource and MasterObject expose the object that
 * owns the current list, or null when the list is not a property collection.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;

using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Persistent.BaseImpl;

using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Actions;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;

using DevExpress.Spreadsheet;
using DevExpress.Office;
using Microsoft.Win32;


namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    public partial class OreOrdinarieEsportaPresenzeViewController : ViewControllerListView
    {
        public OreOrdinarieEsportaPresenzeViewController()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because that call creates the container and the
            // actions being registered.
            RegisterActions(components);
        }
        private PropertyCollectionSource PropertyCollectionSource
        {
            // The result is null both when there is no view and when the list is not nested under
            // a master object's property.
            get { return View != null ? View.CollectionSource as PropertyCollectionSource : null; }
        }
        private object MasterObject
        {
            get { return PropertyCollectionSource != null ? PropertyCollectionSource.MasterObject : null; }
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        private void EsportaExcelShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // A new object space keeps the popup's edits separate from the list view's own object
            // space.
            IObjectSpace os = Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(os,
            Application.FindDetailViewId(typeof(OreOrdinariePopUpExportExcel)),
            true, OreOrdinariePopUpExportExcel.GetInstance(((XPObjectSpace)os).Session));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EsportaPresenzeAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.MostraMeseAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.MostraStraordinariAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.EsportaExcelShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // EsportaPresenzeAction1
            // 
            this.EsportaPresenzeAction1.Caption = "Esporta in Excel";
            this.EsportaPresenzeAction1.Category = "Filters";
            this.EsportaPresenzeAction1.ConfirmationMessage = null;
            this.EsportaPresenzeAction1.Id = "EsportaExcelOreOrdinarieAction";
            this.EsportaPresenzeAction1.TargetObjectType = typeof(XPVisiteMediche.Module.OreOrdinarie);
            this.EsportaPresenzeAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.EsportaPresenzeAction1.ToolTip = null;
            this.EsportaPresenzeAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.EsportaPresenzeAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EsportaPresenzeAction1_Execute);
            // 
            // MostraMeseAction1
            // 
            this.MostraMeseAction1.Caption = "Mostra mese";
            this.MostraMeseAction1.Category = "Filters";
            this.MostraMeseAction1.ConfirmationMessage = null;
            this.MostraMeseAction1.Id = "EsportaPresenzaMostraMeseAction";
            this.MostraMeseAction1.ToolTip = null;
            this.MostraMeseAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.MostraMeseAction1_Execute);
            // 
            // MostraStraordinariAction1
            // 
            this.MostraStraordinariAction1.Caption = "Mostra straordinari";
            this.MostraStraordinariAction1.Category = "Filters";
            this.MostraStraordinariAction1.ConfirmationMessage = null;
            this.MostraStraordinariAction1.Id = "EsportaPresenzaMostraStraordinariAction";
            this.MostraStraordinariAction1.ToolTip = null;
            this.MostraStraordinariAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.MostraStraordinariAction1_Execute);
            // 
            // EsportaExcelShowAction1
            // 
            this.EsportaExcelShowAction1.AcceptButtonCaption = null;
            this.EsportaExcelShowAction1.CancelButtonCaption = null;
            this.EsportaExcelShowAction1.Caption = "Visualizza maschera Excel";
            this.EsportaExcelShowAction1.Category = "Export";
            this.EsportaExcelShowAction1.ConfirmationMessage = null;
            this.EsportaExcelShowAction1.Id = "EsportaExcelShowAction1";
            this.EsportaExcelShowAction1.ToolTip = null;
            this.EsportaExcelShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.EsportaExcelShowAction1_CustomizePopupWindowParams);
            this.EsportaExcelShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.EsportaExcelShowAction1_Execute);
            // 
            // OreOrdinarieEsportaPresenzeViewController
            // 
            this.TargetObjectType = typeof(XPVisiteMediche.Module.OreOrdinarie);
        }

        #endregion
        /// <summary>
        /// Owns the four actions and is disposed with the controller.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SimpleAction EsportaPresenzeAction1, MostraMeseAction1, MostraStraordinariAction1;
        private PopupWindowShowAction EsportaExcelShowAction1;
    }
}
