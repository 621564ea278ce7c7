/*
 * Appends a fixed number to the window caption of detail views. On activation it hooks the frame's
 * caption-customization event, and on deactivation it unhooks it.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win {
    public partial class WindowsCaptionController : ViewController<DetailView> {
        /// <summary>
        /// Kept from activation so that deactivation unsubscribes from the same instance.
        /// </summary>
        private WindowTemplateController controller;
        public WindowsCaptionController() {
            InitializeComponent();
        }
        private void windowTemplateController_CustomizeWindowCaption(object sender, CustomizeWindowCaptionEventArgs e) {
            // Adds to any existing second part, so "Visit" becomes "Visit - 55242".
            e.WindowCaption.SecondPart += " - " + 55242.ToString();
        }
        protected override void OnActivated() {
            base.OnActivated();
            controller = Frame.GetController<WindowTemplateController>();
            // If no such controller is found, the caption is left as is.
            if (controller != null) {
                controller.CustomizeWindowCaption += new EventHandler<CustomizeWindowCaptionEventArgs>(windowTemplateController_CustomizeWindowCaption);
            }
        }
        protected override void OnDeactivated() {
            if (controller != null) {
                // A new delegate still removes the handler, since delegates compare equal by
                // target and method.
                controller.CustomizeWindowCaption -= new EventHandler<CustomizeWindowCaptionEventArgs>(windowTemplateController_CustomizeWindowCaption);
            }
            base.OnDeactivated();
        }
    }
}
