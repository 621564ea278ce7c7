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
using DevExpress.Persistent.AuditTrail;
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
	/// <summary>
	/// Writes one custom audit entry each time the controls of an existing document's detail view
	/// are created.
	/// </summary>
	public class DocumentiAuditTrialViewController : ViewController
	{
		private System.ComponentModel.IContainer components;

		public DocumentiAuditTrialViewController()
		{
			InitializeComponent();
			RegisterActions(components);
		}

		protected override void OnActivated()
		{
			base.OnActivated();
		}

		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			// The entry is written through a separate object space, so saving it commits nothing
			// pending in the view's own object space.
			using (XPObjectSpace xpObjectSpace = ((XPObjectSpace)(Application.CreateObjectSpace())))
			{
				Session session = xpObjectSpace.Session;

				// New documents are skipped because they are not yet stored and cannot be loaded
				// by key from the separate session.
				if (!View.ObjectSpace.IsNewObject(this.View.CurrentObject))
				{
					// The current object belongs to the view's session, so it is reloaded by Oid
					// into this session before the audit entry refers to it.
					Documenti documenti_temp = session.GetObjectByKey<Documenti>(((Documenti)this.View.CurrentObject).Oid);
					if (documenti_temp != null)
					{
						// The description is cut to 50 characters by the helper. The operation
						// type is a raw cast of 9 rather than a named enum member.
						AuditDataItem documentiAudit = new AuditDataItem(documenti_temp, null, "Creazione Documento: " + documenti_temp.Protocollo, CALHelperClass.Truncate(documenti_temp.DescrizioneDocumento, 50), (AuditOperationType)9);
						AuditTrailService.Instance.AddCustomAuditData(session, documentiAudit);
						// Saving straight away is needed because the object space is disposed when
						// the using block ends.
						AuditTrailService.Instance.SaveAuditData(session);
					}
				}
			}
		}

		protected override void OnDeactivated()
		{
			// Unsubscribe from previously subscribed events, release resources, etc.
			base.OnDeactivated();
		}
		protected override void Dispose(bool disposing)
		{
			// (if disposing = true): Perform clean-up code when the Controller is being explicitly disposed from code (e.g., using the Dispose method).
			// (if disposing = false): Perform clean-up code when the Controller is being automatically destroyed by the garbage collector.
			// In both cases, call the Dispose method of the base class to perform additional clean-up code.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>	
		/// Method required for Windows Forms Designer support.	
		/// Do not change the method contents	
		/// inside the source code editor. The Forms Designer might	
		/// not be able to load this method if it was changed.	
		/// </summary>
		private void InitializeComponent()
		{
			this.TargetObjectType = typeof(Documenti);
			this.TargetViewType = ViewType.DetailView;
			this.TypeOfView = typeof(DetailView);
		}
		#endregion
	}
}
