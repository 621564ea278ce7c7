/*
 * Serves as the controller for PasswordPopUp detail views, with OK and Cancel popup actions. OK
 * checks the entered password against the global lock password. On a match, it opens the linked
 * Documenti record in a new window. Both actions then close the popup.
 */
using System.ComponentModel;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.Versioning;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Templates;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
	public class PasswordPopUpController : ViewController {
		private IContainer components;
		private SimpleAction OK;
		private SimpleAction Cancel;

		public PasswordPopUpController() {
			InitializeComponent();
			RegisterActions(components);
		}
		private void OK_Execute(object sender, SimpleActionExecuteEventArgs e) {
            
            // On a mismatch nothing opens, but the popup still closes below.
            if (((PasswordPopUp)e.CurrentObject).Password == ImpostazioniGlobali.GetInstance(ObjectSpace).PasswordBlocco)
            {
                // The document is reloaded by Oid into a fresh object space, so its view does not
                // share the popup's space.
                var os = Application.CreateObjectSpace();
                Documenti documento = os.GetObjectByKey<Documenti>(((PasswordPopUp)e.CurrentObject).AccessoDocumento.Oid);

                ShowViewParameters svp = new ShowViewParameters();
                svp.CreatedView = Application.CreateDetailView(os, documento);
                svp.TargetWindow = TargetWindow.NewWindow;
                svp.Context = TemplateContext.View;
                svp.CreateAllControllers = true;

                Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));

            }
            // Runs whether or not the password matched.
            View.Close();
        }
        private void Cancel_Execute(object sender, SimpleActionExecuteEventArgs e) {
            View.Close();
        }

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both actions use the PopupActions category and target only PasswordPopUp detail views,
		/// matching the controller's own targets.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			this.OK = new SimpleAction(this.components);
			this.Cancel = new SimpleAction(this.components);
			// 
			// OK
			// 
			this.OK.Caption = "OK";
			this.OK.Category = "PopupActions";
			this.OK.ConfirmationMessage = null;
			this.OK.Id = "PasswordOK";
			this.OK.ImageName = null;
			this.OK.PaintStyle = ActionItemPaintStyle.Caption;
			this.OK.Shortcut = null;
			this.OK.Tag = null;
			this.OK.TargetObjectsCriteria = null;
			this.OK.TargetObjectType = typeof(PasswordPopUp);
			this.OK.TargetViewId = null;
			this.OK.TargetViewType = ViewType.DetailView;
			this.OK.ToolTip = null;
			this.OK.TypeOfView = typeof(DetailView);
			this.OK.Execute += new SimpleActionExecuteEventHandler(this.OK_Execute);
			// 
			// Cancel
			// 
			this.Cancel.Caption = "Cancel";
			this.Cancel.Category = "PopupActions";
			this.Cancel.ConfirmationMessage = null;
			this.Cancel.Id = "PasswordCancel";
			this.Cancel.ImageName = null;
			this.Cancel.PaintStyle = ActionItemPaintStyle.Caption;
			this.Cancel.Shortcut = null;
			this.Cancel.Tag = null;
			this.Cancel.TargetObjectsCriteria = null;
			this.Cancel.TargetObjectType = typeof(PasswordPopUp);
			this.Cancel.TargetViewId = null;
			this.Cancel.TargetViewType = ViewType.DetailView;
			this.Cancel.ToolTip = null;
			this.Cancel.TypeOfView = typeof(DetailView);
			this.Cancel.Execute += new SimpleActionExecuteEventHandler(this.Cancel_Execute);
			// 
			// PasswordPopUpController
			// 
			this.TargetObjectType = typeof(PasswordPopUp);
			this.TargetViewType = ViewType.DetailView;
			this.TypeOfView = typeof(DetailView);
		}
	}
}
