/*
 * Adds two status-bar lines to the main application window: one for the current company and group
 * from MyGlobalValues, and one with the license key or an unlicensed notice. On activation the
 * controller finds the frame's WindowTemplateController and handles its
 * CustomizeWindowStatusMessages event. The handler builds both lines from StringConstants format
 * strings each time that event is raised.
 */
namespace XPVisiteMediche.Module.Win {
    using System;
    using System.ComponentModel;
    
    
    public class StatusBarWindowController : global::DevExpress.ExpressApp.WindowController {
        
        /// <summary>
        /// Set on each activation; stays null when the frame has no WindowTemplateController, and
        /// then no status lines are added.
        /// </summary>
        private global::DevExpress.ExpressApp.SystemModule.WindowTemplateController controller;
        
        private System.ComponentModel.IContainer components;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatusBarWindowController() {
            InitializeComponent();
            // Runs after InitializeComponent, so Main replaces the Child value set there and the
            // controller targets the main window.
            this.TargetWindowType = global::DevExpress.ExpressApp.WindowType.Main;
            this.Activated += new System.EventHandler(this.CustomizeWindowController_Activated);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CustomizeWindowController_Activated(object sender, System.EventArgs e) {
            this.controller = this.Frame.GetController<DevExpress.ExpressApp.SystemModule.WindowTemplateController>();
            if (this.controller != null) {
                this.controller.CustomizeWindowStatusMessages += new System.EventHandler<DevExpress.ExpressApp.SystemModule.CustomizeWindowStatusMessagesEventArgs>(this.controller_CustomizeWindowStatusMessages);
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void controller_CustomizeWindowStatusMessages(object sender, DevExpress.ExpressApp.SystemModule.CustomizeWindowStatusMessagesEventArgs e) {
            string message = string.Empty;
            // A null or empty company description selects the placeholder row instead of the
            // company and group row.
            if (!string.IsNullOrEmpty(MyGlobalValues.CodiceAziendaDescriz.Value)) {
                message = string.Format(global::StringConstants.codiceAziendaDescrizRow, MyGlobalValues.CodiceAziendaDescriz.Value, MyGlobalValues.GruppoAziendaDescriz.Value);
            }
            else {
                message = string.Format(global::StringConstants.noCodiceAziendaRow, global::StringConstants.noCodiceAziendaDescriz);
            }
            // The company row is added before the license row.
            e.StatusMessages.Add(message);
            string licenseKeyValue = string.Empty;
            if (global::License.Status.Licensed) {
                // Only the entry at index 0 of the key list is shown, even when the list holds
                // more.
                licenseKeyValue = global::License.Status.KeyValueList.GetByIndex(0).ToString();
                message = string.Format(global::StringConstants.licNumRow, licenseKeyValue);
            }
            else {
                // The format string gets no arguments, so this row's text comes from the format
                // string alone.
                message = string.Format(global::StringConstants.notLicensedRow, new object[0]);
            }
            e.StatusMessages.Add(message);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Container components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.TargetWindowType = global::DevExpress.ExpressApp.WindowType.Child;
        }
    }
}
