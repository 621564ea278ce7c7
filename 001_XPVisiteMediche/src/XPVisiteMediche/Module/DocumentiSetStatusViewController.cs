/*
 * Adds a "Cambia Stato" action to root views of Documenti objects, letting the user set the status
 * of the selected documents. InitializeComponent creates the action and wires its Execute handler,
 * and OnActivated fills in the four status choices. When one is picked, CambiaStatusAction_Execute
 * maps its Id to a StatoDocumento value. CambiaStato then writes that value to each selected
 * document, saves it, and commits the view's object space once.
 */
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Utils;

namespace XPVisiteMediche.Module {
    // For more typical usage scenarios, be sure to check out http://www.devexpress.com/cs/Support/Center/p/E1767.
    public class DocumentiSetStatusViewController : DevExpress.ExpressApp.ViewController {
        /// <summary>
        /// Reused as a scratch reference while the choice items are built, so after OnActivated it
        /// points to the last item added ("Archiviato").
        /// </summary>
        private DevExpress.ExpressApp.Actions.ChoiceActionItem setStatusItem;
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction CambiaStatusAction;
        /// <summary>
        /// InitializeComponent must run first, because it creates the components container and the
        /// action that RegisterActions receives.
        /// </summary>
        public DocumentiSetStatusViewController() {
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        protected override void OnFrameAssigned() {
            base.OnFrameAssigned();
            // Perform various tasks depending on the target Frame.
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            CambiaStatusAction.Items.Clear();
            setStatusItem = new ChoiceActionItem("InLavorazione", "InLavorazione", null);
            setStatusItem.ImageName = "ToDo_16x16";
            CambiaStatusAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Urgente", "Urgente", null);
            setStatusItem.ImageName = "New_16x16";
            CambiaStatusAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Sospeso", "Sospeso", null);
            setStatusItem.ImageName = "Sospeso_16x16";
            CambiaStatusAction.Items.Add(setStatusItem);
            setStatusItem = new ChoiceActionItem("Archiviato", "Archiviato", null);
            setStatusItem.ImageName = "Close_16x16";
            CambiaStatusAction.Items.Add(setStatusItem);
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated() {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }


        /// <summary>
        /// Items are matched by exact Id string. For example, picking "Sospeso" calls
        /// CambiaStato(StatoDocumento.Sospeso). An Id that matches none of the four branches
        /// changes nothing.
        /// </summary>
        private void CambiaStatusAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            if (e.SelectedChoiceActionItem.Id == "InLavorazione")
            {
                CambiaStato(StatoDocumento.InLavorazione);
            }
            else if (e.SelectedChoiceActionItem.Id == "Urgente")
            {
                CambiaStato(StatoDocumento.Urgente);
            }
            else if (e.SelectedChoiceActionItem.Id == "Sospeso")
            {
                CambiaStato(StatoDocumento.Sospeso);
            }
            else if (e.SelectedChoiceActionItem.Id == "Archiviato")
            {
                CambiaStato(StatoDocumento.Archiviato);
            }
        }

        /// <summary>
        /// The foreach casts every selected object to Documenti. Each document is saved in turn,
        /// and the changes are then committed together in a single CommitChanges call.
        /// </summary>
        private void CambiaStato(StatoDocumento myStato)
        {
            if (View != null)
                foreach (Documenti documento in View.SelectedObjects)
                {
                    documento.StatoDocumento = myStato;
                    documento.Save();
                }
            View.ObjectSpace.CommitChanges();
        }

        /// <summary>
        /// Disposing the container also disposes the action it was given in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// UseItemImage makes the action show the image of the chosen item, and ItemIsOperation
        /// makes each choice run the handler rather than act as a toggled state.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.CambiaStatusAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.CambiaStatusAction.Caption = "Cambia Stato";
            this.CambiaStatusAction.Category = "Edit";
            this.CambiaStatusAction.ConfirmationMessage = null;
            this.CambiaStatusAction.Id = "CambiaStatusAction";
            this.CambiaStatusAction.ImageMode = DevExpress.ExpressApp.Actions.ImageMode.UseItemImage;
            this.CambiaStatusAction.ImageName = null;
            this.CambiaStatusAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.CambiaStatusAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.CambiaStatusAction.Shortcut = null;
            this.CambiaStatusAction.ShowItemsOnClick = true;
            this.CambiaStatusAction.Tag = null;
            this.CambiaStatusAction.TargetObjectsCriteria = null;
            this.CambiaStatusAction.TargetObjectType = typeof(Documenti);
            this.CambiaStatusAction.TargetViewId = null;
            this.CambiaStatusAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.CambiaStatusAction.ToolTip = "Cambia lo stato dei documenti selezionati";
            this.CambiaStatusAction.TypeOfView = null;
            this.CambiaStatusAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CambiaStatusAction_Execute);
            this.TargetObjectType = typeof(Documenti);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
        }
    }
}
