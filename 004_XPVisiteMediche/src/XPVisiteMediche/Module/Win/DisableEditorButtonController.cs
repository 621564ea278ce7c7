/*
 * In each detail view, makes every object property editor's control enabled or disabled to match
 * the editor's AllowEdit result once that control is created. Handlers are attached on activation
 * and removed on deactivation.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;



namespace XPVisiteMediche.Module.Win {
    public class DisableEditorButtonController : ViewController<DetailView> {
        private IContainer components;

        public DisableEditorButtonController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Enabled is set from the ControlCreated handler rather than here, because the handler
            // is where the editor's control is available.
            foreach (ObjectPropertyEditor propertyEditor in View.GetItems<ObjectPropertyEditor>()) {
                propertyEditor.ControlCreated += new EventHandler<EventArgs>(propertyEditor_ControlCreated);
            }
        }

        private void propertyEditor_ControlCreated(object sender, EventArgs e) {
            ObjectPropertyEditor editor = (ObjectPropertyEditor)sender;
            // A false result disables the whole control, not just its editing.
            editor.Control.Enabled = editor.AllowEdit.ResultValue;    
        }
        
        protected override void OnDeactivated() {
            base.OnDeactivated();
            foreach (ObjectPropertyEditor propertyEditor in View.GetItems<ObjectPropertyEditor>()) {
                // A new delegate still detaches the earlier handler, since delegates with the same
                // target and method compare equal.
                propertyEditor.ControlCreated -= new EventHandler<EventArgs>(propertyEditor_ControlCreated);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);         
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
