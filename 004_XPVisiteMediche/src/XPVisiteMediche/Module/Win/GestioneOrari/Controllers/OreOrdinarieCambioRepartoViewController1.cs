/*
 * Adds two list actions for daily ordinary-hours records. Each opens a popup, reads a worker and a
 * date range from it, and then edits that worker's daily attendances. One action moves attendances
 * from one department to another. The other sets the other-branch flag on working attendances.
 * Each popup handler fills in the worker from the selected row, and each execute handler works in
 * its own object space, commits once after the whole range and refreshes the list.
 */
using System;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using XPVisiteMediche.Module.BusinessObjects.Organigramma;
using XPVisiteMediche.Module.BusinessObjects.CalcoloOreOrdinarie;
using XPVisiteMediche.Module.BusinessObjects;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using System.ComponentModel;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    /// <summary>
    /// Active only on root list views of OreOrdinarie, as set in InitializeComponent.
    /// </summary>
    public class OreOrdinarieCambioRepartoViewController1 : ViewController
    {
        public OreOrdinarieCambioRepartoViewController1()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it registers the actions that method
            // creates in the components container.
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


        private void CambioRepartopopupAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup gets its own object space, so its parameter object stays apart from the
            // list's objects until the execute handler reads it.
            IObjectSpace os = (IObjectSpace)Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(os, Application.FindDetailViewId(typeof(OreOrdinariePopUpCambioRepartoLavoro)), true, OreOrdinariePopUpCambioRepartoLavoro.GetInstance(((XPObjectSpace)os).Session));

            if (View.CurrentObject != null)
            {
                // The worker of the selected row is loaded again in the popup's object space, so
                // that objects from different object spaces are not mixed. With no row selected,
                // the worker is left as GetInstance returned it.
                Lavoratore l = os.GetObjectByKey<Lavoratore>(((OreOrdinarie)View.CurrentObject).Lavoratore.Oid);
                if (l != null)
                {
                    ((OreOrdinariePopUpCambioRepartoLavoro)(e.View.CurrentObject)).Lavoratore = l;
                }
            }
        }

        private void CambioRepartopopupAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // Changes are made in a new object space and saved in one commit after the whole
            // range. If an exception is thrown first, nothing is committed and the finally block
            // disposes of the space.
            IObjectSpace os = (IObjectSpace)Application.CreateObjectSpace();
            try
            {
                // Example: a range from day 1 to day 3 of a month gives three passes of the loop,
                // for days 1, 2 and 3. Each lookup uses j.Date, which drops the time of day, so
                // records are matched by calendar date.
                DateTime dal = ((OreOrdinariePopUpCambioRepartoLavoro)e.PopupWindowViewCurrentObject).DataInizio;
                DateTime al = ((OreOrdinariePopUpCambioRepartoLavoro)e.PopupWindowViewCurrentObject).DataFine;
                Reparto vecchio = ((OreOrdinariePopUpCambioRepartoLavoro)e.PopupWindowViewCurrentObject).RepartoVecchio;
                Reparto nuovo = ((OreOrdinariePopUpCambioRepartoLavoro)e.PopupWindowViewCurrentObject).RepartoNuovo;


                // The loop runs once per day of the range. If DataInizio is after DataFine,
                // nothing changes.
                for (DateTime j = dal; j <= al; j = j.AddDays(1))
                {
                   


                    // Finds the worker's record of that day. Days with no record are skipped.
                    OreOrdinarie mese = (os.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione == ?", j.Date) &&
                        new BinaryOperator("Lavoratore", ((OreOrdinariePopUpCambioRepartoLavoro)e.PopupWindowViewCurrentObject).Lavoratore.Oid)));
                    if (mese != null)
                    {
                        // Every attendance of the found day is checked.
                        foreach (PresenzeGiorno presenze in mese.PresenzeGiorno)
                        {

                            // Only attendances whose department has the same key as the old one
                            // are moved. The keys are compared because vecchio belongs to the
                            // popup's object space, not to os.
                            if (presenze.Reparto.Oid == vecchio.Oid)
                            {
                                // The new department is fetched in this object space before it is
                                // assigned. If it is not found there, the attendance keeps its old
                                // department.
                                Reparto repartoNuovo = os.GetObjectByKey<Reparto>(nuovo.Oid);
                                if (repartoNuovo != null)
                                {
                                    presenze.Reparto = repartoNuovo;
                                }
                            }
                        }
                       
                    }

                }
                // One commit saves every change of the range together.
                os.CommitChanges();

                // Refreshes the list so it can show the values committed from the separate object
                // space.
                this.View.Refresh();
            }
            finally
            {
                if (os != null)
                {
                    os.Dispose();
                }
            }
        }

        private void ImpostaLavoroAltraFilialeShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // Same pattern as the department popup, with a single flag in place of the two
            // departments.
            IObjectSpace os = (IObjectSpace)Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(os, Application.FindDetailViewId(typeof(OreOrdinareImpostaLavoroAltraFiliale)), true, OreOrdinareImpostaLavoroAltraFiliale.GetInstance(((XPObjectSpace)os).Session));

            if (View.CurrentObject != null)
            {
                Lavoratore l = os.GetObjectByKey<Lavoratore>(((OreOrdinarie)View.CurrentObject).Lavoratore.Oid);
                if (l != null)
                {
                    ((OreOrdinareImpostaLavoroAltraFiliale)(e.View.CurrentObject)).Lavoratore = l;
                }
            }
        }

        private void ImpostaLavoroAltraFilialeShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            IObjectSpace os = (IObjectSpace)Application.CreateObjectSpace();
            try
            {
                DateTime dal = ((OreOrdinareImpostaLavoroAltraFiliale)e.PopupWindowViewCurrentObject).DataInizio;
                DateTime al = ((OreOrdinareImpostaLavoroAltraFiliale)e.PopupWindowViewCurrentObject).DataFine;
                // The chosen flag is applied as it is, so a false value clears the flag across the
                // range.
                bool altraFiliale = ((OreOrdinareImpostaLavoroAltraFiliale)e.PopupWindowViewCurrentObject).ImpostaLavoroAltraFiliale;
              

                for (DateTime j = dal; j <= al; j = j.AddDays(1))
                {



                    OreOrdinarie mese = (os.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione == ?", j.Date) &&
                        new BinaryOperator("Lavoratore", ((OreOrdinareImpostaLavoroAltraFiliale)e.PopupWindowViewCurrentObject).Lavoratore.Oid)));
                    // Days without a record are skipped, as in the department change.
                    if (mese != null)
                    {
                        foreach (PresenzeGiorno presenze in mese.PresenzeGiorno)
                        {

                            // Only working days (Lavoro) are changed. Other attendance types keep
                            // their current flag.
                            if (presenze.TipoPrestazione == TipoPrestazionePresenze.Lavoro)
                            {
                                
                                 presenze.LavoroInAltraFiliale = altraFiliale;
                                
                            }
                        }

                    }

                }
                // Saves all flag changes of the range at once.
                os.CommitChanges();

                this.View.Refresh();
            }
            finally
            {
                if (os != null)
                {
                    os.Dispose();
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the two actions, so Dispose releases them along with the controller.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both popup actions, wires their handlers and limits the controller to root list
        /// views of OreOrdinarie.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CambioRepartopopupAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.ImpostaLavoroAltraFilialeShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // CambioRepartopopupAction1
            // 
            this.CambioRepartopopupAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.CambioRepartopopupAction1_CustomizePopupWindowParams);
            this.CambioRepartopopupAction1.AcceptButtonCaption = null;
            this.CambioRepartopopupAction1.CancelButtonCaption = null;
            this.CambioRepartopopupAction1.Caption = "Cambio Reparto Lavoratore";
            this.CambioRepartopopupAction1.Category = "View";
            this.CambioRepartopopupAction1.ConfirmationMessage = null;
            this.CambioRepartopopupAction1.Id = "CambioRepartopopupAction1";
            this.CambioRepartopopupAction1.ToolTip = null;
            this.CambioRepartopopupAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.CambioRepartopopupAction1_Execute);
            // 
            // ImpostaLavoroAltraFilialeShowAction1
            // 
            this.ImpostaLavoroAltraFilialeShowAction1.AcceptButtonCaption = null;
            this.ImpostaLavoroAltraFilialeShowAction1.CancelButtonCaption = null;
            this.ImpostaLavoroAltraFilialeShowAction1.Caption = "Imposta Lavoro in Altra Filiale";
            this.ImpostaLavoroAltraFilialeShowAction1.Category = "View";
            this.ImpostaLavoroAltraFilialeShowAction1.ConfirmationMessage = null;
            this.ImpostaLavoroAltraFilialeShowAction1.Id = "ImpostaLavoroAltraFilialeShowAction1";
            this.ImpostaLavoroAltraFilialeShowAction1.ToolTip = null;
            this.ImpostaLavoroAltraFilialeShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ImpostaLavoroAltraFilialeShowAction1_CustomizePopupWindowParams);
            this.ImpostaLavoroAltraFilialeShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ImpostaLavoroAltraFilialeShowAction1_Execute);
            // 
            // OreOrdinarieCambioRepartoViewController1
            // 
            this.Actions.Add(this.CambioRepartopopupAction1);
            this.Actions.Add(this.ImpostaLavoroAltraFilialeShowAction1);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.OreOrdinarie);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction CambioRepartopopupAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ImpostaLavoroAltraFilialeShowAction1;

        #endregion
    }
}
