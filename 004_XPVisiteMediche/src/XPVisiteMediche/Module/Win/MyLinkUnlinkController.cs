/*
 * Extends the framework's link and unlink actions so that, after the base operation runs, the
 * affected Lavoratore objects call UpdateCorsoScadenzaAttestato(true). If the list shows TipoCorso
 * items, the Lavoratore updated is the current object of the view that hosts the nested frame. If
 * it shows Lavoratore items, each selected Lavoratore is updated. Link takes that selection from
 * the popup window and Unlink from the action arguments.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win {
	public class MyLinkUnlinkController : LinkUnlinkController {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MyLinkUnlinkController() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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

		protected override void Link(PopupWindowShowActionExecuteEventArgs e) {
			View view = View;
			// The base link runs first, so each update happens after the objects are linked.
			base.Link(e);
			if (view != null)
			{
				if (view.ObjectTypeInfo.Type == typeof(TipoCorso))
				{
					// If the frame is not nested, there is no owning Lavoratore and nothing is
					// updated.
					var nf = e.Action.Controller.Frame as NestedFrame;
					if (nf != null)
					{
						((Lavoratore)nf.ViewItem.View.CurrentObject).UpdateCorsoScadenzaAttestato(true);
					}
				}
				else if (view.ObjectTypeInfo.Type == typeof(Lavoratore))
				{
					// The ones just linked are the objects picked in the popup, not in the nested
					// list.
					var lavoratoriSelezionati = e.PopupWindow.View.SelectedObjects;
					foreach (Lavoratore lavoratore in lavoratoriSelezionati)
						if (lavoratore != null)
							lavoratore.UpdateCorsoScadenzaAttestato(true);
				}
			}
		}

		protected override void Unlink(SimpleActionExecuteEventArgs args) {
			View view = View;
			base.Unlink(args);
			if (view != null)
			{
				if (view.ObjectTypeInfo.Type == typeof(Lavoratore))
				{
					// For unlink, the removed objects are the selection passed with the action.
					var lavoratoriSelezionati = args.SelectedObjects;
					foreach (Lavoratore lavoratore in lavoratoriSelezionati)
						if (lavoratore != null)
							lavoratore.UpdateCorsoScadenzaAttestato(true);
				}
				else if (view.ObjectTypeInfo.Type == typeof(TipoCorso))
				{
					var nf = args.Action.Controller.Frame as NestedFrame;
					if (nf != null)
					{
						((Lavoratore)nf.ViewItem.View.CurrentObject).UpdateCorsoScadenzaAttestato(true);
					}
				}
			}

		}
	}
}
