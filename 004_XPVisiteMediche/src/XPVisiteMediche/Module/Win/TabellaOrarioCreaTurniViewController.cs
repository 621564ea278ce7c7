/*
 * Adds three toolbar actions to root TabellaOrario list views that are shown in a scheduler. One
 * is a choice action that puts fixed-time appointments for the selected resource on the selected
 * day. The other two are popup actions that copy one day's (or several days') TabellaOrario or
 * PresenzeGiorno records onto the day selected in the scheduler. OnViewControlsCreated captures
 * the SchedulerControl, and every handler that needs it stops when it is null. Each popup first
 * builds a parameter detail view in its own object space. Its Execute then reads that parameter
 * object, creates TabellaOrario copies in a separate object space, commits them and refreshes the
 * view's object space.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;

namespace XPVisiteMediche.Module.Win {
    /// <summary>
    /// The controller activates only for root ListViews of TabellaOrario, as set at the end of
    /// InitializeComponent, and each action repeats TabellaOrario as its target object type.
    /// </summary>
    public class TabellaOrarioCreaTurniViewController : ViewController {
        public TabellaOrarioCreaTurniViewController() {
            // InitializeComponent runs in the constructor so that the three actions are already in
            // Actions when the framework activates the controller.
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        /// <summary>
        /// Both fields stay null when the list view's editor is not a SchedulerListEditor, and
        /// every handler that reads scheduler checks it for null before using it.
        /// </summary>
        SchedulerListEditor listEditor;
        SchedulerControl scheduler;
        protected override void OnActivated() {
            base.OnActivated();
            // When CodiceAzienda is Guid.Empty, a false "Visibile" entry is added to each action's
            // Enabled list, which keeps that action disabled while the entry is present.
            if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty)
            {
                CreaTurnoAction1.Enabled.SetItemValue("Visibile", false);
                CopiaGiornoDaOrariopopupWindowShowAction1.Enabled.SetItemValue("Visibile", false);
                CopiaGiornoDaTimbratureShowAction1.Enabled.SetItemValue("Visibile", false);
            }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // TypeOfView guarantees the ListView cast, while the as-cast yields null for any other
            // editor. Controls exist only from this point on, so scheduler is still null during
            // OnActivated.
            listEditor = ((DevExpress.ExpressApp.ListView)View).Editor as SchedulerListEditor;
            if (listEditor != null)
                scheduler = listEditor.SchedulerControl;
        }
        protected override void OnDeactivated() {
            // Removing the same "Visibile" key undoes OnActivated, so a later activation with a
            // non-empty CodiceAzienda starts with the actions enabled; the removal runs whether or
            // not the key was added.
            CreaTurnoAction1.Enabled.RemoveItem("Visibile");
            CopiaGiornoDaOrariopopupWindowShowAction1.Enabled.RemoveItem("Visibile");
            CopiaGiornoDaTimbratureShowAction1.Enabled.RemoveItem("Visibile");
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                // components owns the three actions created in InitializeComponent, so disposing
                // it disposes them as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction CopiaGiornoDaTimbratureShowAction1;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction CreaTurnoAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction CopiaGiornoDaOrariopopupWindowShowAction1;

        /// <summary>
        /// The Ids given to the three choice items are the strings matched by the switch in
        /// CreaTurnoAction1_Execute, so renaming one here without changing the switch makes that
        /// choice create nothing. LastExecutedItem together with ItemIsMode makes the button
        /// default to the item chosen last.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.CopiaGiornoDaTimbratureShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.CreaTurnoAction1 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.CopiaGiornoDaOrariopopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // CopiaGiornoDaTimbratureShowAction1
            // 
            this.CopiaGiornoDaTimbratureShowAction1.AcceptButtonCaption = null;
            this.CopiaGiornoDaTimbratureShowAction1.CancelButtonCaption = null;
            this.CopiaGiornoDaTimbratureShowAction1.Caption = "Copia Giorno da Timbratura";
            this.CopiaGiornoDaTimbratureShowAction1.Category = "PopupActions";
            this.CopiaGiornoDaTimbratureShowAction1.ConfirmationMessage = null;
            this.CopiaGiornoDaTimbratureShowAction1.Id = "CopiaGiornoTimbratura";
            this.CopiaGiornoDaTimbratureShowAction1.TargetObjectType = typeof(TabellaOrario);
            this.CopiaGiornoDaTimbratureShowAction1.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.CopiaGiornoDaTimbratureShowAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.CopiaGiornoDaTimbratureShowAction1.ToolTip = null;
            this.CopiaGiornoDaTimbratureShowAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.CopiaGiornoDaTimbratureShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.CopiaGiornoDaTimbratureShowAction1_CustomizePopupWindowParams);
            this.CopiaGiornoDaTimbratureShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.CopiaGiornoDaTimbratureShowAction1_Execute);
            // 
            // CreaTurnoAction1
            // 
            this.CreaTurnoAction1.Caption = "Crea Turno";
            this.CreaTurnoAction1.Category = "PopupActions";
            this.CreaTurnoAction1.ConfirmationMessage = null;
            this.CreaTurnoAction1.DefaultItemMode = DevExpress.ExpressApp.Actions.DefaultItemMode.LastExecutedItem;
            this.CreaTurnoAction1.Id = "TurnoAction";
            this.CreaTurnoAction1.ImageName = "TurnoManuale";
            choiceActionItem1.Caption = "Turno Manuale";
            choiceActionItem1.Id = "TurnoManuale";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem4.Caption = "Turno Ferie Solari";
            choiceActionItem4.Id = "TurnoFerieSolari";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem2.Caption = "Turno Assenza";
            choiceActionItem2.Id = "TurnoAssenza";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.CreaTurnoAction1.Items.Add(choiceActionItem1);
            this.CreaTurnoAction1.Items.Add(choiceActionItem4);
            this.CreaTurnoAction1.Items.Add(choiceActionItem2);
            this.CreaTurnoAction1.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsMode;
            this.CreaTurnoAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.CreaTurnoAction1.ShowItemsOnClick = true;
            this.CreaTurnoAction1.TargetObjectType = typeof(TabellaOrario);
            this.CreaTurnoAction1.ToolTip = null;
            this.CreaTurnoAction1.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CreaTurnoAction1_Execute);
            // 
            // CopiaGiornoDaOrariopopupWindowShowAction1
            // 
            this.CopiaGiornoDaOrariopopupWindowShowAction1.AcceptButtonCaption = null;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.CancelButtonCaption = null;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.Caption = "Copia Giorno da Pianificato";
            this.CopiaGiornoDaOrariopopupWindowShowAction1.Category = "PopupActions";
            this.CopiaGiornoDaOrariopopupWindowShowAction1.ConfirmationMessage = null;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.Id = "CopiaGiornodOrario";
            this.CopiaGiornoDaOrariopopupWindowShowAction1.TargetObjectType = typeof(TabellaOrario);
            this.CopiaGiornoDaOrariopopupWindowShowAction1.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.ToolTip = null;
            this.CopiaGiornoDaOrariopopupWindowShowAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.CopiaGiornoDaOrariopopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.CopiaGiornoDaOrariopopupWindowShowAction1_CustomizePopupWindowParams);
            this.CopiaGiornoDaOrariopopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.CopiaGiornoDaOrariopopupWindowShowAction1_Execute);
            // 
            // TabellaOrarioCreaTurniViewController
            // 
            this.Actions.Add(this.CopiaGiornoDaTimbratureShowAction1);
            this.Actions.Add(this.CreaTurnoAction1);
            this.Actions.Add(this.CopiaGiornoDaOrariopopupWindowShowAction1);
            this.TargetObjectType = typeof(TabellaOrario);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }
        #endregion

        /// <summary>
        /// Copia Intera settimana
        /// </summary>
        private void CopiaSettimanaPopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            // The popup gets its own object space, so edits to the parameter object stay out of
            // the list view's object space. GetInstance receives that space's XPO session, which
            // means the cast assumes an XPObjectSpace.
            IObjectSpace newObjectSpace = Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(newObjectSpace, Application.FindDetailViewId(typeof(TabellaOrarioCopiaSettimanaPopUp)), true, TabellaOrarioCopiaSettimanaPopUp.GetInstance(((DevExpress.ExpressApp.Xpo.XPObjectSpace)newObjectSpace).Session));
        }

        private void CopiaSettimanaPopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            // Records from the day chosen in the popup are copied onto the scheduler's selected
            // day, keeping each record's clock times and skipping all-day records.
            if (scheduler == null)
                return;

            // Reads and new objects share this fresh object space, so the copies are saved
            // together by the single CommitChanges call after the loop.
            using (IObjectSpace os = this.Application.CreateObjectSpace())
            {
                DevExpress.Xpo.Session session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session;
                DevExpress.Data.Filtering.CriteriaOperator criteria;
                // The filter window is one day long: DataInizioGiorno 10 Mar 00:00 selects records
                // from 10 Mar 00:00 inclusive up to 11 Mar 00:00 exclusive.
                DateTime dataInizio = ((TabellaOrarioCopiaSettimanaPopUp)e.PopupWindowViewCurrentObject).DataInizioGiorno;

                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) // Multiaziendale
                    criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("Inizio >= ? and Inizio < ? and Lavoratore.Reparto = ? and Lavoratore.Azienda=?",
                            dataInizio, dataInizio.AddDays(1), ((TabellaOrarioCopiaSettimanaPopUp)e.PopupWindowViewCurrentObject).Reparto.Oid, MyGlobalValues.CodiceAzienda.Value);
                else
                    criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("Inizio >= ? and Inizio < ? and Lavoratore.Reparto = ?",
                            dataInizio, dataInizio.AddDays(1), ((TabellaOrarioCopiaSettimanaPopUp)e.PopupWindowViewCurrentObject).Reparto.Oid);

                // The collection is bound to os's session, so the source rows and the new copies
                // belong to the same object space.
                DevExpress.Xpo.XPCollection<TabellaOrario> filedettaglioOrario = new DevExpress.Xpo.XPCollection<TabellaOrario>(session, criteria);
                using (DevExpress.Xpo.XPCollection<TabellaOrario> dettaglioOrario = filedettaglioOrario)
                {

                    foreach (TabellaOrario myOrario in dettaglioOrario)
                    {
                    if (myOrario.AllDay)
                        continue;

                    TabellaOrario newTab = os.CreateObject<TabellaOrario>();
                    newTab.AllDay = myOrario.AllDay;

                    // The date comes from the scheduler selection and the time comes from the
                    // source record. For example, a source 10 Mar 14:00 copied with 12 Mar
                    // selected starts at 12 Mar 14:00.
                    DateTime dataInizioTurno = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, myOrario.StartOn.Hour, myOrario.StartOn.Minute, myOrario.StartOn.Second);
                    newTab.StartOn = dataInizioTurno;

                    DateTime dataFineTurno = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, myOrario.EndOn.Hour, myOrario.EndOn.Minute, myOrario.EndOn.Second);
                    newTab.EndOn = dataFineTurno;

                    newTab.LavoroInReparto = myOrario.LavoroInReparto;
                    // The worker is both added to the Lavoratori collection and set as
                    // NomeLavoratore, so the copy carries it in both places like the source.
                    newTab.Lavoratori.Add(myOrario.NomeLavoratore);
                    newTab.NomeLavoratore = myOrario.NomeLavoratore;
                    newTab.Save();
                    }
                }
                os.CommitChanges();
                // The commit goes through os, so the list view's own object space must be
                // refreshed before the scheduler shows the new records.
                View.ObjectSpace.Refresh();
            }
        }

        private void CopiaGiornoDaTimbratureShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            IObjectSpace newObjectSpace = Application.CreateObjectSpace();
            // Same pattern as the other popups, here building a
            // TabellaOrarioCopiaGiornodaTimbraturePopUp parameter object.
            e.View = Application.CreateDetailView(newObjectSpace, Application.FindDetailViewId(typeof(TabellaOrarioCopiaGiornodaTimbraturePopUp)), true, TabellaOrarioCopiaGiornodaTimbraturePopUp.GetInstance(((DevExpress.ExpressApp.Xpo.XPObjectSpace)newObjectSpace).Session));
        }

        /// <summary>
        /// Copia giorno da Timbrature
        /// </summary>
        private void CopiaGiornoDaTimbratureShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            // Attendance rows from PresenzeGiorno for the chosen day and Reparto become
            // TabellaOrario shifts on the scheduler's selected day.
            if (scheduler == null)
                return;

            using (IObjectSpace os = this.Application.CreateObjectSpace())
            {
                DevExpress.Xpo.Session session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session;
                DevExpress.Data.Filtering.CriteriaOperator criteria;
                DateTime dataInizio = ((TabellaOrarioCopiaGiornodaTimbraturePopUp)e.PopupWindowViewCurrentObject).DataInizioGiorno;

                // In the multi-company branch the filter adds the worker's CodiceAzienda, so only
                // rows for the current company are copied.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) // Multiaziendale
                    criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("StartOn >= ? and StartOn < ? and Lavoratore.Reparto = ? and Lavoratore.CodiceAzienda=?",
                            dataInizio, dataInizio.AddDays(1), ((TabellaOrarioCopiaGiornodaTimbraturePopUp)e.PopupWindowViewCurrentObject).Reparto.Oid, MyGlobalValues.CodiceAzienda.Value);
                else
                    criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("StartOn >= ? and StartOn < ? and Lavoratore.Reparto = ?",
                            dataInizio, dataInizio.AddDays(1), ((TabellaOrarioCopiaGiornodaTimbraturePopUp)e.PopupWindowViewCurrentObject).Reparto.Oid);


                DevExpress.Xpo.XPCollection<PresenzeGiorno> filedettaglioOrario = new DevExpress.Xpo.XPCollection<PresenzeGiorno>(session, criteria);
                using (DevExpress.Xpo.XPCollection<PresenzeGiorno> dettaglioOrario = filedettaglioOrario)
                {

                    foreach (PresenzeGiorno myOrario in dettaglioOrario)
                    {
                        // Attendance records whose TipoPrestazione is FerieSolari are skipped.
                        // All others are turned into shifts.
                        if (myOrario.TipoPrestazione == TipoPrestazionePresenze.FerieSolari)
                        {
                            continue;
                        }

                        TabellaOrario newTab = os.CreateObject<TabellaOrario>();
                        newTab.AllDay = myOrario.AllDay;

                        DateTime dataInizioTurno = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, myOrario.StartOn.Hour, myOrario.StartOn.Minute, myOrario.StartOn.Second);
                        // The start time goes through RoundUpTolleranza with the entry rounding
                        // and entry tolerance minutes, both read from ImpostazioniGlobali via the
                        // view's ObjectSpace rather than os. The exact rounding rule lives in
                        // RoundingDate.
                        DateTime dataInizioTurnoRound = RoundingDate.RoundUpTolleranza(dataInizioTurno, TimeSpan.FromMinutes(ImpostazioniGlobali.GetInstance(this.ObjectSpace).ArrotondamentoOrarioEntrata), TimeSpan.FromMinutes(ImpostazioniGlobali.GetInstance(this.ObjectSpace).TolleranzaOrarioEntrata));
                        newTab.StartOn = dataInizioTurnoRound;

                        DateTime dataFineTurno = new DateTime(scheduler.SelectedInterval.Start.Year, scheduler.SelectedInterval.Start.Month, scheduler.SelectedInterval.Start.Day, myOrario.EndOn.Hour, myOrario.EndOn.Minute, myOrario.EndOn.Second);
                        // The end time goes through RoundDownTolleranza using the exit rounding
                        // and exit tolerance settings instead of the entry ones.
                        DateTime dataFineTurnoRound = RoundingDate.RoundDownTolleranza(dataFineTurno, TimeSpan.FromMinutes(ImpostazioniGlobali.GetInstance(this.ObjectSpace).ArrotondamentoOrarioUscita), TimeSpan.FromMinutes(ImpostazioniGlobali.GetInstance(this.ObjectSpace).TolleranzaOrarioUscita));
                        newTab.EndOn = dataFineTurnoRound;

                        // The attendance row's Reparto and Lavoratore map onto LavoroInReparto,
                        // Lavoratori and NomeLavoratore of the new shift.
                        newTab.LavoroInReparto = myOrario.Reparto;
                        newTab.Lavoratori.Add(myOrario.Lavoratore);
                        newTab.NomeLavoratore = myOrario.Lavoratore;
                        newTab.Save();
                    }
                }

                os.CommitChanges();
                View.ObjectSpace.Refresh();
            }
        }

        /// <summary>
        /// Crea Turno Manuale Personalizzato da 8/15
        /// </summary>
        private void CreaTurnoAction1_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // The switch matches the Id of the chosen item against the Ids set in
            // InitializeComponent; an unmatched Id falls to default and creates nothing.
            switch(e.SelectedChoiceActionItem.Id)
            {
            case "TurnoManuale": {
                            // Breaking here leaves the switch, so no appointment is created when
                            // the view has no scheduler.
                            if (scheduler == null)
                                break;

                            // Nothing in this method commits; each appointment only enters the
                            // storage of the current view's scheduler.
                            Appointment a = (Appointment)scheduler.Storage.CreateAppointment(AppointmentType.Normal);

                            DateTime d = scheduler.SelectedInterval.Start;

                            // Only the date of the selected interval is used. A selection starting
                            // 12 Mar 15:30 gives an appointment from 12 Mar 08:00 to 12 Mar 13:00.
                            a.Start = new DateTime(d.Year, d.Month, d.Day, 8, 0, 0);
                            a.End = new DateTime(d.Year, d.Month, d.Day, 13, 0, 0);
                            // SelectedResource.Id is reused as the key of a Lavoratore, so if no
                            // worker has that key the cast result is null and reading Reparto
                            // throws.
                            a.ResourceId = scheduler.SelectedResource.Id;
                            // The "LavoroInReparto" custom field receives the worker's Reparto, the
                            // department of the shift.
                            a.CustomFields["LavoroInReparto"] = ((Lavoratore)View.ObjectSpace.GetObjectByKey(typeof(Lavoratore), scheduler.SelectedResource.Id)).Reparto;

                            scheduler.Storage.Appointments.Add(a);
                        }
                        break;
            case "TurnoFerieSolari":
                        {
                            if (scheduler == null)
                                break;

                            Appointment a2 = (Appointment)scheduler.Storage.CreateAppointment(AppointmentType.Normal);

                            DateTime d2 = scheduler.SelectedInterval.Start;

                            // This item creates one appointment from 13:30 to 20:00 on the
                            // selected day, filled in the same way as the first case.
                            a2.Start = new DateTime(d2.Year, d2.Month, d2.Day, 13, 30, 0);
                            a2.End = new DateTime(d2.Year, d2.Month, d2.Day, 20, 0, 0);
                            a2.ResourceId = scheduler.SelectedResource.Id;
                            a2.CustomFields["LavoroInReparto"] = ((Lavoratore)View.ObjectSpace.GetObjectByKey(typeof(Lavoratore), scheduler.SelectedResource.Id)).Reparto;

                            scheduler.Storage.Appointments.Add(a2);
                        }
                        break;
            case "TurnoAssenza": {
                            if (scheduler == null)
                                break;

                            // This item creates two appointments on the selected day, 09:00–13:00
                            // and 15:00–19:00, for the same resource.
                            Appointment a = (Appointment)scheduler.Storage.CreateAppointment(AppointmentType.Normal);

                            DateTime d = scheduler.SelectedInterval.Start;

                            a.Start = new DateTime(d.Year, d.Month, d.Day, 9, 0, 0);
                            a.End = new DateTime(d.Year, d.Month, d.Day, 13, 0, 0);
                            a.ResourceId = scheduler.SelectedResource.Id;
                            // The worker is looked up once and its Reparto is reused for both
                            // appointments.
                            Lavoratore lavoratore = (Lavoratore)View.ObjectSpace.GetObjectByKey(typeof(Lavoratore), scheduler.SelectedResource.Id);
                            a.CustomFields["LavoroInReparto"] = lavoratore.Reparto;

                            scheduler.Storage.Appointments.Add(a);

                            Appointment a2 = (Appointment)scheduler.Storage.CreateAppointment(AppointmentType.Normal);

                            a2.Start = new DateTime(d.Year, d.Month, d.Day, 15, 0, 0);
                            a2.End = new DateTime(d.Year, d.Month, d.Day, 19, 0, 0);
                            a2.ResourceId = scheduler.SelectedResource.Id;
                            a2.CustomFields["LavoroInReparto"] = lavoratore.Reparto;

                            scheduler.Storage.Appointments.Add(a2);

                        }
                        break;

            default:
                // Unmatched Ids create nothing.
                break;
            }


        }

        private void CopiaGiornoDaOrariopopupWindowShowAction1_Execute ( object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // Copies NumeroGiorni days that start at DataInizioGiorno, moving every record by the
            // same whole-day offset so the block keeps its internal layout.
            if ( scheduler == null )
                return ;

            using (IObjectSpace os = this.Application.CreateObjectSpace())
            {
                DevExpress.Xpo.Session session = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session;
                DevExpress.Data.Filtering.CriteriaOperator criteria;
                // .Date drops any time part, so the offset computed from it is a whole number of
                // days.
                DateTime dataInizio = ((TabellaOrarioCopiaGiornoPopUp)e.PopupWindowViewCurrentObject).DataInizioGiorno.Date;

                // The query, the copies and the commit all sit inside this branch, so with
                // CodiceAzienda equal to Guid.Empty this handler creates nothing; OnActivated
                // keeps the action disabled in that case.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty) // Multiaziendale
                {
                    int giorni = ((TabellaOrarioCopiaGiornoPopUp)e.PopupWindowViewCurrentObject).NumeroGiorni;
                    // With DataInizioGiorno 3 Mar and NumeroGiorni 7, records starting from 3 Mar
                    // 00:00 up to, but not including, 10 Mar 00:00 are selected.
                    criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("StartOn >= ? and StartOn < ? and LavoroInReparto = ? and NomeLavoratore.CodiceAzienda=?",
                        dataInizio, dataInizio.AddDays(giorni), ((TabellaOrarioCopiaGiornoPopUp)e.PopupWindowViewCurrentObject).Reparto.Oid, MyGlobalValues.CodiceAzienda.Value);

                    DevExpress.Xpo.XPCollection<TabellaOrario> filedettaglioOrario = new DevExpress.Xpo.XPCollection<TabellaOrario>(session, criteria);
                    using (DevExpress.Xpo.XPCollection<TabellaOrario> dettaglioOrario = filedettaglioOrario)
                    {
                        // Sorting by worker name fixes the order in which the copies are created.
                        dettaglioOrario.Sorting = new DevExpress.Xpo.SortingCollection(new DevExpress.Xpo.SortProperty("NomeLavoratore.NomeLavoratore", DevExpress.Xpo.DB.SortingDirection.Ascending));
                        // With 3 Mar as the start and 10 Mar selected the offset is 7. If the
                        // selected day lies before dataInizio, the offset is negative and the
                        // copies move back.
                        double giorniAggiunti = (scheduler.SelectedInterval.Start.Date - dataInizio).TotalDays;

                        foreach (TabellaOrario myOrario in dettaglioOrario)
                        {
                        if ( myOrario.AllDay )
                            continue;

                        TabellaOrario newTab = os.CreateObject<TabellaOrario>();
                        newTab.AllDay = myOrario.AllDay;

                        // The whole DateTime is shifted, so a shift on 5 Mar from 08:00 to 14:00
                        // becomes 12 Mar from 08:00 to 14:00, and an end past midnight keeps its
                        // next-day date.
                        DateTime dataInizioTurno = myOrario.StartOn.AddDays(giorniAggiunti);
                        newTab.StartOn = dataInizioTurno;

                        DateTime dataFineTurno = myOrario.EndOn.AddDays(giorniAggiunti);
                        newTab.EndOn = dataFineTurno;

                        newTab.LavoroInReparto = myOrario.LavoroInReparto;
                        newTab.Lavoratori.Add(myOrario.NomeLavoratore);
                        newTab.NomeLavoratore = myOrario.NomeLavoratore;
                        newTab.Save();
                        }

                        // The commit runs once after every copy is created, followed by a refresh
                        // so the list view shows the new records.
                        os.CommitChanges();
                        View.ObjectSpace.Refresh();
                    }
                }
            }
        }

        private void CopiaGiornoDaOrariopopupWindowShowAction1_CustomizePopupWindowParams ( object sender, CustomizePopupWindowParamsEventArgs e)
        {
            IObjectSpace newObjectSpace = Application.CreateObjectSpace();
            // Builds the TabellaOrarioCopiaGiornoPopUp parameter view, whose DataInizioGiorno,
            // NumeroGiorni and Reparto drive the Execute handler above.
            e.View = Application.CreateDetailView(newObjectSpace, Application.FindDetailViewId(typeof(TabellaOrarioCopiaGiornoPopUp)), true, TabellaOrarioCopiaGiornoPopUp.GetInstance(((DevExpress.ExpressApp.Xpo.XPObjectSpace)newObjectSpace).Session));
        }

    }
}
