/*
 * Extends the standard refresh controller so that the Refresh action is hidden for views of
 * ConfiguraScanner or any type it derives from, and the state machine controller is switched off
 * in list views. Each block is keyed by this controller's runtime type name, and deactivation
 * removes those same keys so the effects last only while this controller is active.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module {
    public class MyRefreshController : RefreshController {
        private IContainer components;

        public MyRefreshController() {
            InitializeComponent();
        }
        protected override void OnActivated() {
          	StateMachineController controller;
            base.OnActivated();
            if (View.ObjectTypeInfo != null) {
                // IsAssignableFrom is true when the view's type is ConfiguraScanner or one of its
                // base types, so the key gets false and hides Refresh only there.
                RefreshAction.Active.SetItemValue(base.GetType().Name, !View.ObjectTypeInfo.Type.IsAssignableFrom(typeof(ConfiguraScanner)));
            }
            if (View is ListView) {
                controller = Frame.GetController<StateMachineController>();
                if (controller != null) {
                    // Only list views are blocked, and the key matches the one OnDeactivated
                    // removes.
                    controller.Active[GetType().Name] = false;
                }
            }
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
            if (View.ObjectTypeInfo != null) {
                RefreshAction.Active.RemoveItem(base.GetType().Name);
            }
            StateMachineController controller = Frame.GetController<StateMachineController>();
            if (controller != null) {
                controller.Active.RemoveItem(GetType().Name);
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
        }
        #endregion
    }
}
