/*
 * Re-indexes a Documenti object each time its view's object space commits. OnActivated subscribes
 * to the Committed event, the handler calls IndicizzaDocumento on the view's current object, and
 * OnDeactivated removes that subscription so a deactivated view no longer triggers indexing.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Layout;
namespace XPVisiteMediche.Module
{
	public class DocumentiCommitViewController : ViewController
	{
		public DocumentiCommitViewController()
		{
			TargetObjectType = typeof(Documenti);
		}

		protected override void OnActivated()
		{
			base.OnActivated();
			View.ObjectSpace.Committed += ObjectSpace_Committed;
		}

		/// <summary>
		/// Runs after the commit has finished, so indexing sees the saved state; it does nothing
		/// when the view or its current object is null.
		/// </summary>
		void ObjectSpace_Committed(object sender, EventArgs e)
		{
			if (View != null && View.CurrentObject != null && (Documenti)View.CurrentObject != null)
			{
				Documenti DocumentiTemp = (Documenti)View.CurrentObject;
				DocumentiTemp.IndicizzaDocumento();
			}
		}

		protected override void OnDeactivated()
		{
			// The null checks let deactivation proceed without an exception when the view or its
			// object space is already gone.
			if (View != null && View.ObjectSpace != null)
				View.ObjectSpace.Committed -= ObjectSpace_Committed;
			// Unsubscribe from previously subscribed events, release resources, etc.
			base.OnDeactivated();
		}
	}
}
