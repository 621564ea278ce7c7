/*
 * Adds four popup actions to XAF views whose object type is IRicercaClifor, all for filling
 * SoggettoClienteFornit on the current object, which is cast to MovimentoPrimaNota. Three search
 * actions each open an Aziende list limited by one flag: Cliente, Fornitore or AltriSoggetti. On
 * accept, each looks up the Conti record linked to the chosen company under the matching ledger
 * and assigns it. The fourth action edits a new Aziende in a detail view, commits it, then links a
 * Conti found by that company's Oid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using XPVisiteMediche.Module.PrimaNota;
using XPVisiteMediche.Module;
using System.Security.Principal;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security.ClientServer;
using XPVisiteMediche.Module.Fabbrica;

namespace XPVisiteMediche.Module.PrimaNota.ViewControllers
{
	public class RicercaCliForViewController : ViewController
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction RicercaClienteAction;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction RicercaFornitoreAction;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction RicercaAltriAction1;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction NuovoCliForShowAction1;
		
		public RicercaCliForViewController()
		{
			InitializeComponent();
			this.RegisterActions(components);
			// The controller activates only for views whose objects are assignable to
			// IRicercaClifor.
			TargetObjectType = typeof(IRicercaClifor);
			
		}
		protected override void OnActivated()
		{
			base.OnActivated();
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
		}		
		private void RicercaClienteAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			CollectionSource cs;
			
          	// The popup gets its own object space, so the chosen Aziende belongs to it; Execute
          	// uses only its Oid and re-queries Conti in the editing view's object space.
          	cs= new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
          	
          	// The criterion is stored under the key "Filter" in the source's named criteria, so it
          	// is combined with other entries rather than replacing them.
          	cs.Criteria["Filter"]= DevExpress.Data.Filtering.CriteriaOperator.Parse("Cliente = True");
          	
          	e.View= Application.CreateListView(
                Application.FindListViewId(typeof(Aziende)), cs, true);
		}
		private void RicercaClienteAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			Conti CC=null;
			// With no row selected, accepting the popup leaves the current object unchanged.
			if(e.PopupWindowViewCurrentObject==null)
				return;
			// PadRight widens CodiceMastro to three characters before comparing it with
			// MastroClienti(). For example, "12" becomes "12 ", so shorter codes can still match a
			// three-character ledger value.
			CC= View.ObjectSpace.FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ? And PadRight(Mastri.CodiceMastro,3) == MastroClienti()",((Aziende)e.PopupWindowViewCurrentObject).Oid));
			// If the company has no account under that ledger, the current field keeps its
			// previous value.
			if(CC!=null)			
			((MovimentoPrimaNota)View.CurrentObject).SoggettoClienteFornit= CC;
		}
		private void RicercaFornitoreAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			CollectionSource csf;
          	
          	csf= new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
          	
          	csf.Criteria["Filter"]= DevExpress.Data.Filtering.CriteriaOperator.Parse("Fornitore = True");
          	
          	e.View= Application.CreateListView(
                Application.FindListViewId(typeof(Aziende)), csf, true);			
		}
		private void RicercaFornitoreAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			Conti CC=null;
			if(e.PopupWindowViewCurrentObject==null)
				return;
			CC= View.ObjectSpace.FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ? And PadRight(Mastri.CodiceMastro,3) == MastroFornitori()",((Aziende)e.PopupWindowViewCurrentObject).Oid));
			if(CC!=null)			
			((MovimentoPrimaNota)View.CurrentObject).SoggettoClienteFornit= CC;
		}
		private void RicercaAltriAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			CollectionSource csf;
          	
          	csf= new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
          	csf.Criteria["Filter"]= DevExpress.Data.Filtering.CriteriaOperator.Parse("AltriSoggetti = True");
          	
          	e.View= Application.CreateListView(
                Application.FindListViewId(typeof(Aziende)), csf, true);
		}
		private void RicercaAltriAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			Conti CC=null;
			if(e.PopupWindowViewCurrentObject==null)
				return;
			// Same lookup as the client and supplier searches, except that the ledger is
			// MastroAltri().
			CC= View.ObjectSpace.FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ? And PadRight(Mastri.CodiceMastro,3) == MastroAltri()",((Aziende)e.PopupWindowViewCurrentObject).Oid));
			if(CC!=null)			
			((MovimentoPrimaNota)View.CurrentObject).SoggettoClienteFornit= CC;
		}
		private void popupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			// The new company is saved first, because it lives in the popup's separate object
			// space and the following query runs in the view's object space.
			e.PopupWindow.View.ObjectSpace.CommitChanges();
			
			Conti CCx=null;
			// Unlike the search actions, no ledger condition is applied, so any Conti linked to
			// the new company's Oid can be chosen.
			CCx= View.ObjectSpace.FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ?",((Aziende)e.PopupWindowViewCurrentObject).Oid));
			if(CCx!=null)			
			((MovimentoPrimaNota)View.CurrentObject).SoggettoClienteFornit= CCx;
		}
		
		private void popupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			// The new Aziende stays in this isolated object space until "Salva" commits it;
			// cancelling the popup discards it.
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			Aziende Conto = objectSpace.CreateObject<Aziende>();
			// Use CreateDetailView to create a DetailView.
			e.View = Application.CreateDetailView(objectSpace, Conto);
		}
		protected override void Dispose(bool disposing)
		{
			// components owns the four actions built in InitializeComponent, so disposing it
			// releases them.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RicercaClienteAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			this.RicercaFornitoreAction = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			this.RicercaAltriAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			this.NuovoCliForShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			// 
			// RicercaClienteAction
			// 
			this.RicercaClienteAction.AcceptButtonCaption = null;
			this.RicercaClienteAction.CancelButtonCaption = null;
			this.RicercaClienteAction.Caption = "Cliente";
			this.RicercaClienteAction.Category = "Edit";
			this.RicercaClienteAction.ConfirmationMessage = null;
			this.RicercaClienteAction.Id = "RicercaClienteAction";
			this.RicercaClienteAction.ImageName = "BO_Customer";
			this.RicercaClienteAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
			this.RicercaClienteAction.ToolTip = null;
			this.RicercaClienteAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.RicercaClienteAction_CustomizePopupWindowParams);
			this.RicercaClienteAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.RicercaClienteAction_Execute);
			// 
			// RicercaFornitoreAction
			// 
			this.RicercaFornitoreAction.AcceptButtonCaption = null;
			this.RicercaFornitoreAction.CancelButtonCaption = null;
			this.RicercaFornitoreAction.Caption = "Fornitore";
			this.RicercaFornitoreAction.Category = "Edit";
			this.RicercaFornitoreAction.ConfirmationMessage = null;
			this.RicercaFornitoreAction.Id = "RicercaFornitoreAction";
			this.RicercaFornitoreAction.ImageName = "BO_Organization";
			this.RicercaFornitoreAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
			this.RicercaFornitoreAction.ToolTip = null;
			this.RicercaFornitoreAction.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.RicercaFornitoreAction_CustomizePopupWindowParams);
			this.RicercaFornitoreAction.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.RicercaFornitoreAction_Execute);
			// 
			// RicercaAltriAction1
			// 
			this.RicercaAltriAction1.AcceptButtonCaption = null;
			this.RicercaAltriAction1.CancelButtonCaption = null;
			this.RicercaAltriAction1.Caption = "Altri";
			this.RicercaAltriAction1.Category = "Edit";
			this.RicercaAltriAction1.ConfirmationMessage = null;
			this.RicercaAltriAction1.Id = "RicercaAltriAction1";
			this.RicercaAltriAction1.ImageName = "BO_Person";
			this.RicercaAltriAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
			this.RicercaAltriAction1.ToolTip = null;
			this.RicercaAltriAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.RicercaAltriAction1_CustomizePopupWindowParams);
			this.RicercaAltriAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.RicercaAltriAction1_Execute);
			// 
			// NuovoCliForShowAction1
			// 
			this.NuovoCliForShowAction1.AcceptButtonCaption = "Salva";
			this.NuovoCliForShowAction1.CancelButtonCaption = null;
			this.NuovoCliForShowAction1.Caption = "Nuovo";
			this.NuovoCliForShowAction1.Category = "Edit";
			this.NuovoCliForShowAction1.ConfirmationMessage = null;
			this.NuovoCliForShowAction1.Id = "NuovoCliForShowAction1";
			this.NuovoCliForShowAction1.ToolTip = null;
			this.NuovoCliForShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.popupWindowShowAction1_CustomizePopupWindowParams);
			this.NuovoCliForShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.popupWindowShowAction1_Execute);
			// 
			// RicercaCliForViewController
			// 
			this.Actions.Add(this.RicercaClienteAction);
			this.Actions.Add(this.RicercaFornitoreAction);
			this.Actions.Add(this.RicercaAltriAction1);
			this.Actions.Add(this.NuovoCliForShowAction1);
		}
	}
}
