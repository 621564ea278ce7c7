/*
 * Wires keyboard handling into the WinForms editors of ChiusuraCasse detail views. Once the view's
 * controls exist, each property editor's control gets the Control_KeyDown handler and text editors
 * move focus to the next control on Enter. On deactivation the handler is detached again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;

namespace XPVisiteMediche.Module.Win {
    public partial class ChiusureCasseNavigationArrowViewController : ViewController {
        private IContainer components;

        public ChiusureCasseNavigationArrowViewController() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // The cast to DetailView relies on InitializeComponent limiting this controller to
            // detail views. Editors whose control is null are skipped.
            foreach(WinPropertyEditor wpe in ((DetailView)View).GetItems<WinPropertyEditor>()) {
                if (wpe.Control != null)
                    wpe.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                TextEdit te = wpe.Control as TextEdit;
                if (te != null)
                    te.EnterMoveNextControl = true;
            }
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
            foreach(WinPropertyEditor wpe in ((DetailView)View).GetItems<WinPropertyEditor>()) {
                // A newly built delegate still removes the earlier subscription, because delegates
                // compare equal by target and method.
                if (wpe.Control != null)
                    wpe.Control.KeyDown -= new KeyEventHandler(Control_KeyDown);
                TextEdit te = wpe.Control as TextEdit;

                if (te != null)
                    te.EnterMoveNextControl = true;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the filters that decide which views this controller activates for.
        /// </summary>
        private void InitializeComponent() {
            TargetObjectType = typeof(ChiusuraCasse); // Type of the Object to work on
            TargetViewType = ViewType.DetailView;
            TypeOfView = typeof(DetailView);
        }
    }
}
