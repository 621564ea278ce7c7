/*
 * Shows a splash screen while a navigation item is being opened. On activation it looks up the
 * window's navigation controller, keeps it in a field and hooks its show action so Executing
 * starts a splash and ExecuteCompleted stops it. Deactivation unhooks both events through the same
 * field, and disposal also disposes that cached controller.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.ExpressApp.SystemModule;

namespace XPVisiteMediche.Module.Win
{
    public class WaitformWindowController : WindowController {
        /// <summary>
        /// Set in OnActivated; stays null when the frame has no navigation controller, and then no
        /// splash is ever shown.
        /// </summary>
        private ShowNavigationItemController controller;
        private System.ComponentModel.IContainer components;
        public WaitformWindowController() {
            // Must run first, because it creates the container that RegisterActions receives.
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            controller = Frame.GetController<ShowNavigationItemController>();
            if(controller != null) {
                controller.ShowNavigationItemAction.Executing += new CancelEventHandler(ShowNavigationItemAction_Executing);
                controller.ShowNavigationItemAction.ExecuteCompleted += new EventHandler<ActionBaseEventArgs>(ShowNavigationItemAction_ExecuteCompleted);
            }
        }
        void ShowNavigationItemAction_ExecuteCompleted(object sender, ActionBaseEventArgs e) {
            WinApplication.StopSplash();
        }
        void ShowNavigationItemAction_Executing(object sender, CancelEventArgs e) {
            // A new DXSplashScreen is assigned before every start, so each navigation gets its own
            // splash instance.
            WinApplication.SplashScreen = new DXSplashScreen();
            WinApplication.StartSplash();
        }
        protected override void OnDeactivated() {
            if(controller != null) {
                controller.ShowNavigationItemAction.Executing -= new CancelEventHandler(ShowNavigationItemAction_Executing);
                controller.ShowNavigationItemAction.ExecuteCompleted -= new EventHandler<ActionBaseEventArgs>(ShowNavigationItemAction_ExecuteCompleted);
            }
            base.OnDeactivated();
        }
        protected WinApplication WinApplication {
            // The cast assumes the running application is a WinApplication; any other type throws
            // InvalidCastException.
            get { return ((WinApplication)(Application)); }
        }

        protected override void Dispose(bool disposing) {
            // The cached controller and the container are released only on an explicit Dispose
            // call, not during finalization.
            if(disposing && (components != null)) {
                if(controller != null) {
                    controller.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
