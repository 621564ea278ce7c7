/*
 * Once the view's controls exist, sets to width 200 each bar edit item whose tag text contains
 * "49588", scanning the frame template's bar manager; the component container built in the
 * constructor is disposed with the controller.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.XtraBars;

namespace XPVisiteMediche.Module.Win {
	public class GeneralDWController : ViewController {
		private System.ComponentModel.IContainer components;
		public GeneralDWController() {
			InitializeComponent();
			RegisterActions(components);
		}
		protected override void OnViewControlsCreated() {
			base.OnViewControlsCreated();
			IBarManagerHolder barManagerHolder = Frame.Template as IBarManagerHolder;

			// Templates that are not bar manager holders give null here and are skipped.
			if (barManagerHolder?.BarManager != null) {
				foreach (BarItem item in barManagerHolder.BarManager.Items) {
					if (item is BarEditItem) {
						// A null tag converts to an empty string, so untagged items keep their
						// width.
						if (Convert.ToString(item.Tag).Contains(Convert.ToString(49588))) item.Width = 200;
					}
				}
			}
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
	}
}
