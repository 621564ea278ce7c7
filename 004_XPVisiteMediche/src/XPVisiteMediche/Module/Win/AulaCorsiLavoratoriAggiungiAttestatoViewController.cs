/*
 * Adds a list-view action for AulaCorsiLavoratori rows that creates an approved Documenti for the
 * row's worker, shown in a modal detail view. It runs only when the row records that the worker
 * attended the classroom session. The matching Corso is loaded into a fresh object space and kept
 * in a field. When that object space commits, Os_Committing sets the new document as the Corso's
 * Attestato. InitializeComponent, called from the constructor, builds the action, wires its
 * Execute handler and limits the controller to AulaCorsiLavoratori list views.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraScheduler;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.Win.PivotGrid;
using DevExpress.ExpressApp.Utils;
using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.ImapMail;
using DevExpress.ExpressApp.Security.Strategy;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    public class AulaCorsiLavoratoriAggiungiAttestatoViewController : ViewController
    {
        /// <summary>
        /// Both fields are overwritten on each Execute and read later by Os_Committing, so a commit
        /// links whichever Corso the most recent execution found.
        /// </summary>
        private TipoCorso myTipoCorso;
        private Corso myobj;

        public AulaCorsiLavoratoriAggiungiAttestatoViewController()
        {
            InitializeComponent();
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

        private void AggiungiAttestatoAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            AulaCorsiLavoratori CorsoLavoratore = (AulaCorsiLavoratori)e.CurrentObject;
            if (CorsoLavoratore.RegistrazioneEsecuzioneAulaCorso)
            {
                XafApplication app = this.Application;
                IObjectSpace os = app.CreateObjectSpace();

                // The handler is attached before the lookup. It then fires when the user saves in
                // the modal view opened below, since that view uses this same object space.
                os.Committing += Os_Committing;

                // The row's own TipoCorso takes precedence; only without it is the type taken from
                // its classroom session.
                if (CorsoLavoratore.TipoCorso != null)
                {
                    myTipoCorso = (TipoCorso)CorsoLavoratore.TipoCorso;
                }
                else
                {
                    myTipoCorso = (TipoCorso)CorsoLavoratore.AulaCorsi.TipoCorso;
                }

                // Matches on worker, course type and attended classroom session together; when no
                // Corso matches, the object space is disposed and nothing opens.
                myobj = os.FindObject<Corso>(CriteriaOperator.Parse("Lavoratore.Oid = ?" + " And TipoCorso.Oid = ? AND AulaCorsoFrequentata.Oid = ?",
                    CorsoLavoratore.Lavoratore.Oid, myTipoCorso.Oid, CorsoLavoratore.AulaCorsi.Oid));
                if (myobj == null)
                {
                    os.Dispose();
                    return;
                }

                // Re-fetches the worker inside the new object space, so the document refers to an
                // object owned by the same space as the document and the Corso.
                Lavoratore myLavoratore = os.GetObjectByKey<Lavoratore>(CorsoLavoratore.Lavoratore.Oid);
                if (myLavoratore == null)
                {
                    return;
                }

                Documenti Da = os.CreateObject<Documenti>();

                Da.Lavoratore = myLavoratore;

                Da.DescrizioneDocumento = string.Format("Attestato corso per {0}, aula {1} ", myLavoratore.NomeLavoratore, myTipoCorso.TipoDelCorso);

                Da.StatoDocumento = StatoDocumento.Approvato;

                // A new modal window with all controllers created lets the user edit and save the
                // document before returning to the list.
                ShowViewParameters sv = new ShowViewParameters();
                sv.CreatedView = Application.CreateDetailView(os, Da);
                sv.TargetWindow = TargetWindow.NewModalWindow;
                // Context
                sv.Context = TemplateContext.View;
                sv.CreateAllControllers = true;

                Application.ShowViewStrategy.ShowView(sv, new ShowViewSource(null, null));
            }
            else
            {
                XtraMessageBox.Show("Non hai partecipato all'aula di questo corso", "Avviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Os_Committing(object sender, CancelEventArgs e)
        {
            if (myobj != null)
            {
                // The Owner is the detail view built above, whose CurrentObject is the new
                // Documenti. Because myobj lives in the same object space, the Attestato
                // assignment is saved in the same commit as the document.
                if (((IObjectSpace)sender).Owner != null)
                {
                    myobj.Attestato = ((Documenti)((DetailView)((IObjectSpace)sender).Owner).CurrentObject);
                }
            }
        }

        /// <summary>
        /// The components container owns the SimpleAction created in InitializeComponent, so
        /// disposing it releases the action.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AggiungiAttestatoAction1 = new SimpleAction(this.components);
            // 
            // AggiungiAttestatoAction1
            // 
            this.AggiungiAttestatoAction1.Caption = "Aggiungi attestato corso";
            this.AggiungiAttestatoAction1.Category = "Applicazione";
            this.AggiungiAttestatoAction1.ConfirmationMessage = null;
            this.AggiungiAttestatoAction1.Id = "30233DF3-4667-4B9C-BFA7-86B1F018E2AE";
            this.AggiungiAttestatoAction1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.AggiungiAttestatoAction1.ToolTip = null;
            this.AggiungiAttestatoAction1.Execute += new SimpleActionExecuteEventHandler(this.AggiungiAttestatoAction1_Execute);
            // 
            // AulaCorsiLavoratoriAggiungiAttestatoViewController
            // 
            this.Actions.Add(this.AggiungiAttestatoAction1);
            this.TargetObjectType = typeof(AulaCorsiLavoratori);
            this.TargetViewType = ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }

        private System.ComponentModel.IContainer components;
        private SimpleAction AggiungiAttestatoAction1;
    }
}
