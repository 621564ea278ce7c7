#pragma warning disable CS1591

namespace XPVisiteMediche.Module.Win {
    partial class MonitoraggioCartellaWindowController {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                if (myWatcher != null){
                    myWatcher.Dispose();
                }
                if (icon != null){
                    icon.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TargetWindowType = DevExpress.ExpressApp.WindowType.Main;

        }
    }
}
