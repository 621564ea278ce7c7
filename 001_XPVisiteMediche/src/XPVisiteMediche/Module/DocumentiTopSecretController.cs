/*
 * Intercepts opening a record from a Documenti list view. If the record is marked top secret, or
 * is an email whose sender or recipient check says it is password protected, the normal open is
 * suppressed and a modal password popup bound to that record is shown instead. The handler is
 * attached to the frame's list view processing controller on activation and detached on
 * deactivation.
 */
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.SystemModule;

namespace XPVisiteMediche.Module {
    public class DocumentiTopSecretController : ViewController {
        private ListViewProcessCurrentObjectController processCurrentObjectController;
        private IContainer components;

        public DocumentiTopSecretController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // The frame may not hold this controller, so the subscription below is guarded by a
            // null check.
            processCurrentObjectController = Frame.GetController<ListViewProcessCurrentObjectController>();
            if (processCurrentObjectController != null) {
                processCurrentObjectController.CustomProcessSelectedItem += new EventHandler<CustomProcessListViewSelectedItemEventArgs>(processCurrentObjectController_CustomProcessSelectedItem);
            }
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events and release other references and resources.
            processCurrentObjectController = Frame.GetController<ListViewProcessCurrentObjectController>();
            if (processCurrentObjectController != null) {
                // A new delegate for the same method and target equals the one added in
                // OnActivated, so this removes that subscription.
                processCurrentObjectController.CustomProcessSelectedItem -= new EventHandler<CustomProcessListViewSelectedItemEventArgs>(processCurrentObjectController_CustomProcessSelectedItem);
            }
        }
        private void processCurrentObjectController_CustomProcessSelectedItem(object sender, CustomProcessListViewSelectedItemEventArgs e) {
            object currentObject = e.InnerArgs.CurrentObject;
            // The TopSecret check runs first for every selected record; the email checks below are
            // reached only when it is false.
            if (((Documenti)currentObject).TopSecret) {
                // Marking the event handled stops the default processing of the selected item, so
                // the record is not opened directly.
                e.Handled = true;
                ShowPasswordPopUp((Documenti)currentObject);
            }
            else if (currentObject.GetType().Name == nameof(ArchivioEmail)) {
                if (((ArchivioEmail)currentObject).MittenteProtettoDaPassword()) {
                    e.Handled = true;
                    ShowPasswordPopUp((Documenti)currentObject);
                }
            }
            else if (currentObject.GetType().Name == nameof(ArchivioEmailSpedite)) {
                if (((ArchivioEmailSpedite)currentObject).DestinatarioProtettoDaPassword()) {
                    e.Handled = true;
                    ShowPasswordPopUp((Documenti)currentObject);
                }
            }
        }
        private void ShowPasswordPopUp(Documenti documento) {
            // The popup object is created in a fresh object space, separate from the one behind
            // the list view.
            IObjectSpace objectSpace = Application.CreateObjectSpace();
            PasswordPopUp pwobj = objectSpace.CreateObject<PasswordPopUp>();
            // Hands the selected record to the popup object, which is the only link between the
            // popup and the document.
            pwobj.AccessoDocumento = documento;
            ShowViewParameters svp = new ShowViewParameters();
            svp.CreatedView = Application.CreateDetailView(objectSpace, pwobj);
            svp.TargetWindow = TargetWindow.NewModalWindow;
            svp.Context = TemplateContext.PopupWindow;
            svp.CreateAllControllers = true;
            // The view is shown with no source frame or action, as a modal window in popup context
            // with all controllers created.
            Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                    if (processCurrentObjectController != null) {
                        processCurrentObjectController.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Limits activation to list views whose object type is Documenti.
        /// </summary>
        private void InitializeComponent() {
            this.TypeOfView = typeof(ListView);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TargetObjectType = typeof(Documenti);
        }
    }
}
