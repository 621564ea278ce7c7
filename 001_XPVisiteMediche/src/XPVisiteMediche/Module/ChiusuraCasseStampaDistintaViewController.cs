/*
 * Adds two single-selection actions to root list views of ChiusuraCasse. One action totals the
 * banknote fields of every closure from the selected closure's calendar day into a new
 * StampaDistintaVersamento and opens it in a new window. The other action saves a Messaggi record
 * addressed to the closure's Lavoratore and shows a flyout notice. Each action works in its own
 * new object space: the totals view keeps its object space open, while the message action disposes
 * its object space in a finally block.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Humanizer;
using MailBee.ImapMail;
using System.Web;
using System.Web.UI.WebControls;
using System.Net.Mail;
using MailBee.Mime;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module
{
    public class ChiusuraCasseStampaDistintaViewController : ViewController
    {
        /// <summary>
        /// Shared by every run of the message action, which sets all of the options it uses again
        /// before showing them.
        /// </summary>
        MessageOptions options = new MessageOptions();
        /// <summary>
        /// Holds the result of the most recent query from the print action and is replaced on each
        /// run.
        /// </summary>
        XPCollection<ChiusuraCasse> myCollChiusuraCasse;
        private IContainer components;
        private SimpleAction StampaDistintaBancaSimpleAction1;
        private SimpleAction InviaMessaggioAction1;

        public ChiusuraCasseStampaDistintaViewController()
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

        /// <summary>
        /// Builds a blank StampaDistintaVersamento in a fresh object space and uses its detail view
        /// as the popup content.
        /// </summary>
        private void StampaDistintaPopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            IObjectSpace objectSpace = Application.CreateObjectSpace();
            StampaDistintaVersamento stampaDistintaVersamento = objectSpace.CreateObject<StampaDistintaVersamento>();
            e.View = Application.CreateDetailView(objectSpace, stampaDistintaVersamento);
        }

        /// <summary>
        /// Queries, sums and shows everything within one object space, so the closures and the
        /// totals object it links them to share a session.
        /// </summary>
        private void StampaDistintaBancaSimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            XafApplication xpApplication = Application;
            IObjectSpace objectSpace = xpApplication.CreateObjectSpace();
            // Every closure of the selected closure's day, whatever its time of day.
            myCollChiusuraCasse = objectSpace.GetObjects<ChiusuraCasse>(CriteriaOperator.Parse("DataChiusura >= ? And DataChiusura < ?", ((ChiusuraCasse)e.CurrentObject).DataChiusura.Date, ((ChiusuraCasse)e.CurrentObject).DataChiusura.Date.AddDays(1))) as XPCollection<ChiusuraCasse>;

            // A closure stamped at 18:40 gives a range from midnight of its day up to, but not
            // including, the next midnight.
            StampaDistintaVersamento stampaDistintaVersamento = null;
            // When the query finds nothing, the object space is disposed and no view opens.
            if(myCollChiusuraCasse.Count > 0)
            {
                stampaDistintaVersamento = objectSpace.CreateObject<StampaDistintaVersamento>();
                foreach(ChiusuraCasse myChiusura in myCollChiusuraCasse)
                {
                    // Each field adds up across the day: values of 3 and 2 for Banconote50 give a
                    // total of 5.
                    stampaDistintaVersamento.Banconote500 = stampaDistintaVersamento.Banconote500 + myChiusura.Banconote500;
                    stampaDistintaVersamento.Banconote200 = stampaDistintaVersamento.Banconote200 + myChiusura.Banconote200;
                    stampaDistintaVersamento.Banconote100 = stampaDistintaVersamento.Banconote100 + myChiusura.Banconote100;
                    stampaDistintaVersamento.Banconote50 = stampaDistintaVersamento.Banconote50 + myChiusura.Banconote50;
                    stampaDistintaVersamento.Banconote20 = stampaDistintaVersamento.Banconote20 + myChiusura.Banconote20;
                    stampaDistintaVersamento.Banconote10 = stampaDistintaVersamento.Banconote10 + myChiusura.Banconote10;
                    stampaDistintaVersamento.Banconote5 = stampaDistintaVersamento.Banconote5 + myChiusura.Banconote5;
                    // Links each closure to the totals object, so the opened view can show which
                    // closures it combines.
                    stampaDistintaVersamento.ChiusureCassa.Add(myChiusura);
                }
            }
            else
            {
                objectSpace.Dispose();
                return;
            }
            // The object space is not disposed here, because the detail view in the new window
            // uses it. CreateAllControllers lets that view's controllers run as well.
            ShowViewParameters show = new ShowViewParameters();
            show.CreatedView = Application.CreateDetailView(objectSpace, stampaDistintaVersamento);
            show.TargetWindow = TargetWindow.NewWindow;
            show.Context = TemplateContext.View;
            show.CreateAllControllers = true;
            xpApplication.ShowViewStrategy.ShowView(show, new ShowViewSource(null, null));
        }

        /// <summary>
        /// Saves the message and shows the notice only when the worker exists; each return leaves
        /// without committing, and finally still disposes.
        /// </summary>
        private void InviaMessaggioAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace objectSpace = (IObjectSpace)Application.CreateObjectSpace();
            try
            {
                // Loads the worker through this object space's session so the new message refers
                // to an object from its own session.
                Session session = (Session)((XPObjectSpace)objectSpace).Session;
                options.Win.Caption = "Iviato a: ";
                options.Type = InformationType.Success;
                options.Web.Position = InformationPosition.Right;
                options.Win.Type = WinMessageType.Flyout;
                options.Duration = 2500;
                if (((ChiusuraCasse)e.CurrentObject).Lavoratore != null)
                {
                    // When no worker is found for the key, the method returns silently with
                    // nothing committed.
                    Lavoratore lavor = session.GetObjectByKey<Lavoratore>(((ChiusuraCasse)e.CurrentObject).Lavoratore.Oid);
                    if (lavor != null)
                    {
                        Messaggi mess = objectSpace.CreateObject<Messaggi>();
                        mess.Messaggio.Add(lavor);
                        // The text includes the closure date, Cassetto, TotaleCassaQuadratura and
                        // DifferenzaCassa, in that order.
                        mess.TestoMessaggio = string.Format("In data - {0} - La Chiusura di  : {1} : per importo : {2} : è : {3}", ((ChiusuraCasse)e.CurrentObject).DataChiusura.ToShortDateString(), ((ChiusuraCasse)e.CurrentObject).Cassetto, ((ChiusuraCasse)e.CurrentObject).TotaleCassaQuadratura, ((ChiusuraCasse)e.CurrentObject).DifferenzaCassa);

                        mess.Save();
                        options.Message = string.Format("{0}: {1}", lavor.NomeLavoratore, mess.TestoMessaggio);
                    }
                    else
                    {
                        return;
                    }

                }
                else
                {
                    new GenericMessageBoxText(e.ShowViewParameters, Application, "Non è possibile inviare il messaggio ad un Utenete Privo di nome. Create un nuovo Messaggio e Utilizzate l'opzione Seleziona Utente");
                    return;

                }
                // Reached only after a message was created, so the commit writes that message.
                objectSpace.CommitChanges();
                Application.ShowViewStrategy.ShowMessage(options);
            }
            finally
            {
                if (objectSpace != null)
                    objectSpace.Dispose();
            }
        }

        /// <summary>
        /// The container owns both actions, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both actions need exactly one selected ChiusuraCasse in a list view. Only the print
        /// action also restricts itself to root views.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.StampaDistintaBancaSimpleAction1 = new SimpleAction(this.components);
            this.InviaMessaggioAction1 = new SimpleAction(this.components);
            // 
            // StampaDistintaBancaSimpleAction1
            // 
            this.StampaDistintaBancaSimpleAction1.Caption = "Stampa Distinta Banca";
            this.StampaDistintaBancaSimpleAction1.Category = "Edit";
            this.StampaDistintaBancaSimpleAction1.ConfirmationMessage = null;
            this.StampaDistintaBancaSimpleAction1.Id = "StampaDistintaBancaSimpleAction1";
            this.StampaDistintaBancaSimpleAction1.ImageName = "StampaDistintaBanca";
            this.StampaDistintaBancaSimpleAction1.PaintStyle = ActionItemPaintStyle.Image;
            this.StampaDistintaBancaSimpleAction1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.StampaDistintaBancaSimpleAction1.TargetObjectType = typeof(ChiusuraCasse);
            this.StampaDistintaBancaSimpleAction1.TargetViewNesting = Nesting.Root;
            this.StampaDistintaBancaSimpleAction1.TargetViewType = ViewType.ListView;
            this.StampaDistintaBancaSimpleAction1.ToolTip = null;
            this.StampaDistintaBancaSimpleAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.StampaDistintaBancaSimpleAction1.Execute += new SimpleActionExecuteEventHandler(this.StampaDistintaBancaSimpleAction1_Execute);
            // 
            // InviaMessaggioAction1
            // 
            this.InviaMessaggioAction1.Caption = "Invia Messaggio";
            this.InviaMessaggioAction1.Category = "Edit";
            this.InviaMessaggioAction1.ConfirmationMessage = null;
            this.InviaMessaggioAction1.Id = "InviaMessaggioAction1";
            this.InviaMessaggioAction1.ImageName = "InviaMessaggio";
            this.InviaMessaggioAction1.PaintStyle = ActionItemPaintStyle.Image;
            this.InviaMessaggioAction1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.InviaMessaggioAction1.TargetObjectType = typeof(ChiusuraCasse);
            this.InviaMessaggioAction1.TargetViewType = ViewType.ListView;
            this.InviaMessaggioAction1.ToolTip = null;
            this.InviaMessaggioAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.InviaMessaggioAction1.Execute += new SimpleActionExecuteEventHandler(this.InviaMessaggioAction1_Execute);
            // 
            // ChiusuraCasseStampaDistintaViewController
            // 
            this.Actions.Add(this.StampaDistintaBancaSimpleAction1);
            this.Actions.Add(this.InviaMessaggioAction1);
            this.TargetObjectType = typeof(ChiusuraCasse);
            this.TargetViewNesting = Nesting.Root;
            this.TargetViewType = ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }
    }
}
