/*
 * Keeps the message of an ArchivioEmail detail view generated. GeneraEmail runs on the current
 * object each time it changes, and once when the view's controls are built; then the address,
 * subject, link and attachment editors are made read-only. Deactivation resets the object's msg
 * and removes the handler that OnActivated attached.
 */
namespace XPVisiteMediche.Module.Win {
    using System;
    using System.Reflection;

    public partial class ArchivioEmailGeneraDatiMSGController : DevExpress.ExpressApp.ViewController<DevExpress.ExpressApp.DetailView> {
        public ArchivioEmailGeneraDatiMSGController() {
            InitializeComponent();
            // Limits the controller to ArchivioEmail views, which the cast in
            // View_CurrentObjectChanged relies on.
            this.TargetObjectType = typeof(ArchivioEmail);
        }
        protected override void OnActivated() {
            base.OnActivated();
            this.View.CurrentObjectChanged += this.View_CurrentObjectChanged;
        }
        private void View_CurrentObjectChanged(object sender, EventArgs e) {
            ((ArchivioEmail)this.View.CurrentObject).GeneraEmail();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Generates the message for the object already shown, without waiting for a change
            // event.
            View_CurrentObjectChanged(View, new EventArgs());
            if (this.View != null) {
                foreach (var propertyEditor in this.View.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>()) {
                    switch (propertyEditor.PropertyName) {
                        case "A" :
                        case "Cc" :
                        case "Bcc" :
                        case "Subject" :
                        case "Href" :
                        // Editors with any other property name stay editable.
                        case "Attachments" : propertyEditor.AllowEdit["Enabled"] = false; continue;
                        default : continue;
                    }
                }
            }
        }
        protected override void OnDeactivated() {
            if ((ArchivioEmail)this.View.CurrentObject != null) {
            ((ArchivioEmail)this.View.CurrentObject).msg.Reset();
        }
        this.View.CurrentObjectChanged -= this.View_CurrentObjectChanged;
            base.OnDeactivated();
        }
    }
}
