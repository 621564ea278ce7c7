/*
 * Adds attendance records for workers from an OreOrdinarie list view through two popup actions,
 * each opened with a detail view whose worker is prefilled from the focused row. The range action
 * walks a span of days and creates one PresenzeGiorno for each day that has no attendance yet,
 * showing a warning for each day already filled. The quick-insert action takes up to eight
 * separate date and hours pairs and creates an absence for each pair that is filled in. Every
 * popup and every execution works in its own new object space, so records are committed there and
 * the list's own object space is refreshed afterwards to show them. For workers flagged
 * AltraFiliale, the quick insert also creates the day's OreOrdinarie through GeneraOreOrdinarie
 * before the absence.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System;
using System.Linq;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    //Controller per inserire in automatico le ore ordinarie
    public partial class OreOrdinarieAggiungiAssenzeViewController1 : ViewController
    {
        public OreOrdinarieAggiungiAssenzeViewController1()
        {
            // InitializeComponent must run first because it creates both actions inside
            // components, which RegisterActions then hands to the controller. The MessageOptions
            // instance is created once here and reused, with its settings overwritten, by every
            // run of the range action.
            InitializeComponent();
            RegisterActions(components);
            options = new MessageOptions();
        }

        //ELEMENTI FINESTRA
        MessageOptions options;

        /// <summary>
        /// The activation, controls-created and deactivation overrides only call the base
        /// implementation and add no behavior of their own.
        /// </summary>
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

        #region Aggiunta assenza
        private void AggiungiAssenzePopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The worker of the focused row is reloaded by Oid into this fresh object space so the
            // reference belongs to the same session as the popup object created from it. With no
            // focused row, the popup opens with no worker set.
            IObjectSpace MyobjectSpace = Application.CreateObjectSpace();
            Lavoratore Lavoratore = null;
            if (this.View.CurrentObject != null) Lavoratore = MyobjectSpace.GetObjectByKey<Lavoratore>(((OreOrdinarie)this.View.CurrentObject).Lavoratore.Oid);
            //assegno l'editor di default all'evento customize popup della finestra
            e.View = Application.CreateDetailView(MyobjectSpace, Application.FindDetailViewId(typeof(PopUpPresenzeGiornoInserisciAssenze)), true, PopUpPresenzeGiornoInserisciAssenze.GetInstance((DevExpress.Xpo.Session)((DevExpress.ExpressApp.Xpo.XPObjectSpace)MyobjectSpace).Session));
            //assedno un valore di default alla property Lavoratore
            if (Lavoratore != null) ((PopUpPresenzeGiornoInserisciAssenze)e.View.CurrentObject).Lavoratore = Lavoratore;
        }
        /// <summary>
        /// Aggiunge le assenze pianificate
        /// </summary>        
        private void AggiungiAssenzePopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // Writes go to a separate object space that the finally block disposes whether or not
            // the loop or the commit throws.
            IObjectSpace MyobjectSpace = Application.CreateObjectSpace();
            // The shared options describe the error flyout shown for each day that already has
            // attendance. The message string has no placeholders, so string.Format with an empty
            // argument array returns it as given.
            options.Duration = 2500;
            try
            {
                options.Message = string.Format("RecuperaOreDataAssente", new object[0]);
                options.Type = InformationType.Error;
                options.Web.Position = InformationPosition.Top;
                options.Win.Type = WinMessageType.Flyout;
                options.Win.Caption = "Warning";

                Lavoratore Lavoratore = null;                
                DateTime currentday;
                DateTime nextDay;

                // Both ends are inclusive: with DataInizio on the 3rd and DataFine on the 5th, the
                // loop runs for the 3rd, the 4th and the 5th. If DataFine is earlier than
                // DataInizio, the body never runs and the commit saves nothing. currentday keeps
                // any time of day carried by DataInizio, and that full value goes into both the
                // query and the new record.
                currentday = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).DataInizio;
                nextDay = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).DataFine;
                // The worker chosen in the popup is reloaded into the write space by Oid. If the
                // popup has no worker, reading Oid throws, and the finally block disposes the
                // space without committing anything.
                Lavoratore = MyobjectSpace.GetObjectByKey<Lavoratore>(((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).Lavoratore.Oid);
                OreOrdinarie currentOreLavoratore = null;
                while (currentday.Date <= nextDay.Date)
                {
                    // This is checked for every day. With no worker found, the loop walks the
                    // whole range and creates nothing.
                    if (Lavoratore != null)
                    {
                        // A day counts as already filled only when this OreOrdinarie row exists
                        // and has at least one PresenzeGiorno. A day with no OreOrdinarie row at
                        // all still gets a new record.
                        currentOreLavoratore = MyobjectSpace.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione = ? and Lavoratore = ?", currentday, Lavoratore.Oid));
                        if (currentOreLavoratore != null && currentOreLavoratore.PresenzeGiorno.Count() != 0)
                        {
                            // The warning is shown once for each filled day, and that day is
                            // skipped; the rest of the range is still processed.
                            Application.ShowViewStrategy.ShowMessage(options);
                        }
                        else
                        {
                            PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                            newPrGiorno.Lavoratore = Lavoratore;
                            newPrGiorno.DataPrestazione = currentday;
                            // For a plain absence, the hours default to the day's OreStandard when
                            // an OreOrdinarie row exists: a row with OreStandard 8 gives
                            // InputOreDiretto 8. Without a row, InputOreDiretto is not assigned
                            // here. Any other absence type is copied as chosen and gets no hours
                            // from this code.
                            if (((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).TipoAssenza == TipoPrestazionePresenze.Assente)
                            {
                                newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                                if (currentOreLavoratore != null) newPrGiorno.InputOreDiretto = currentOreLavoratore.OreStandard;
                            }
                            else
                            {
                                newPrGiorno.TipoPrestazione = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).TipoAssenza;
                            }
                            newPrGiorno.Save();
                        }
                    }
                    currentday = currentday.AddDays(1);                    
                }
                // A single commit at the end saves all days together, so an exception raised
                // earlier in the loop leaves none of them saved.
                MyobjectSpace.CommitChanges();
            }
            finally
            {
                // After disposal, the list view's own object space is refreshed so the rows
                // committed in the separate space appear. That refresh is skipped when an
                // exception escapes the try block.
                if (MyobjectSpace != null) MyobjectSpace.Dispose();
            }            //Aggiorno lista presente nella finestra
            ((ListView)this.View).ObjectSpace.Refresh();
        }
        #endregion

        #region Inserisci veloce    
        private void InserisciVelocePopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The setup matches the range popup, but for the quick-insert object: the focused
            // row's worker is reloaded into the popup's new object space and prefilled only when a
            // row is focused.
            IObjectSpace MyobjectSpace = Application.CreateObjectSpace();
            Lavoratore Lavoratore = null;
            if (this.View.CurrentObject != null) Lavoratore = MyobjectSpace.GetObjectByKey<Lavoratore>(((OreOrdinarie)this.View.CurrentObject).Lavoratore.Oid);
            //assegno l'editor di default all'evento customize popup della finestra
            e.View = Application.CreateDetailView(MyobjectSpace, Application.FindDetailViewId(typeof(OreOrdinariePopUpInserisciVeloce)), true, OreOrdinariePopUpInserisciVeloce.GetInstance((DevExpress.Xpo.Session)((DevExpress.ExpressApp.Xpo.XPObjectSpace)MyobjectSpace).Session));
            //assedno un valore di default alla property Lavoratore
            if (Lavoratore != null) ((OreOrdinariePopUpInserisciVeloce)e.View.CurrentObject).Lavoratore = Lavoratore;
        }
        private void InserisciVelocePopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            IObjectSpace MyobjectSpace = Application.CreateObjectSpace();
            try
            {
                // The popup object offers eight slots: DataInizio with OreDataInizio, then Data1
                // to Data7 with OreData1 to OreData7. They are handled in that order, each with
                // identical steps.
                OreOrdinariePopUpInserisciVeloce ViewCurrentobj = ((OreOrdinariePopUpInserisciVeloce)e.PopupWindowViewCurrentObject);
                Lavoratore Lavoratore = MyobjectSpace.GetObjectByKey<Lavoratore>(ViewCurrentobj.Lavoratore.Oid);

                // GetObjectByKey yields null when no worker with that Oid exists. In that case no
                // slot is processed and the commit has nothing to save.
                if (Lavoratore != null)
                {
                    #region inserisce data inizio
                    // A slot is used only when its date is later than DateTime.MinValue and its
                    // hours are above zero; a slot dated the 10th with 0 hours is skipped
                    // entirely. Slots are not checked against each other or against existing
                    // attendance, so two slots with the same date create two absences.
                    if (ViewCurrentobj.DataInizio > DateTime.MinValue && ViewCurrentobj.OreDataInizio > 0)
                    {
                        // GeneraOreOrdinarie commits the whole write space, so absences already
                        // created by earlier slots are saved at that moment too, even if a later
                        // slot then fails.
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.DataInizio, Lavoratore, MyobjectSpace, ViewCurrentobj.OreDataInizio);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.DataInizio;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        // Each absence stores the slot's hours directly: OreDataInizio of 4 gives
                        // InputOreDiretto 4, independent of any OreStandard.
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreDataInizio;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data1
                    // Same steps as the first slot, driven by Data1 and OreData1.
                    if (ViewCurrentobj.Data1 > DateTime.MinValue && ViewCurrentobj.OreData1 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data1, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData1);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data1;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData1;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data2
                    if (ViewCurrentobj.Data2 > DateTime.MinValue && ViewCurrentobj.OreData2 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data2, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData2);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data2;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData2;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data3
                    // Same steps again with Data3 and OreData3; an AltraFiliale worker gets the
                    // day's OreOrdinarie first.
                    if (ViewCurrentobj.Data3 > DateTime.MinValue && ViewCurrentobj.OreData3 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data3, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData3);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data3;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData3;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data4
                    if (ViewCurrentobj.Data4 > DateTime.MinValue && ViewCurrentobj.OreData4 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data4, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData4);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data4;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData4;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data5
                    if (ViewCurrentobj.Data5 > DateTime.MinValue && ViewCurrentobj.OreData5 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data5, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData5);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data5;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData5;
                        newPrGiorno.Save();
                    }
                    #endregion

                    #region inserisce data6
                    if (ViewCurrentobj.Data6 > DateTime.MinValue && ViewCurrentobj.OreData6 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data6, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData6);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data6;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData6;
                        newPrGiorno.Save();
                    }
                    #endregion
                    #region inserisce data7
                    // The last slot, Data7 with OreData7, follows the same rules as the others.
                    if (ViewCurrentobj.Data7 > DateTime.MinValue && ViewCurrentobj.OreData7 > 0)
                    {
                        if (Lavoratore.AltraFiliale)
                        {//se è un lavoratore di altra filiale si generano in automatico anche le ore ordinarie
                            GeneraOreOrdinarie(ViewCurrentobj.Data7, Lavoratore, MyobjectSpace, ViewCurrentobj.OreData7);
                        }
                        PresenzeGiorno newPrGiorno = MyobjectSpace.CreateObject<PresenzeGiorno>();
                        newPrGiorno.Lavoratore = Lavoratore;
                        newPrGiorno.DataPrestazione = ViewCurrentobj.Data7;
                        newPrGiorno.TipoPrestazione = TipoPrestazionePresenze.Assente;
                        newPrGiorno.InputOreDiretto = ViewCurrentobj.OreData7;
                        newPrGiorno.Save();
                    }
                    #endregion
                }
                // Saves whatever the slots created that GeneraOreOrdinarie has not already
                // committed.
                MyobjectSpace.CommitChanges();
            }
            finally
            {
                // As in the range action, the list refresh after this block runs only when no
                // exception escaped.
                if (MyobjectSpace != null) MyobjectSpace.Dispose();
            }            //Aggiorno lista presente nella finestra
            ((ListView)this.View).ObjectSpace.Refresh();
        }

        /// <summary>
        /// Creates the worker's OreOrdinarie for the given day, with OreStandard set to the slot's
        /// hours, only if none exists for that date. Because the new row is committed at once, a
        /// later slot with the same date finds it and does not create a second one. The commit also
        /// saves everything else pending in the passed object space.
        /// </summary>
        private void GeneraOreOrdinarie(DateTime giornoLavoro, Lavoratore Lavoratore, IObjectSpace MyobjectSpace, double oreLavorate)
        {
            //controllo se sto mettendo le ore ordinarie per una seconda volta
            if (MyobjectSpace.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione = ? and Lavoratore = ?", giornoLavoro, Lavoratore.Oid)) == null)
            {//se non ci sono ore ordinarie presenti inserisco le ore ordinarie
                OreOrdinarie OreOrdinarieLavoratore = MyobjectSpace.CreateObject<OreOrdinarie>();
                OreOrdinarieLavoratore.DataPrestazione = giornoLavoro;
                OreOrdinarieLavoratore.Lavoratore = Lavoratore;
                OreOrdinarieLavoratore.OreStandard = oreLavorate;
                OreOrdinarieLavoratore.Save();
                MyobjectSpace.CommitChanges();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the two actions that InitializeComponent created
            // inside that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
