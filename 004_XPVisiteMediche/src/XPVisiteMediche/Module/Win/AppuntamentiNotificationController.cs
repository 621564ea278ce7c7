/*
 * Limits a detail-view controller to objects that implement the XAF ISupportNotifications
 * interface. It adds no behaviour of its own. Its view-controls hook only calls the base class,
 * and its component container starts empty and is released when the controller is disposed.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.XtraRichEdit;
using DevExpress.Persistent.Base.Reports;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Notifications;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win
{
    public class AppuntamentiNotificationController : ViewControllerDetailView
    {
        private System.ComponentModel.IContainer components;

        public AppuntamentiNotificationController()
        {
            // Register the ISupportNotifications interface support.
            TargetObjectType = typeof(ISupportNotifications);
            // TargetObjectType is set first. InitializeComponent only creates the empty container
            // that Dispose later releases.
            InitializeComponent();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, and only when the
            // container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
