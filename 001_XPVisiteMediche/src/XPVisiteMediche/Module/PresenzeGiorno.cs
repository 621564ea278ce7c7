/*
 * Defines a persistent XPO business object for one worker's attendance on one day, which also acts
 * as a scheduler appointment through IEvent. Edits flow through property setters: changing the
 * service type, start, end, direct hours or worker recomputes OreLavorate and MovimentoAperto, and
 * non-work service types create or refresh a linked TabellaOrario entry. DateTime.MinValue marks
 * an unset date or time throughout, and most setters skip their side effects while the object is
 * loading or saving. The worker is held both as the Lavoratore reference and in the Lavoratori
 * collection, and ResourceId keeps an XML copy of that collection for the scheduler. A save is
 * refused unless an OreOrdinarie record exists for the service date and worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraScheduler.Xml;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Security;
using Humanizer;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// UI rules: OreInputNoLavoro is disabled for the Lavoro service type, and every item except
    /// DataPrestazione and Lavoratore stays disabled until both of those are filled in.
    /// </summary>
    [ImageName("registra")]
    [Appearance("TipoPrestazioneLavoro", AppearanceItemType = "ViewItem", TargetItems = "OreInputNoLavoro",
     Criteria = "TipoPrestazione='Lavoro'", Enabled = false)]
    [Appearance("ScegliDataPrestazione", AppearanceItemType = "ViewItem", TargetItems = "*;DataPrestazione;Lavoratore", 
        Criteria = "IsNullOrEmpty(DataPrestazione) or IsNullOrEmpty(Lavoratore)", Enabled = false)]

	[DefaultClassOptions()]
    public class PresenzeGiorno : MyFilterAziendaBaseObject, IEvent, IFilterRepartiLavoratore, IMyRefreshListViewEvent
    {               
        /// <summary>
        /// Passes the current user and company keys to the base class, which applies them.
        /// </summary>
        public PresenzeGiorno(Session session, Guid currentUserOID, Guid codiceAzienda)
            : base(session, currentUserOID, codiceAzienda)
        {
        
        }
        public PresenzeGiorno(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Initializes a new record with every time at DateTime.MinValue (unset) and the service
        /// type Lavoro. These values go through the property setters, so their recalculations run
        /// here as well. The company comes from MyGlobalValues only when its key is not Guid.Empty.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            OraFine = DateTime.MinValue;
            OraInizio = DateTime.MinValue;
            StartOn = DateTime.MinValue;
            EndOn = DateTime.MinValue;
            DataPrestazione = DateTime.MinValue;
            TipoPrestazione = TipoPrestazionePresenze.Lavoro;
            // An empty global company key leaves AziendaFilialeLavoro null instead of running a
            // lookup that cannot match.
            if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)           
                AziendaFilialeLavoro = Session.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
        }

        /// <summary>
        /// Link to the TabellaOrario entry that mirrors a non-work day. UpdateTabellaOrario creates
        /// and refreshes it, OnDeleting removes it, and the TipoPrestazione setter reads its AllDay
        /// flag. It is hidden and read-only in the UI.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("My display name"),
        ToolTip("My hint message")]
        private TabellaOrario _TabellaOrario;       
        [ModelDefault("AllowEdit", "false")]
        [Browsable(false)]
        public TabellaOrario TabellaOrario
        {
            get { return _TabellaOrario; }
            set { SetPropertyValue<TabellaOrario>("TabellaOrario", ref _TabellaOrario, value); }
        }

        /// <summary>
        /// True while a work movement has a start but no end; recomputed by UpdateMovimentoAperto
        /// whenever the times, direct hours or service type change.
        /// </summary>
        private bool _MovimentoAperto;
        public bool MovimentoAperto
        {
            get { return _MovimentoAperto; }
            set { SetPropertyValue<bool>("MovimentoAperto", ref _MovimentoAperto, value); }
        }

        private Aziende _AziendaFilialeLavoro;

        private int _PercentualeLavoroRepartoAgg;
        public int PercentualeLavoroRepartoAgg
        {
            get { return _PercentualeLavoroRepartoAgg; }
            set { SetPropertyValue<int>("PercentualeLavoroRepartoAgg", ref _PercentualeLavoroRepartoAgg, value); }
        }

        private Reparto _RepartoLavoratoAggiuntivo;

        public Reparto RepartoLavoratoAggiuntivo
        {
            get { return _RepartoLavoratoAggiuntivo; }
            set { SetPropertyValue<Reparto>("RepartoLavoratoAggiuntivo", ref _RepartoLavoratoAggiuntivo, value); }
        }

        private bool _LavoroInAltraFiliale = false;


        public bool LavoroInAltraFiliale
        {
            get { return _LavoroInAltraFiliale; }
            set { SetPropertyValue<bool>("LavoroInAltraFiliale", ref _LavoroInAltraFiliale, value); }
        }
        /// <summary>
        /// Backing field for OreLavorate, stored in the OreLavorate column. A null value means "not
        /// calculated yet" and triggers a lazy calculation on read.
        /// </summary>
        [Persistent("OreLavorate")]
        private Nullable<Double> fOreLavorate;
        /// <summary>
        /// Read-only calculated hours. The getter fills a missing value on first read, but not
        /// during load or save, so the stored value is returned unchanged while persisting.
        /// </summary>
        [PersistentAlias("fOreLavorate")]
        public Nullable<Double> OreLavorate
        {
            get
            {
                if (!IsLoading && !IsSaving && !fOreLavorate.HasValue)
                {
                    UpdateOreLavorate(false);
                }
                return fOreLavorate;
            }
        }

        /// <summary>
        /// Recomputes fOreLavorate. For Lavoro with both StartOn and EndOn set, the start is
        /// rounded with the entry rounding step and tolerance, and the end with the exit step and
        /// tolerance, both in minutes from ImpostazioniGlobali. The hours between them from
        /// CALHelperClass are then added to InputOreDiretto. With either time unset the result is
        /// InputOreDiretto alone: StartOn set, EndOn unset and 2.5 direct hours give 2.5. Any other
        /// service type gives 0. Raises the change notification only when asked.
        /// </summary>
        public void UpdateOreLavorate(bool forceChangeEvents)
        {
            // Store the current calculated value.
            Nullable<double> oldOreLavorate = fOreLavorate;
            if (TipoPrestazione == TipoPrestazionePresenze.Lavoro)
            {
                if (StartOn > DateTime.MinValue && EndOn > DateTime.MinValue)
                {
                    // Rounding settings are read on every call, so a change in the global settings
                    // affects the next recalculation.
                    ImpostazioniGlobali impostazioni = ImpostazioniGlobali.GetInstance(this.Session);
                    TimeSpan d = TimeSpan.FromMinutes(impostazioni.ArrotondamentoOrarioEntrata);
                    TimeSpan tolleranza = TimeSpan.FromMinutes(impostazioni.TolleranzaOrarioEntrata);
                    DateTime newStartOn = RoundingDate.RoundUpTolleranza(StartOn, d, tolleranza);

                    TimeSpan d1 = TimeSpan.FromMinutes(impostazioni.ArrotondamentoOrarioUscita);
                    TimeSpan tolleranza1 = TimeSpan.FromMinutes(impostazioni.TolleranzaOrarioUscita);
                    DateTime newEndOn = RoundingDate.RoundDownTolleranza(EndOn, d1, tolleranza1);

                    fOreLavorate = CALHelperClass.CALHoursBetween(newStartOn, newEndOn) + InputOreDiretto;
                }
                else
                    fOreLavorate = InputOreDiretto;
            }
            else fOreLavorate = 0;
            // The field is written directly, not through a setter, so without this explicit
            // OnChanged the UI and bindings would not see the new value.
            if (forceChangeEvents)
            {
                // We must force the property to signal that it has changed. 
                OnChanged("OreLavorate", oldOreLavorate, fOreLavorate);
            }
        }

        /// <summary>
        /// Sets OreInputNoLavoro to 0 for Lavoro, or to the OreStandard of the linked OreOrdinarie
        /// for other types. If none is linked it is 0. Notifies the change, with the previous
        /// value, only when asked.
        /// </summary>
        public void UpdateOreInputNoLavoro(bool forceChangeEvents)
        {
            // Store the current calculated value.
            double tmpOreInput = _OreInputNoLavoro;
            if (TipoPrestazione == TipoPrestazionePresenze.Lavoro)            
                OreInputNoLavoro = 0;            
            else
                if (OreOrdinarie != null)
                    OreInputNoLavoro = this.OreOrdinarie.OreStandard;
                else
                    OreInputNoLavoro = 0;
            if (forceChangeEvents)
            {
                // We must force the property to signal that it has changed. 
                OnChanged("OreInputNoLavoro", tmpOreInput, OreInputNoLavoro);
            }
        }
        /// <summary>
        /// Ore lavorate normalizzate alle fasce dentro una giornata
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public double OreLavorateNormalizzate
        {
            // Returns 0 for non-work types. Otherwise it uses the hours between OraInizio and
            // OraFine, with no rounding, plus InputOreDiretto, falling back to InputOreDiretto
            // alone when either time is unset.
            get
            {
                if (TipoPrestazione != TipoPrestazionePresenze.Lavoro)
                    return 0;
                if (OraInizio > DateTime.MinValue && OraFine > DateTime.MinValue)
                    return CALHelperClass.CALHoursBetween(OraInizio, OraFine) + InputOreDiretto;
                return InputOreDiretto;
            }
        }
        /// <summary>
        /// Ore da pagare normalizzate
        /// </summary>
        [PersistentAlias("OreLavorateNormalizzate")]
        public double OreNormalizzate
        {
            // Evaluates the alias, which points at OreLavorateNormalizzate. A null result becomes
            // 0.
            get
            {
                object tmp = EvaluateAlias("OreNormalizzate");
                if (tmp != null)
                    return (double)tmp;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Many-to-one link to the standard-hours record for this worker and date.
        /// AggiungiOreOrdinarie and OnSaving assign it, and OnDeleting clears it.
        /// </summary>
        private OreOrdinarie _OreOrdinarie;
        [ModelDefault("AllowEdit", "false")]
        [Association("OreOrdinariePresenzeGiorno")]
        public OreOrdinarie OreOrdinarie
        {
            get { return _OreOrdinarie; }
            set 
            {
                // After a user-driven change, the newly linked OreOrdinarie recomputes its absence
                // reasons. The record that was unlinked is not notified here.
                SetPropertyValue<OreOrdinarie>("OreOrdinarie", ref _OreOrdinarie, value);
                if (_OreOrdinarie != null && !IsLoading && !IsSaving)
                    _OreOrdinarie.UpdateCausaliAssenze(true);
            }
        }        

        /// <summary>
        /// Service type. Changing it cascades into the hours, the all-day flag, the open-movement
        /// flag and the TabellaOrario entry.
        /// </summary>
        private TipoPrestazionePresenze _TipoPrestazione;
        [ImmediatePostData()]        
        [RuleRequiredField()]
        public TipoPrestazionePresenze TipoPrestazione
        {
            get { return _TipoPrestazione; }
            set
            {
                // When the linked TabellaOrario is all-day, switching back to Lavoro is ignored
                // silently and the old value stays.
                if (TabellaOrario != null && TabellaOrario.AllDay && value == TipoPrestazionePresenze.Lavoro)
                    return;
                SetPropertyValue<TipoPrestazionePresenze>("TipoPrestazione", ref _TipoPrestazione, value);
                // Loading and saving only store the value; the cascade below runs only for edits.
                if (IsLoading || IsSaving)
                    return;
                if (TipoPrestazione == TipoPrestazionePresenze.Lavoro)
                {
                    OreInputNoLavoro = 0;
                    AllDay = false;
                }
                else
                {
                    // A non-work day needs the standard hours, so they are looked up first. The
                    // lookup throws when none are loaded for the date.
                    if (OreOrdinarie == null)
                        AggiungiOreOrdinarie();
                    OreInputNoLavoro = OreOrdinarie.OreStandard;
                    // A non-work day collapses both StartOn and EndOn onto the service date. Their
                    // setters recompute the hours and open state along the way.
                    StartOn = DataPrestazione;
                    EndOn = DataPrestazione;
                    OraFine = _StartOn;
                    OraInizio = _EndOn;
                    AllDay = true;
                }
                // Recomputes in this order so that the open state and hours reflect the new type
                // before TabellaOrario is rebuilt from DataPrestazione and Reparto.
                UpdateMovimentoAperto(true);
                UpdateOreLavorate(true);
                UpdateTabellaOrario();
            }
        }

        /// <summary>
        /// Keeps the TabellaOrario entry in step with this record. Lavoro and Vuoto delete any
        /// existing entry. Any other type reuses or creates one and fills its worker, department,
        /// all-day span on the service date and back-reference to this record, then saves it in the
        /// same session.
        /// </summary>
        public void UpdateTabellaOrario()
        {
            if (TipoPrestazione == TipoPrestazionePresenze.Lavoro || TipoPrestazione == TipoPrestazionePresenze.Vuoto)
            {
                if (TabellaOrario != null)
                    Session.Delete(TabellaOrario);
                return;
            }
            TabellaOrario tmpTA = TabellaOrario;
            if (tmpTA == null)
                tmpTA = new TabellaOrario(Session);
            tmpTA.Lavoratori.Add(this.Lavoratore);
            if (tmpTA.NomeLavoratore != this.Lavoratore)
                tmpTA.NomeLavoratore = this.Lavoratore;
            tmpTA.StartOn = DataPrestazione.Date;
            tmpTA.EndOn = DataPrestazione.Date;
            tmpTA.LavoroInReparto = this.Reparto;
            tmpTA.AllDay = true;
            tmpTA.PresenzaGiorno = this;
            TabellaOrario = tmpTA;
            tmpTA.Save();
        }

        /// <summary>
        /// Marks the movement open only for Lavoro with no EndOn, and only when either StartOn is
        /// set or no direct hours were entered. For example, with no times and 0 direct hours it is
        /// open; with no times and 3 direct hours it is closed; once EndOn is set it is always
        /// closed.
        /// </summary>
        public void UpdateMovimentoAperto(bool forceChangeEvents)
        {
            bool oldMovimentoAperto = _MovimentoAperto;
            if (TipoPrestazione == TipoPrestazionePresenze.Lavoro && EndOn == DateTime.MinValue
                && (StartOn > DateTime.MinValue || InputOreDiretto == 0))
                _MovimentoAperto = true;
            else
                _MovimentoAperto = false;
            if (forceChangeEvents)
                OnChanged("MovimentoAperto", oldMovimentoAperto, _MovimentoAperto);
        }

        /// <summary>
        /// Links the OreOrdinarie record matching DataPrestazione and the worker's Oid. With no
        /// service date it does nothing. With a date but no matching record it throws a
        /// UserFriendlyException so the user sees the message.
        /// </summary>
        protected void AggiungiOreOrdinarie()
        {
            OreOrdinarie oo;
            if (DataPrestazione > DateTime.MinValue)
            {
                // Looks up the standard hours of this worker for the service date.
                oo = Session.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione=? AND Lavoratore=?",
                    DataPrestazione, Lavoratore.Oid));
                if (oo == null)
                {
                    throw new UserFriendlyException(string.Format(
                        "Ore ordinarie non caricate per il {0}, lavoratore: {1}. Impossibile proseguire!",
                        DataPrestazione.Month, Lavoratore.NomeLavoratore));
                }
                this.OreOrdinarie = oo;            
            }
        }

        /// <summary>
        /// Reloads an already loaded Lavoratori collection for stored objects so that it reflects
        /// the database after the object is loaded. New objects keep their in-memory collection.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (Lavoratori.IsLoaded && !Session.IsNewObject(this))
                Lavoratori.Reload();
        }

        /// <summary>
        /// Before each save with a service date, looks up the matching OreOrdinarie record and
        /// links it, or aborts the save with a UserFriendlyException when it is missing. Records
        /// without a service date skip the check.
        /// </summary>
        protected override void OnSaving()
        {
            OreOrdinarie oo = null;
            if (DataPrestazione > DateTime.MinValue)
            {
                if (this.Lavoratore != null)
                {
                    oo = Session.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione=? AND Lavoratore=?",
                   DataPrestazione, Lavoratore.Oid));
                }
                if (oo == null)
                {
                    throw new UserFriendlyException(string.Format(
                        "Ore ordinarie non caricate per il {0}, lavoratore: {1}. Impossibile proseguire!",
                            DataPrestazione.Month, Lavoratore.NomeLavoratore));
                }
                else
                {
                    this.OreOrdinarie = oo;
                }
            }
            base.OnSaving();
        }

        /// <summary>
        /// Before deletion, asks the linked OreOrdinarie to recompute its absence reasons and
        /// deletes the TabellaOrario entry of a non-work day after unlinking it. Clearing
        /// OreOrdinarie then detaches this record from the association.
        /// </summary>
        protected override void OnDeleting()
        {
            if (_OreOrdinarie != null)
                _OreOrdinarie.UpdateCausaliAssenze(true);
            if (TabellaOrario != null && TipoPrestazione != TipoPrestazionePresenze.Lavoro)
            {
                TabellaOrario.PresenzaGiorno = null;
                Session.Delete(TabellaOrario);
            }
            this.OreOrdinarie = null;
            base.OnDeleting();
        }
        
        /// <summary>
        /// Scheduler appointment key; it is simply the persistent Oid.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public object AppointmentId
        {
            get { return Oid; }
        }


        #region IAppointment Implementation

        /// <summary>
        /// Status, Label, Type, Subject, Location and Description are hidden appointment fields.
        /// They are stored as given, with no logic in this class.
        /// </summary>
        private int _Status;

        [Browsable(false)]        
        public int Status
        {
            get 
            {
                return _Status;
            }
            set 
            {
                SetPropertyValue("Status", ref _Status, value);
            }
        }

        /// <summary>
        /// Set to true by the non-work branch of TipoPrestazione and back to false when the type
        /// returns to Lavoro.
        /// </summary>
        private bool _AllDay;
        public bool AllDay
        {
            get 
            {
                return _AllDay;
            }
            set 
            {
                SetPropertyValue<bool>("AllDay", ref _AllDay, value);
            }
        }

        private string _Subject;
        [Browsable(false)]        
        [Size(250)]
        public string Subject
        {
            get 
            { 
                return _Subject; 
            }
            set 
            {
                SetPropertyValue<string>("Subject", ref _Subject, value);
            }
        }

        private string _Location;
        [Browsable(false)]
        public string Location
        {
            get { return _Location; }
            set
            {
                SetPropertyValue<string>("Location", ref _Location, value);
            }
        }

        private int _Label;
        [Browsable(false)]
        public int Label
        {
            get
            {
                return _Label;
            }
            set
            {
                SetPropertyValue("Label", ref _Label, value);
            }
        }

        private string _Description;
        [Browsable(false)]
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue<string>("Description", ref _Description, value); }
        }

        /// <summary>
        /// Actual end time. A user edit recomputes OreLavorate and MovimentoAperto, and setting it
        /// to MinValue reopens a Lavoro movement.
        /// </summary>
        private DateTime _EndOn;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("Caption", "Ora Fine")]
        [ImmediatePostData]
        [Indexed]
        public DateTime EndOn
        {
            get { return _EndOn; }
            set
            {
                SetPropertyValue<DateTime>("EndOn", ref _EndOn, value);
                if (IsLoading || IsSaving)
                    return;
                UpdateOreLavorate(true);
                UpdateMovimentoAperto(true);
            }
        }

        /// <summary>
        /// Actual start time. A user edit also moves DataPrestazione to the start's day and
        /// recomputes hours and open state.
        /// </summary>
        private DateTime _StartOn;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("Caption", "Ora Inizio")]
        [ImmediatePostData]
        [Indexed]
        public DateTime StartOn
        {
            get { return _StartOn; }
            set
            {
                SetPropertyValue<DateTime>("StartOn", ref _StartOn, value);
                if (IsLoading || IsSaving)
                    return;
                // DataPrestazione follows the start's day when it is unset or on another day.
                // Clearing StartOn to MinValue leaves an existing date alone. The DataPrestazione
                // setter then sees matching days and does not clear StartOn again.
                if (_DataPrestazione == DateTime.MinValue ||
                    (_DataPrestazione.Date != value.Date && value.Date > DateTime.MinValue))
                    DataPrestazione = value.Date;
                UpdateOreLavorate(true);
                UpdateMovimentoAperto(true);
            }
        }
        
        /// <summary>
        /// Hour-only editor for StartOn; it is not persisted. With StartOn at 08:45, a value of 9
        /// gives 09:45 on the same day with seconds zeroed. With no StartOn but a service date, it
        /// gives that date at 09:00. With neither, only the field changes.
        /// </summary>
        private int _OreSet;
        [NonPersistent]
        [VisibleInListView(false)]
        [ImmediatePostData]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorOre")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.TrackBarIntegerPropertyEditorOre")]
        public int OreSet
        {
            get { return _OreSet; }
            set
            {
                SetPropertyValue("OreSet", ref _OreSet, value);
                if (IsLoading || IsSaving)
                    return;
                if (StartOn > DateTime.MinValue)
                    StartOn = new DateTime(StartOn.Year, StartOn.Month,
                        StartOn.Day, value, StartOn.Minute, 0);
                else if (DataPrestazione > DateTime.MinValue)
                    StartOn = new DateTime(DataPrestazione.Year, DataPrestazione.Month,
                        DataPrestazione.Day, value, 0, 0);
            }
        }

        /// <summary>
        /// Minute-only editor for StartOn. It changes the minute and zeroes seconds, and it does
        /// nothing while StartOn is unset.
        /// </summary>
        private int _MinutiSet;
        [NonPersistent]
        [VisibleInListView(false)]
        [ImmediatePostData]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorMinuti")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.TrackBarIntegerPropertyEditorMinuti")]
        public int MinutiSet
        {
            get { return _MinutiSet; }
            set
            {
                SetPropertyValue("MinutiSet", ref _MinutiSet, value);
                if (IsLoading || IsSaving)
                    return;
                if (StartOn > DateTime.MinValue)
                    StartOn = new DateTime(StartOn.Year, StartOn.Month,
                        StartOn.Day, StartOn.Hour, value, 0);
            }
        }
        
        /// <summary>
        /// Hour editor for EndOn. It keeps EndOn's day and minute when set. Otherwise it uses
        /// StartOn's day at the chosen hour with minute 0, for example StartOn at 08:45 and value
        /// 17 give 17:00 that day.
        /// </summary>
        private int _OreSet1;
        [NonPersistent]
        [ImmediatePostData]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorOre")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.TrackBarIntegerPropertyEditorOre")]
        public int OreSet1
        {
            get { return _OreSet1; }
            set
            {
                SetPropertyValue("OreSet1", ref _OreSet1, value);
                if (IsLoading || IsSaving)
                    return;
                if (EndOn > DateTime.MinValue)
                    EndOn = new DateTime(EndOn.Year, EndOn.Month,
                        EndOn.Day, value, EndOn.Minute, 0);
                else if (StartOn > DateTime.MinValue)
                    EndOn = new DateTime(StartOn.Year, StartOn.Month,
                        StartOn.Day, value, 0, 0);
            }
        }

        /// <summary>
        /// Minute editor for EndOn. With EndOn unset, it builds the end from StartOn's day and
        /// hour, so StartOn at 08:45 and value 30 give 08:30.
        /// </summary>
        private int _MinutiSet1;
        [NonPersistent]
        [VisibleInListView(false)]
        [ImmediatePostData]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorMinuti")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.TrackBarIntegerPropertyEditorMinuti")]
        public int MinutiSet1
        {
            get { return _MinutiSet1; }
            set
            {
                SetPropertyValue("MinutiSet1", ref _MinutiSet1, value);
                if (IsLoading || IsSaving)
                    return;
                if (EndOn > DateTime.MinValue)
                    EndOn = new DateTime(EndOn.Year, EndOn.Month,
                        EndOn.Day, EndOn.Hour, value, 0);
                else if (StartOn > DateTime.MinValue)
                    EndOn = new DateTime(StartOn.Year, StartOn.Month,
                        StartOn.Day, StartOn.Hour, value, 0);
            }
        }

        private int _Type;
        [Browsable(false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                SetPropertyValue("Type", ref _Type, value);
            }
        }

        /// <summary>
        /// Hours recorded for a non-work day. The TipoPrestazione setter and UpdateOreInputNoLavoro
        /// fill it from OreStandard, and it is disabled in the UI for Lavoro.
        /// </summary>
        private double _OreInputNoLavoro;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public double OreInputNoLavoro
        {
            get { return _OreInputNoLavoro; }
            set
            {
                SetPropertyValue<double>("OreInputNoLavoro", ref _OreInputNoLavoro, value);
            }
        }

        /// <summary>
        /// Hours entered directly. They are added on top of the timed span in OreLavorate and
        /// OreLavorateNormalizzate, and they also affect MovimentoAperto.
        /// </summary>
        private double _InputOreDiretto;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public double InputOreDiretto
        {
            get { return _InputOreDiretto; }
            set
            {
                SetPropertyValue<double>("InputOreDiretto", ref _InputOreDiretto, value);
                if (IsLoading || IsSaving)
                    return;
                UpdateOreLavorate(true);
                UpdateMovimentoAperto(true);
            }
        }
        
        /// <summary>
        /// The single worker of this record, mirrored into the Lavoratori collection and
        /// ResourceId.
        /// </summary>
        private Lavoratore _Lavoratore;
        [ImmediatePostData()]
        [ModelDefault("LookupEditorMode", "AllItemsWithSearch")]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set
            {                
                // On user edits, the collection is kept at one element: the first entry is
                // replaced by the new worker with list events suspended, so Employees_ListChanged
                // does not fire. The XML ids are then rebuilt and announced by hand.
                if (!IsLoading && !IsSaving)
                {
                    Lavoratori.SuspendChangedEvents();
                    if (Lavoratori.Count > 0)
                        Lavoratori.Remove(Lavoratori[0]);

                    if (value != null)
                        this.Lavoratori.Add(value);
                    Lavoratori.ResumeChangedEvents();

                    UpdateEmployeeIds();

                    OnChanged("ResourceId");
                    // The department defaults to the worker's own department only if none was
                    // chosen yet. A cleared worker leaves the collection empty.
                    if (Reparto == null && value != null)
                        this.Reparto = value.Reparto;
                }
                // The reference is assigned after the collection update, so during a load only the
                // field is set and the collection is left untouched.
                SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value);
            }
        }

        private Reparto _Reparto;
        [ModelDefault("Caption", "Reparto lavorato")]
        [RuleRequiredField()]
        public Reparto Reparto
        {
            get { return _Reparto; }
            set { SetPropertyValue<Reparto>("Reparto", ref _Reparto, value); }
        }

        /// <summary>
        /// Service date, required for saving and indexed for lookups by date.
        /// </summary>
        private DateTime _DataPrestazione;
        [RuleRequiredField()]
        [Indexed(Unique=false)]
        public DateTime DataPrestazione
        {
            get { return _DataPrestazione; }
            set
            {
                SetPropertyValue("DataPrestazione", ref _DataPrestazione, value);
                if (IsLoading || IsSaving)
                    return;
                // Changing the date clears a StartOn that lies on another day, so StartOn and
                // DataPrestazione never disagree after an edit. It then refreshes the
                // TabellaOrario entry for the new date.
                if (_StartOn > DateTime.MinValue && _StartOn.Date != value.Date)
                    StartOn = DateTime.MinValue;
                UpdateTabellaOrario();
            }
        }
        
        /// <summary>
        /// Normalized end time. It feeds OreLavorateNormalizzate, and its edits trigger the same
        /// recalculations as EndOn.
        /// </summary>
        private DateTime _OraFine;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Web.CustomDateTimeEditor")]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("Caption", "Ora Fine Normalizzata")]
        [Indexed]
        [ImmediatePostData]        
        public DateTime OraFine
        {
            get { return _OraFine; }
            set
            {
                SetPropertyValue("OraFine", ref _OraFine, value);
                if (IsLoading || IsSaving)
                    return;
                UpdateOreLavorate(true);
                UpdateMovimentoAperto(true);
            }
        }

        /// <summary>
        /// Normalized start time. It feeds OreLavorateNormalizzate and the StessoGionoNormalizzato
        /// rule.
        /// </summary>
        private DateTime _OraInizio;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("Caption", "Ora Inizio normalizzata")]
        [ImmediatePostData]
        [Indexed]
        public DateTime OraInizio
        {
            get { return _OraInizio; }
            set
            {
                SetPropertyValue("OraInizio", ref _OraInizio, value);
                if (IsLoading || IsSaving)
                    return;
                UpdateOreLavorate(true);
                UpdateMovimentoAperto(true);
                // Keeps the normalized span non-negative: an OraFine before OraInizio, including
                // an unset one, is moved to one hour after it, so 14:00 gives 15:00.
                if (_OraInizio > DateTime.MinValue && _OraFine < _OraInizio)
                    OraFine = OraInizio.AddHours(1);
            }
        }

        public Aziende AziendaFilialeLavoro
        {
            get { return _AziendaFilialeLavoro; }
            set
            {
                SetPropertyValue<Aziende>("AziendaFilialeLavoro", ref _AziendaFilialeLavoro, value);
            }
        }

        /// <summary>
        /// Many-to-many worker list used by the scheduler as appointment resources. It is required
        /// for saving and is normally kept at one worker by the Lavoratore setter.
        /// </summary>
        [RuleRequiredField]
        [Association("Activity2-Employees", UseAssociationNameAsIntermediateTableName = true)]
        [Browsable(false)]
        public XPCollection<Lavoratore> Lavoratori
        {
            get
            {
                return GetCollection<Lavoratore>("Lavoratori");
            }
        }

        /// <summary>
        /// XML list of resource ids, stored in the ResourceIds column with no size limit.
        /// </summary>
        [Persistent("ResourceIds"), Size(SizeAttribute.Unlimited)]
        private string _EmployeeIds;

        /// <summary>
        /// Scheduler-facing form of Lavoratori. Reading builds the XML lazily when missing. Writing
        /// a new non-null value replaces the collection from the XML; null or unchanged values are
        /// ignored.
        /// </summary>
        [Browsable(false)]
        [PersistentAlias("_EmployeeIds")]
        public string ResourceId
        {
            get
            {
                if (_EmployeeIds == null) UpdateEmployeeIds();
                return _EmployeeIds;
            }
            set
            {
                if (_EmployeeIds != value && value != null)
                {
                    _EmployeeIds = value;
                    UpdateEmployees();
                }
            }
        }

        /// <summary>
        /// Static, so one value is shared by every instance in the process and it is not part of
        /// any record.
        /// </summary>
        [NonPersistent]
        private static bool _PresenzeTimbratura;
        public static bool PresenzeTimbratura
        {
            get { return _PresenzeTimbratura; }
            set { _PresenzeTimbratura = value; }
        }

        /// <summary>
        /// Controllo perchè induce degli errori la doppia validazione : Data prestazione e data inizio
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("StessoGiono", DefaultContexts.Save, SkipNullOrEmptyValues = false, CustomMessageTemplate = "Data prestazione diversa da data ora inizio", UsedProperties = "StartOn")]
        [Browsable(false)]
        public bool StessoGiono
        {
            // Passes for non-work types and for an unset StartOn. It fails only when a Lavoro
            // record has a StartOn whose day differs from DataPrestazione.
            get
            {
                if (TipoPrestazione != TipoPrestazionePresenze.Lavoro)
                    return true;
                if (!(StartOn > DateTime.MinValue))
                    return true;
                if (DataPrestazione.Date != StartOn.Date)
                    return false;
                return true;
            }

        }
        /// <summary>
        /// Controllo normalizzata
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("StessoGionoNormalizzato", DefaultContexts.Save, SkipNullOrEmptyValues = false, CustomMessageTemplate = "Data prestazione diversa da data ora inizio  normalizzata ", UsedProperties = "OraInizio")]
        [Browsable(false)]
        public bool StessoGionoNormalizzato
        {
            // Same check as StessoGiono, applied to the normalized start OraInizio instead of
            // StartOn.
            get
            {
                if (TipoPrestazione != TipoPrestazionePresenze.Lavoro)
                    return true;
                if (!(OraInizio > DateTime.MinValue))
                    return true;
                if (DataPrestazione.Date != OraInizio.Date)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Controllo per non far campare il programma quando si inserisce una nuova presenza giorno
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("TipoPrestazione", DefaultContexts.Save, SkipNullOrEmptyValues = false, CustomMessageTemplate = "Tipo prestazione non inserita", UsedProperties = "TipoPrestazione")]
        [Browsable(false)]
        public bool TipoPrestazioneVuoto
        {
            // Fails validation on save only while the type is Vuoto, forcing the user to pick a
            // type.
            get
            {
                if (TipoPrestazione == TipoPrestazionePresenze.Vuoto)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Hooks Employees_ListChanged onto the Lavoratori collection when XPO first creates it, so
        /// later additions and removals keep ResourceId current.
        /// </summary>
        protected override DevExpress.Xpo.XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> col = base.CreateCollection<T>(property);
            if (property.Name == "Lavoratori")
            {
                col.ListChanged += Employees_ListChanged;
            }
            return col;
        }

        /// <summary>
        /// Rebuilds the XML from Lavoratori, one ApptResource element per worker holding the full
        /// type name and value of its Id. An empty collection gives an empty ApptResourceList
        /// element.
        /// </summary>
        public void UpdateEmployeeIds()
        {
            _EmployeeIds = string.Empty;
            foreach (Lavoratore item in Lavoratori)
            {
                _EmployeeIds += string.Format("<ApptResource Type=\"{0}\" Id=\"{1}\"/>", item.Id.GetType().FullName, item.Id);
            }
            _EmployeeIds = string.Format("<ApptResourceList>{0}</ApptResourceList>", _EmployeeIds);
        }
        /// <summary>
        /// Replaces the collection contents from the XML ids. Each node is read by
        /// AppointmentResourceIdXmlLoader, converted to a Guid and looked up, and ids with no
        /// matching worker are skipped.
        /// </summary>
        private void UpdateEmployees()
        {
            Lavoratori.SuspendChangedEvents();
            try
            {
                while (Lavoratori.Count > 0)
                {
                    Lavoratori.Remove(Lavoratori[0]);
                }
                if (!string.IsNullOrEmpty(_EmployeeIds))
                {
                    XmlDocument doc = new System.Xml.XmlDocument();
                    // No resolver is set, so the XML is parsed without fetching any external
                    // resources.
                    doc.XmlResolver = null;
                    doc.LoadXml(_EmployeeIds);
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        AppointmentResourceIdXmlLoader loader = new AppointmentResourceIdXmlLoader(node);
                        Guid pk = new Guid(loader.ObjectFromXml().ToString());
                        Lavoratore resource = Session.GetObjectByKey<Lavoratore>(pk);
                        if (resource != null)
                        {
                            Lavoratori.Add(resource);
                            // Assigning Lavoratore runs its setter, which edits Lavoratori and
                            // rewrites _EmployeeIds again, so the last matching node decides the
                            // worker.
                            this.Lavoratore = resource;
                        }
                    }
                }
            }
            finally
            {
                // Runs even when parsing or the Guid conversion throws, so the collection never
                // stays with its events suspended.
                Lavoratori.ResumeChangedEvents();
            }
        }

        /// <summary>
        /// Only additions and removals matter. Other list notifications are ignored, so ResourceId
        /// is not rebuilt for them.
        /// </summary>
        private void Employees_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                UpdateEmployeeIds();
                OnChanged("ResourceId");
            }
        }
        #endregion
    }

}
