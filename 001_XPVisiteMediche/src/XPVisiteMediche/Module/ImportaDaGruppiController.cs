/*
 * Adds a toolbar action to root list views of group-filtered objects that opens a popup listing
 * records of the same type. When a company group is selected, the popup leaves out that group's
 * records. Records picked there are cloned into new objects of the host view's type and moved into
 * the selected group when one is set. They are saved through the popup's object space, and the
 * main list is then reloaded. The popup's filter is applied once its controls exist, and that
 * handler then detaches itself.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

namespace XPVisiteMediche.Module
{
    public class ImportaDaGruppiController : ViewController
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ImportaDaGruppiAction;

        public ImportaDaGruppiController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        private void ImportaDaGruppiAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup gets its own object space, so the cloning and the commit in Execute go
            // through it and not through the main view's space.
            var os = Application.CreateObjectSpace();
            e.View = Application.CreateListView(Application.FindListViewId(this.View.ObjectTypeInfo.Type), new CollectionSource(os, this.View.ObjectTypeInfo.Type), true);
            ((ListView)e.View).ControlsCreated += View_ControlsCreated;
        }

        void View_ControlsCreated(object sender, EventArgs e)
        {
            // Guid.Empty means no group is selected; the picker is then left unfiltered. Otherwise,
            // under the group filter's key, the picker lists the records of the other groups.
            if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
            {
                ((ListView)sender).CollectionSource.Criteria["Filter"] = CriteriaOperator.Parse("CodiceGruppo.Oid<>?", MyGlobalValues.GruppoAzienda.Value);
            }
            ((ListView)sender).ControlsCreated -= View_ControlsCreated;
        }

        private void ImportaDaGruppiAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            var c = new DevExpress.Persistent.Base.Cloner();
            foreach (var emp in e.PopupWindow.View.SelectedObjects)
            {
                // The cast needs the host view's type to derive from
                // MyFilterGruppoAziendeBaseObject, which the action's and controller's
                // TargetObjectType settings require.
                var o = (MyFilterGruppoAziendeBaseObject)c.CloneTo(emp, View.ObjectTypeInfo.Type);
                if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
                {
                    o.CodiceGruppo = e.PopupWindow.View.ObjectSpace.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                }
            }
            // Changes are saved once, after every selected record is cloned. Reload then makes the
            // main view, which uses another object space, fetch the new rows.
            e.PopupWindow.View.ObjectSpace.CommitChanges();
            ((ListView)View).Refresh();
            ((ListView)View).CollectionSource.Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ImportaDaGruppiAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(components);
            // 
            // ImportaDaGruppiAction
            // 
            ImportaDaGruppiAction.AcceptButtonCaption = null;
            ImportaDaGruppiAction.CancelButtonCaption = null;
            ImportaDaGruppiAction.Caption = "Importa da Altro Gruppo";
            ImportaDaGruppiAction.Category = "RecordEdit";
            ImportaDaGruppiAction.ConfirmationMessage = null;
            ImportaDaGruppiAction.Id = "ImportaDaGruppiAction";
            ImportaDaGruppiAction.ImageName = "importa";
            ImportaDaGruppiAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            ImportaDaGruppiAction.TargetObjectType = typeof(MyFilterGruppoAziendeBaseObject);
            ImportaDaGruppiAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            ImportaDaGruppiAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            ImportaDaGruppiAction.ToolTip = null;
            ImportaDaGruppiAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            ImportaDaGruppiAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(ImportaDaGruppiAction_CustomizePopupWindowParams);
            ImportaDaGruppiAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(ImportaDaGruppiAction_Execute);
            // 
            // ImportaDaGruppiController
            // 
            this.Actions.Add(this.ImportaDaGruppiAction);
            this.TargetObjectType = typeof(MyFilterGruppoAziendeBaseObject);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }
    }
}
