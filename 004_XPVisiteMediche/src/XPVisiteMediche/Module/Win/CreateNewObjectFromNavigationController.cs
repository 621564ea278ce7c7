/*
 * Intercepts navigation item clicks in the main window and, for three item ids, replaces the
 * default navigation behaviour. OnActivated subscribes to the CustomShowNavigationItem event of
 * ShowNavigationItemController and OnDeactivated removes the handler, so it runs only while this
 * controller is active. Two ids open a new object in an edit-mode detail view built on a fresh
 * object space, and the third starts Excel as an external process.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using LanriVia.Module;

namespace XPVisiteMediche.Module.Win {
    public class CreateNewObjectFromNavigationController : WindowController {
        public CreateNewObjectFromNavigationController() {
            // Only the main window's frame gets this controller, so only the main navigation is
            // hooked.
            TargetWindowType = WindowType.Main;
        }
        protected override void OnActivated() {
            base.OnActivated();
            // The frame may not hold a navigation controller, hence the null check, mirrored when
            // unsubscribing.
            ShowNavigationItemController showNavigationItemController = Frame.GetController<ShowNavigationItemController>();
            if (showNavigationItemController != null) {
                showNavigationItemController.CustomShowNavigationItem += showNavigationItemController_CustomShowNavigationItem;
            }
        }
        private void showNavigationItemController_CustomShowNavigationItem(object sender, CustomShowNavigationItemEventArgs e) {
            
            if (e.ActionArguments.SelectedChoiceActionItem.Id == "GeneraEmailSpedizione")
            {
                // Each click gets its own new object space, so the created object has its own set
                // of pending changes.
                var space = Application.CreateObjectSpace();
                var detailView1 = Application.CreateDetailView(space, space.CreateObject<EmailSpedizione>());
                detailView1.ViewEditMode = ViewEditMode.Edit;
                e.ActionArguments.ShowViewParameters.CreatedView = detailView1;
                // Handled stops the default navigation from showing the item's own view, and the
                // return skips the other id checks.
                e.Handled = true;
                return;
            }
            if (e.ActionArguments.SelectedChoiceActionItem.Id == "CreaLetteraWord") {
                var os = Application.CreateObjectSpace();
                var documento = os.CreateObject<Documenti>();
                // The detail view is built from the model view id as given, as a root view, around
                // the new Documenti object.
                var theView = Application.CreateDetailView(os, "NetUsersAndRoleInformations", true, documento);
                theView.ViewEditMode = ViewEditMode.Edit;
                e.ActionArguments.ShowViewParameters.CreatedView = theView;
                // The view opens in the current window with the view template context.
                e.ActionArguments.ShowViewParameters.TargetWindow = TargetWindow.Current;
                e.ActionArguments.ShowViewParameters.Context = TemplateContext.View;
                e.Handled = true;
                return;
            }
            if (e.ActionArguments.SelectedChoiceActionItem.Id == "OpenExcelFile") {
                // Handled is set before the launch, so no navigation view appears even if the
                // start fails.
                e.Handled = true;
                try {
                    var startInfo = new System.Diagnostics.ProcessStartInfo {
                        FileName = @"excel.exe",
                        WorkingDirectory = System.Environment.CurrentDirectory,
                        Verb = "runas",
                        ErrorDialog = true,
                        UseShellExecute = true
                    };
                    var myProcess = System.Diagnostics.Process.Start(startInfo);
                }
                catch (System.Exception ex) {
                    // Any exception from the start is shown in a message box instead of
                    // propagating.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Problemi:"+ex.Message);
                }
            }
        }
        protected override void OnDeactivated() {
            ShowNavigationItemController showNavigationItemController = Frame.GetController<ShowNavigationItemController>();
            if (showNavigationItemController != null) {
                // Removing the handler keeps it from being attached twice if the controller is
                // activated again.
                showNavigationItemController.CustomShowNavigationItem -= showNavigationItemController_CustomShowNavigationItem;
            }
            base.OnDeactivated();
        }
    }
}
