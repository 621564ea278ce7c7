/*
 * Lets a user review and normalize the start and end times of PresenzeGiorno records through a
 * popup, and create absence records in bulk over a date range. The normalize popup gets its own
 * object space. The four Imposta helpers copy the record's raw StartOn and EndOn into it and
 * compute normalized times, either keeping the times already stored on the record or rounding with
 * global settings. In a list view the popup stays open: accepting saves the current row and moves
 * grid focus to the next visible row, while the popup's Continua action skips to the next row
 * without saving; both then refill the popup from the newly current record. The grid editor and
 * the popup's controller are kept in fields between these calls and released on deactivation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Module.Win {
    public partial class PresenzeGionoPopUpNormalizzaDataViewController : ViewController {
        public PresenzeGionoPopUpNormalizzaDataViewController()
            : base() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
            if (View is ListView) {
                 // Kept only for list views; in a detail view it stays null, so every row-stepping
                 // branch below is skipped.
                 gridListEditor = ((ListView) View).Editor as GridListEditor;
            }
        }
        /// <summary>
        /// Unhooks Continua from the last popup's controller and drops both references, so this
        /// controller keeps nothing from a closed view.
        /// </summary>
        protected override void OnDeactivated() {
            // Unsubscribe from previously subscribed events and release other references and resources.
            if(controller != null)
                controller.Continua.Execute-=new SimpleActionExecuteEventHandler(Continua_Execute);
            gridListEditor = null;
            controller = null;
            base.OnDeactivated();
        }
        private TabellaOrarioPopupViewController1 controller;
        private GridListEditor gridListEditor;
        private void NormalizzaDataShowAction1_CustomizePopupWindowParams(Object sender, CustomizePopupWindowParamsEventArgs e) {
            if(View.CurrentObject == null)
                return;
            // A separate object space keeps the popup's helper object apart from the edited
            // records until Execute copies values back.
            IObjectSpace os = Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(os,
                Application.FindDetailViewId(typeof(PopUpNormalizzaData)),
                true,
                PopUpNormalizzaData.GetInstance(((XPObjectSpace)os).Session));
            // In a list view the dialog stays open after accept, so the user can walk through
            // rows; in a detail view it closes normally.
            if(View is ListView)
                e.DialogController.CanCloseWindow = false;
            // The popup's own controllers exist only once its frame is assigned, so the Continua
            // hookup waits for that event.
            e.DialogController.FrameAssigned+=new EventHandler(DialogController_FrameAssigned);

            // Fills the popup from the current record, raw times first, then normalized ones; the
            // normalized helpers read the record and the popup's ForzaModifica flag.
            ImpostaOraInizio((PopUpNormalizzaData)e.View.CurrentObject, (PresenzeGiorno)View.CurrentObject);
            ImpostaOraInizioNormalizzata((PopUpNormalizzaData)e.View.CurrentObject, (PresenzeGiorno)View.CurrentObject);

            ImpostaOraFine((PopUpNormalizzaData)e.View.CurrentObject, (PresenzeGiorno)View.CurrentObject);
            ImpostaOraFineNormalizzata((PopUpNormalizzaData)e.View.CurrentObject, (PresenzeGiorno)View.CurrentObject);
        }

        void DialogController_FrameAssigned(object sender, EventArgs e) {
            // Subscribes only when the popup frame carries TabellaOrarioPopupViewController1; the
            // reference is kept so OnDeactivated can unsubscribe.
            controller = ((Controller)sender).Frame.GetController<TabellaOrarioPopupViewController1>();
            if(controller != null)
                controller.Continua.Execute+=new SimpleActionExecuteEventHandler(Continua_Execute);
        }

        private void Continua_Execute(Object sender, SimpleActionExecuteEventArgs e) {
            if(gridListEditor != null) {
                var grigliaListView = gridListEditor.GridView;
                if(grigliaListView != null) {
                    // Moves focus to the next visible row without saving the current one, and
                    // refreshes the editor before View.CurrentObject is read below.
                    var riga = grigliaListView.FocusedRowHandle;
                    var tb2 = grigliaListView.GetNextVisibleRow(riga);
                    grigliaListView.FocusedRowHandle = tb2;
                }
                gridListEditor.Refresh();
            }
            // Refills the popup only when the current record has a start time; a record whose
            // StartOn is still DateTime.MinValue leaves the popup showing the previous values.
            if(View.CurrentObject != null && ((PresenzeGiorno)View.CurrentObject).StartOn > DateTime.MinValue) {
                ImpostaOraInizio((PopUpNormalizzaData)e.CurrentObject,
                    (PresenzeGiorno)View.CurrentObject);
                ImpostaOraInizioNormalizzata((PopUpNormalizzaData)e.CurrentObject,
                    (PresenzeGiorno)View.CurrentObject);
                ImpostaOraFine((PopUpNormalizzaData)e.CurrentObject,
                    (PresenzeGiorno)View.CurrentObject);
                ImpostaOraFineNormalizzata((PopUpNormalizzaData)e.CurrentObject,
                    (PresenzeGiorno)View.CurrentObject);
            }
        }


        private void NormalizzaDataShowAction1_Execute(Object sender,
                PopupWindowShowActionExecuteEventArgs e) {

            ((PresenzeGiorno)View.CurrentObject).OraInizio = ((PopUpNormalizzaData)e.PopupWindowView
                    .CurrentObject).OraInizioNormalizzata;

            ((PresenzeGiorno)View.CurrentObject).OraFine = ((PopUpNormalizzaData)e.PopupWindowView
                                .CurrentObject).OraFineNormalizzata;
            // Commits first, so the row's normalized times are saved before focus moves away.
            View.ObjectSpace.CommitChanges();
            if(gridListEditor != null) {
                var grigliaListView = gridListEditor.GridView;
                if(grigliaListView != null) {
                    var riga = grigliaListView.FocusedRowHandle;
                    var tb2 = grigliaListView.GetNextVisibleRow(riga);
                    // On the last visible row there is no next row; the method stops after saving,
                    // and the popup keeps the values just applied.
                    if(!grigliaListView.IsValidRowHandle(tb2))
                        return;
                    grigliaListView.FocusedRowHandle = tb2;
                    
                    gridListEditor.Refresh();
                    ImpostaOraInizio((PopUpNormalizzaData)e.PopupWindowView.CurrentObject, (PresenzeGiorno)View.CurrentObject);
                    ImpostaOraInizioNormalizzata((PopUpNormalizzaData)e.PopupWindowView.CurrentObject, (PresenzeGiorno)View.CurrentObject);
                    ImpostaOraFine((PopUpNormalizzaData)e.PopupWindowView.CurrentObject, (PresenzeGiorno)View.CurrentObject);
                    ImpostaOraFineNormalizzata((PopUpNormalizzaData)e.PopupWindowView.CurrentObject, (PresenzeGiorno)View.CurrentObject);
                }
            }
        }
        private void ImpostaOraInizio(PopUpNormalizzaData oOraInizioPopup,
            PresenzeGiorno oOraInizio) {
            oOraInizioPopup.OraInizio = oOraInizio.StartOn;
        }
        private void ImpostaOraInizioNormalizzata(PopUpNormalizzaData oOraInizioPopupNormalizzata,
            PresenzeGiorno oOraInizio) {
            // Rounds StartOn only when the record has no stored OraInizio yet or ForzaModifica
            // asks to override it. ArrotondamentoOrarioEntrata and TolleranzaOrarioEntrata are
            // read as minute counts, so a setting of 15 becomes a 15-minute TimeSpan.
            // OraInizioPresente set to false marks the value as computed rather than stored.
            if(oOraInizio.OraInizio == DateTime.MinValue || oOraInizioPopupNormalizzata.ForzaModifica) {
                oOraInizioPopupNormalizzata.OraInizioNormalizzata = RoundingDate.RoundUpTolleranza(oOraInizio.StartOn,
                        TimeSpan.FromMinutes(((ImpostazioniGlobali)ImpostazioniGlobali.GetInstance(this.ObjectSpace)).ArrotondamentoOrarioEntrata),
                        TimeSpan.FromMinutes((double)(((ImpostazioniGlobali)ImpostazioniGlobali.GetInstance(this.ObjectSpace)).TolleranzaOrarioEntrata)));
                oOraInizioPopupNormalizzata.OraInizioPresente = false;
                return;
            }
            // An existing OraInizio wins over rounding and is flagged as already present.
            oOraInizioPopupNormalizzata.OraInizioNormalizzata = oOraInizio.OraInizio;
            oOraInizioPopupNormalizzata.OraInizioPresente = true;
        }
        private void ImpostaOraFine(PopUpNormalizzaData oOraInizioPopup,
            PresenzeGiorno oOraInizio) {
            oOraInizioPopup.OraFine = oOraInizio.EndOn;
        }
        private void ImpostaOraFineNormalizzata(PopUpNormalizzaData oOraInizioPopupNormalizzata,
            PresenzeGiorno oOraInizio) {
            // Mirrors the start-time rule for the exit time: rounds EndOn down with the exit
            // settings unless an OraFine is stored and no override is forced.
            if(oOraInizio.OraFine == DateTime.MinValue || oOraInizioPopupNormalizzata.ForzaModifica) {
                oOraInizioPopupNormalizzata.OraFineNormalizzata = RoundingDate.RoundDownTolleranza(oOraInizio.EndOn,
                        TimeSpan.FromMinutes(((ImpostazioniGlobali)ImpostazioniGlobali.GetInstance(this.ObjectSpace)).ArrotondamentoOrarioUscita),
                        TimeSpan.FromMinutes((double)(((ImpostazioniGlobali)ImpostazioniGlobali.GetInstance(this.ObjectSpace)).TolleranzaOrarioUscita)));
                oOraInizioPopupNormalizzata.OraFinePresente = false;
                return;
            }
            oOraInizioPopupNormalizzata.OraFineNormalizzata = oOraInizio.OraFine;
            oOraInizioPopupNormalizzata.OraFinePresente = true;
        }
        private void InserisciAssenzeAction1_CustomizePopupWindowParams(Object sender, CustomizePopupWindowParamsEventArgs e) {
            // Unlike the normalize popup, this one needs no current record and sets no close or
            // row-stepping behaviour.
            IObjectSpace os = Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(os,
                Application.FindDetailViewId(typeof(PopUpPresenzeGiornoInserisciAssenze)),
                true,
                PopUpPresenzeGiornoInserisciAssenze.GetInstance(((XPObjectSpace)os).Session));
        }

        private void InserisciAssenzeAction1_Execute(Object sender,
                PopupWindowShowActionExecuteEventArgs e) {
            // Builds the rows in a fresh object space that is committed once at the end, so the
            // list's own object space gets no new objects.
            using(IObjectSpace os1 = Application.CreateObjectSpace()) {
                DateTime Da = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).DataInizio;
                DateTime A = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).DataFine;
                DateTime temp = Da;
                Lavoratore temp3 = null;
                // Inclusive loop over calendar days that compares dates only. For example, a
                // DataInizio on the 3rd and a DataFine on the 5th create three records, while a
                // DataFine before DataInizio creates none. Each record's DataPrestazione keeps
                // DataInizio's time of day.
                while(temp.Date <= A.Date) {
                    // The worker is reloaded into os1 by Oid because the new records live in that
                    // object space; if it isn't found, the loop still runs through every day but
                    // creates no record.
                    temp3 = os1.GetObjectByKey<Lavoratore>(((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).Lavoratore.Oid);
                    if(temp3 != null) {
                        PresenzeGiorno oggetto = os1.CreateObject<PresenzeGiorno>();
                        oggetto.Lavoratore = temp3;
                        oggetto.DataPrestazione = temp;
                        oggetto.TipoPrestazione = ((PopUpPresenzeGiornoInserisciAssenze)e.PopupWindowViewCurrentObject).TipoAssenza;
                        oggetto.Save();
                    }
                    temp = temp.AddDays(1);
                }
                os1.CommitChanges();
            }
            // The list is shown anew with the new rows; refreshing its object space would
            // discard its pending edits.
            View.Refresh();
        }
    }
}
