/*
 * Adds an action to OreOrdinarie views that opens a new PresenzeGiorno record in its own detail
 * window. The constructor builds the action and registers it. When the action runs, the handler
 * creates a new object space. It fills the new record with the worker and date of the selected
 * row, then shows it unsaved.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module.GestioneOrari.Controllers
{
    public class OreOrdinarieApriNewPresenzegiornoViewController : ViewController
    {
        private IContainer components;
        private SimpleAction ApriPresenzeGiornoSimpleAction1;

        public OreOrdinarieApriNewPresenzegiornoViewController()
        {
            InitializeComponent();
            // Registering the designer-created container makes XAF show the action in views of the
            // target type.
            RegisterActions(components);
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

        void ApriPresenzeGiornoSimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The new record lives in its own object space, separate from the one behind the
            // current view.
            IObjectSpace os = Application.CreateObjectSpace();
            PresenzeGiorno pg = os.CreateObject<PresenzeGiorno>();
            if (pg != null)
            {
                OreOrdinarie ore = (OreOrdinarie)e.CurrentObject;
                // The worker is fetched again by Oid so the assigned object belongs to the new
                // object space; a row without a worker leaves it unset.
                Lavoratore l = ore.Lavoratore != null ? os.GetObjectByKey<Lavoratore>(ore.Lavoratore.Oid) : null;
                if (l != null)
                {
                    pg.Lavoratore = l;
                }
                pg.DataPrestazione = ore.DataPrestazione;

                ShowViewParameters nsv = new ShowViewParameters();
                nsv.CreatedView = Application.CreateDetailView(os, pg);
                nsv.TargetWindow = TargetWindow.NewWindow;
                nsv.Context = TemplateContext.View;
                nsv.CreateAllControllers = true;
                Application.ShowViewStrategy.ShowView(nsv, new ShowViewSource(null, null));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ApriPresenzeGiornoSimpleAction1 = new SimpleAction(this.components);
            // 
            // ApriPresenzeGiornoSimpleAction1
            // 
            this.ApriPresenzeGiornoSimpleAction1.Caption = "ActionCaption";
            this.ApriPresenzeGiornoSimpleAction1.Category = "ActionCategory";
            this.ApriPresenzeGiornoSimpleAction1.ConfirmationMessage = null;
            this.ApriPresenzeGiornoSimpleAction1.Id = "ActionId";
            this.ApriPresenzeGiornoSimpleAction1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.ApriPresenzeGiornoSimpleAction1.ToolTip = null;
            this.ApriPresenzeGiornoSimpleAction1.Execute += new SimpleActionExecuteEventHandler(this.ApriPresenzeGiornoSimpleAction1_Execute);
            // 
            // OreOrdinarieApriNewPresenzegiornoViewController
            // 
            this.TargetObjectType = typeof(OreOrdinarie);
        }

        #endregion
    }
}
