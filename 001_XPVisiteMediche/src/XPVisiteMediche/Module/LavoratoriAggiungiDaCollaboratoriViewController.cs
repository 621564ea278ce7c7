/*
 * Adds to the root Lavoratore list view an action that turns selected CollaboratoriAzienda records
 * into new Lavoratore users. The action opens a modal lookup list of collaborators in its own
 * object space, with a DialogController attached. When the dialog is accepted, one worker per
 * selected collaborator is created in this view's object space. All of them are committed together
 * and the list is refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module {
   public class LavoratoriAggiungiDaCollaboratoriViewController : ViewController {
      private System.ComponentModel.IContainer components;
      private DevExpress.ExpressApp.Actions.SimpleAction AggiungiCollaboratoriAction;

      public LavoratoriAggiungiDaCollaboratoriViewController() {
         InitializeComponent();
         // InitializeComponent must run first, because it fills components with the action that
         // RegisterActions then registers.
         RegisterActions(components);
      }
   
      protected override void OnFrameAssigned() {
         base.OnFrameAssigned();
      }
   
      protected override void OnActivated() {
         base.OnActivated();
      }
   
      protected override void OnViewControlsCreated() {
         base.OnViewControlsCreated();
      }
   
      protected override void OnDeactivated() {
         base.OnDeactivated();
      }
   
      private void AggiungiCollaboratoriAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
         IObjectSpace os = null;
         DialogController dc;
         dc = Application.CreateController<DialogController>();
         // The lookup gets a separate object space, so browsing collaborators does not touch the
         // object space of the current list view.
         os = Application.CreateObjectSpace();
         string iid = Application.FindLookupListViewId(typeof(CollaboratoriAzienda));
         var cs = Application.CreateCollectionSource(os, typeof(CollaboratoriAzienda), iid);
         // The workers are built only when the user accepts the dialog, in dc_Accepting.
         dc.Accepting += dc_Accepting;
         e.ShowViewParameters.Controllers.Add(dc);
         e.ShowViewParameters.Context = TemplateContext.LookupWindow;
         e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
         e.ShowViewParameters.CreatedView = Application.CreateListView( 
            iid, cs, true);
      }
   
      private void dc_Accepting(object sender, DialogControllerAcceptingEventArgs e) {
         Session CurrentSession = ((XPObjectSpace)ObjectSpace).Session;
         EmployeeRole workerRole = ObjectSpace.FindObject<EmployeeRole>(new BinaryOperator(
            "Name", "RoleLavoratore"));
         // If no role named RoleLavoratore exists, the handler returns without creating any
         // worker.
         if (workerRole == null) {
            return;
         }
         foreach (CollaboratoriAzienda ca in e.AcceptActionArgs.SelectedObjects) {
            Lavoratore lav = ObjectSpace.CreateObject<Lavoratore>();
            // The user name comes from the server-side sequence keyed "Lavoratore", so a returned
            // value of 42 gives the user name "42". Caption mirrors it.
            lav.UserName = Convert.ToString(XpoServerId.GetNextUniqueValue(CurrentSession.ObjectLayer, "Lavoratore"));
            lav.SetPassword("");
            lav.Color = Color.Aqua;
            lav.NomeLavoratore = ca.NomeLavoratore;
            lav.Caption = lav.UserName;
            lav.EmployeeRoles.Add(workerRole);
            lav.Save();
         }
         // A single commit after the loop persists every new worker at once, and the refresh makes
         // them appear in the list.
         ObjectSpace.CommitChanges();
         ((ListView)View).ObjectSpace.Refresh();
      }
   
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   
      #region Component Designer generated code
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         this.AggiungiCollaboratoriAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
         // 
         // AggiungiCollaboratoriAction
         // 
         this.AggiungiCollaboratoriAction.Caption = "Aggiungi Lavoratori";
         this.AggiungiCollaboratoriAction.Category = "Al";
         this.AggiungiCollaboratoriAction.ConfirmationMessage = null;
         this.AggiungiCollaboratoriAction.Id = "Lavoratori_Convert_CollaboratoriAction";
         this.AggiungiCollaboratoriAction.ImageName = null;
         this.AggiungiCollaboratoriAction.Shortcut = null;
         this.AggiungiCollaboratoriAction.Tag = null;
         this.AggiungiCollaboratoriAction.TargetObjectsCriteria = null;
         this.AggiungiCollaboratoriAction.TargetObjectType = typeof(XPVisiteMediche.Module.Lavoratore);
         this.AggiungiCollaboratoriAction.TargetViewId = null;
         this.AggiungiCollaboratoriAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
         this.AggiungiCollaboratoriAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
         this.AggiungiCollaboratoriAction.ToolTip = null;
         this.AggiungiCollaboratoriAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
         this.AggiungiCollaboratoriAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AggiungiCollaboratoriAction_Execute);
         // 
         // LavoratoriAggiungiDaCollaboratoriViewController
         // 
         this.TargetObjectType = typeof(XPVisiteMediche.Module.Lavoratore);
         this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
         this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
         this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

      }
      #endregion
   }
}
