/*
 * Persistent appointment object that feeds scheduler, reminder and notification features from one
 * record. The assigned workers exist twice: as the Lavoratori association and as the ResourceId
 * XML string. Any add or removal in the collection rebuilds the XML, through a ListChanged handler
 * attached in CreateCollection, and assigning new XML repopulates the collection. Reminder state
 * is spread over alarmTime, remindIn, reminderInfoXml and IsPostponed: the AlarmTime setter
 * rewrites the XML, the ReminderInfoXml setter reads the alarm back out, and OnSaving makes the
 * lead time and the alarm agree before the write. Display text joins a numeric category,
 * OggettoCollegato1, with the workers' names.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.SystemModule.Notifications;
using DevExpress.Utils.Serializing;
using DevExpress.XtraScheduler.Xml;
using System.Xml;
using DevExpress.ExpressApp.Model;
using Humanizer;
using DevExpress.ExpressApp.Filtering;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// The event, recurrence, reminder and notification interfaces are satisfied by the plain
    /// properties below (StartOn, EndOn, ResourceId, RecurrenceInfoXml, AlarmTime, RemindIn and the
    /// rest), so these members must keep their names and types.
    /// </summary>
    [DefaultClassOptions()]
    public class Appuntamenti : MyFilterAziendaBaseObject, DevExpress.Persistent.Base.General.ISupportNotifications, DevExpress.Persistent.Base.General.IEvent, DevExpress.Persistent.Base.General.IRecurrentEvent, IGestioneAccesso, ISchedulerVista3Tipi, DevExpress.Persistent.Base.General.IReminderEvent
    {
        public Appuntamenti(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// For a new object whose category is still 0, the current user's Lavoratore, looked up by
        /// SecuritySystem.CurrentUserId, is added as the first worker; that add fires
        /// Employees_ListChanged, which builds ResourceId at once.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            if (OggettoCollegato1 == 0)
            {
                Lavoratori.Add(Session.GetObjectByKey<Lavoratore>(SecuritySystem.CurrentUserId));
            }
        }

        /// <summary>
        /// Display text for the object: the category label plus the joined worker names.
        /// </summary>
        public string MyDefaultProperty
        {
            get { return RitornaOggettoFiglioConLavoratori(); }
        }

        /// <summary>
        /// Maps the category to its label, e.g. 2 gives "Lavoro su cliente"; any value outside 0 to
        /// 3 gives an empty string.
        /// </summary>
        public string RitornaOggettoFiglio()
        {
            if (_OggettoCollegato1 == 0)
            {
                return "Nessun lavoro fisso";
            }
            else
            if (_OggettoCollegato1 == 1)
            {
                return "Altro lavoro";
            }
            else
            if (_OggettoCollegato1 == 2)
            {
                return "Lavoro su cliente";
            }
            else
            if (_OggettoCollegato1 == 3)
            {
                return "Lavoro su prodotto";
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Worker names are joined with "-" and cached in _NomiLavoratori on the first call only,
        /// so later changes to Lavoratori do not change the text. With workers Rossi and Bianchi
        /// and category 1 the result is "Altro lavoro - Rossi-Bianchi". With no workers the cache
        /// stays null, the null appends as nothing, giving "Nessun lavoro fisso - ", and the loop
        /// runs again on the next call.
        /// </summary>
        public string RitornaOggettoFiglioConLavoratori()
        {
            if (_NomiLavoratori == null)
            {
                foreach (Lavoratore cLavoratori in Lavoratori)
                {
                    if (string.IsNullOrEmpty(_NomiLavoratori))
                    {
                        //la prima volta
                        _NomiLavoratori = string.Format("{0}", cLavoratori.NomeLavoratore);
                    }
                    else
                    {
                        //il successivo o l'ultimo
                        _NomiLavoratori = string.Format("{0}-{1}", _NomiLavoratori, cLavoratori.NomeLavoratore);
                    }
                }
            }

            // Same category mapping as RitornaOggettoFiglio, with the names appended after " - ".
            if (_OggettoCollegato1 == 0)
            {
                return "Nessun lavoro fisso - " + _NomiLavoratori;
            }
            else
            if (_OggettoCollegato1 == 1)
            {
                return "Altro lavoro - " + _NomiLavoratori;
            }
            else
            if (_OggettoCollegato1 == 2)
            {
                return "Lavoro su cliente - " + _NomiLavoratori;
            }
            else
            if (_OggettoCollegato1 == 3)
            {
                return "Lavoro su prodotto - " + _NomiLavoratori;
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Relative text for the start time from Humanizer; false makes it compare StartOn with
        /// local time rather than UTC.
        /// </summary>
        public string Scadenza
        {
            get { return _StartOn.Humanize(false);  }
        }

        /// <summary>
        /// An appointment counts as recurring exactly when it carries recurrence XML.
        /// </summary>
        public bool Ricorrente
        {
            get { return !string.IsNullOrEmpty(RecurrenceInfoXml); }
        }

        private TipiLavori _TipoLavoro;
        public TipiLavori TipoLavoro
        {
            get { return _TipoLavoro; }
            set { SetPropertyValue("TipoLavoro", ref _TipoLavoro, value); }
        }

        private bool _TopSecret;
        private LivelloSecretazione _LivelloSecretazione;

        private Reparto _Reparto;
        /// <summary>
        /// Shown in the detail view only for categories 1 and 2.
        /// </summary>
        [Appearance("Single2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "OggettoCollegato1=1 || OggettoCollegato1=2", Context = "DetailView")]
        public Reparto Reparto
        {
            get { return _Reparto; }
            set { SetPropertyValue("Reparto", ref _Reparto, value); }
        }

        private int _OggettoCollegato1;
        /// <summary>
        /// Hidden from the UI, but it drives the labels above and the Appearance rules on Reparto,
        /// Subject and Description.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int OggettoCollegato1
        {
            get { return _OggettoCollegato1; }
            set { SetPropertyValue("OggettoCollegato1", ref _OggettoCollegato1, value); }
        }




        /// <summary>
        /// Many-to-many link whose intermediate table takes the association name; additions and
        /// removals here keep ResourceId in step through Employees_ListChanged.
        /// </summary>
        [Association("Activity-Employees", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Lavoratore> Lavoratori
        {
            get
            {
                return GetCollection<Lavoratore>("Lavoratori");
            }
        }


        [Association("Appuntamenti_Faldone", typeof(Faldone))]
        public XPCollection Faldone { get { return GetCollection("Faldone"); } }

        /// <summary>
        /// A separate worker association that does not feed ResourceId.
        /// </summary>
        [Association("Appuntamenti-Owners")]
        public XPCollection<Lavoratore> Owners
        {
            get
            {
                return GetCollection<Lavoratore>("Owners");
            }
        }

        public LivelloSecretazione LivelloSecretazione
        {
            get { return _LivelloSecretazione; }
            set { SetPropertyValue("LivelloSecretazione", ref _LivelloSecretazione, value); }
        }

        public bool TopSecret
        {
            get { return _TopSecret; }
            set { SetPropertyValue("TopSecret", ref _TopSecret, value); }
        }


private bool _AllDay;
        private string _Description;
        private DateTime _EndOn;
        private int _Label;
        private string _Location;
        private DateTime _StartOn;
        private int _Status;
        private string _Subject;
        private int _Type;
        private string _RecurrenceInfoXml;
        /// <summary>
        /// Stored in the "RecurrencePattern" column; it points to another Appuntamenti, exposed
        /// through the RecurrencePattern property.
        /// </summary>
        [Persistent("RecurrencePattern")]
        private Appuntamenti _RecurrencePattern;
        /// <summary>
        /// Cache of the joined worker names, filled by RitornaOggettoFiglioConLavoratori.
        /// </summary>
        private string _NomiLavoratori;

        public bool AllDay
        {
            get { return _AllDay; }
            set { SetPropertyValue("AllDay", ref _AllDay, value); }
        }
        [ModelDefault("EditMask", "G"), ModelDefault("DisplayFormat", "{0:f}"), ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor"), Indexed]
        [RuleRequiredField("StartOn for Appuntamenti", DefaultContexts.Save)]
        public DateTime StartOn
        {
            get
            {
                return _StartOn;
            }
            set
            {
                SetPropertyValue<DateTime>("StartOn", ref _StartOn, value);

                // Only user or code edits adjust the end, not loading or saving: with StartOn
                // 10:00 and EndOn 09:00, or an unset EndOn on a new object, EndOn becomes 11:00.
                // An EndOn already after the start is left alone.
                if (!IsLoading && !IsSaving && _StartOn > DateTime.MinValue && _EndOn < _StartOn)
                {
                    EndOn = StartOn.AddHours(1.0);
                }
            }
        }

        [ModelDefault("EditMask", "G"), ModelDefault("DisplayFormat", "{0:f}"), ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor"), Indexed]
        public DateTime EndOn
        {
            get
            {
                return _EndOn;
            }
            set
            {
                SetPropertyValue("EndOn", ref _EndOn, value);
            }
        }
        /// <summary>
        /// Shown in the detail view for categories 1 and 2; stored up to 250 characters.
        /// </summary>
        [Appearance("Single1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "OggettoCollegato1=1 || OggettoCollegato1=2", Context = "DetailView"),Size(250)]
        public string Subject
        {
            get { return _Subject; }
            set { SetPropertyValue("Subject", ref _Subject, value); }
        }
        public string Location
        {
            get { return _Location; }
            set { SetPropertyValue("Location", ref _Location, value); }
        }
        public int Label
        {
            get { return _Label; }
            set { SetPropertyValue("Label", ref _Label, value); }
        }

      
        [Appearance("Single", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "OggettoCollegato1=1 || OggettoCollegato1=2", Context = "DetailView"), Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue<string>("Description", ref _Description, value);
            }
        }
        /// <summary>
        /// The alias maps queries to the stored _EmployeeIds column. The getter builds the XML on
        /// first use. The setter ignores null and unchanged values; a new value replaces the worker
        /// collection through UpdateEmployees.
        /// </summary>
        [Browsable(false), PersistentAlias("_EmployeeIds")]
        public string ResourceId
        {
            get
            {
                if (_EmployeeIds == null)
                {
                    UpdateEmployeeIds();
                }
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

        [Browsable(false)]
        public int Type
        {
            get { return _Type; }
            set { SetPropertyValue("Type", ref _Type, value); }
        }
        [DevExpress.Xpo.DisplayName("Recurrence"), Size(SizeAttribute.Unlimited)]
        public string RecurrenceInfoXml
        {
            get
            {
                return _RecurrenceInfoXml;
            }
            set
            {
                SetPropertyValue<string>("RecurrenceInfoXml", ref _RecurrenceInfoXml, value);
            }
        }

        /// <summary>
        /// Exposed as the interface, but the setter casts with "as", so an object that is not
        /// Appuntamenti is stored as null.
        /// </summary>
        [PersistentAlias("_RecurrencePattern"), Browsable(false)]
        public DevExpress.Persistent.Base.General.IRecurrentEvent RecurrencePattern
        {
            get
            {
                return _RecurrencePattern;
            }
            set
            {
                SetPropertyValue<Appuntamenti>("RecurrencePattern", ref _RecurrencePattern, value as Appuntamenti);
            }
        }
        



        /// <summary>
        /// The scheduler identifies the appointment by its Oid.
        /// </summary>
        [Browsable(false), NonPersistent]
        public object AppointmentId
        {
            get
            {
                return Oid;
            }
        }

        public int Status
        {
            get { return _Status; }
            set { SetPropertyValue("Status", ref _Status, value); }
        }



        /// <summary>
        /// Backing XML for ResourceId, stored in the "ResourceIds" column with no size limit.
        /// </summary>
        [Persistent("ResourceIds"), Size(SizeAttribute.Unlimited)]
        string _EmployeeIds;

        /// <summary>
        /// Rebuilds the XML from the current workers. Two workers give a single ApptResourceList
        /// holding two ApptResource elements, each with Type set to the key's runtime type name and
        /// Id set to the key's text.
        /// </summary>
        public void UpdateEmployeeIds()
        {
            _EmployeeIds = string.Empty;
            foreach (Lavoratore lavoratore in Lavoratori)
            {
                // Each worker adds an ApptResource element with its key type's full name and key.
                _EmployeeIds += string.Format("<ApptResource Type=\"{0}\" Id=\"{1}\"/>", lavoratore.Id.GetType().FullName, lavoratore.Id);
            }
            // The list element is written even when there are no workers, so this string is never
            // empty after the call.
            _EmployeeIds = string.Format("<ApptResourceList>{0}</ApptResourceList>", _EmployeeIds);
        }

        /// <summary>
        /// Empties the collection, then parses the XML and adds one worker per child element.
        /// Resuming the changed events in the outer finally runs even when parsing throws.
        /// </summary>
        private void UpdateEmployees()
        {
            Lavoratori.SuspendChangedEvents();
            try
            {
                // Removes the head entry again and again until the collection is empty.
                while (Lavoratori.Count > 0)
                {
                    Lavoratori.Remove(Lavoratori[0]);
                }
                if (!string.IsNullOrEmpty(_EmployeeIds))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(_EmployeeIds);
                    IEnumerator enumerator = xmlDocument.DocumentElement.ChildNodes.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            object resourceIdObject = new AppointmentResourceIdXmlLoader((XmlNode)enumerator.Current).ObjectFromXml();
                            // Each id is read as a Guid, and new Guid throws on text that is not
                            // one; a well-formed id with no matching worker in the session is
                            // skipped.
                            Lavoratore employeeObject = Session.GetObjectByKey<Lavoratore>(new Guid(resourceIdObject.ToString()));
                            if (employeeObject == null) continue;
                            Lavoratori.Add(employeeObject);
                        }
                        // Returning inside both try blocks still runs the enumerator disposal and
                        // the ResumeChangedEvents call.
                        return;
                    }
                    finally
                    {
                        // Disposes the enumerator if it supports IDisposable, the same cleanup a
                        // foreach loop performs.
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
            finally
            {
                Lavoratori.ResumeChangedEvents();
            }
        }

        /// <summary>
        /// An add or a delete rebuilds the XML and raises a change for ResourceId so bound views
        /// see the new resources; other list change types leave it as it is.
        /// </summary>
        void Employees_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                UpdateEmployeeIds();
                OnChanged("ResourceId");
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                UpdateEmployeeIds();
                OnChanged("ResourceId");
            }
        }
        /// <summary>
        /// If the collection was already loaded for an object that exists in the database, it is
        /// reloaded so its members match the stored links.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (Lavoratori.IsLoaded)
            {
                if (!Session.IsNewObject(this))
                {
                    Lavoratori.Reload();
                }
            }
        }
        /// <summary>
        /// The ListChanged handler is attached when the Lavoratori collection is created; no other
        /// collection gets it.
        /// </summary>
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> xPCollection = base.CreateCollection<T>(property);
            if (property.Name == "Lavoratori")
            {
                ((XPBaseCollection)xPCollection).ListChanged += Employees_ListChanged;
            }
            return xPCollection;
        }
        /// <summary>
        /// Save-time validation: equal start and end pass, while a start of 12:00 with an end of
        /// 11:00 fails with the Italian message.
        /// </summary>
        [RuleFromBoolProperty("EventIntervalValid", DefaultContexts.Save, "La data di partenza deve essere inferiore alla data finale", SkipNullOrEmptyValues = false, UsedProperties = "StartOn, EndOn")]
        [NonPersistent, Browsable(false)]
        public bool IsIntervalValid
        {
            get
            {
                return StartOn <= EndOn;
            }
        }



        /// <summary>
        /// Aggregated marks the documents as owned parts of this appointment.
        /// </summary>
        [Association("Documenti-Appuntamenti", typeof(Documenti)), Aggregated]
        public XPCollection Documenti { get { return GetCollection("Documenti"); } }



        [Browsable(false), NonPersistent]
        public object UniqueId
        {
            get { return Oid; }
        }

        [Browsable(false)]
        public bool IsPostponed
        {
            get { return _IsPostponed; }
            set { SetPropertyValue("IsPostponed", ref _IsPostponed, value); }
        }


        /// <summary>
        /// Outside loading, setting the XML also reads the alarm time back out of it through
        /// UpdateAlarmTime.
        /// </summary>
        [Size(200), NonCloneable, Browsable(false)]
        public string ReminderInfoXml
        {
            get { return reminderInfoXml; }
            set
            {
                SetPropertyValue("ReminderInfoXml", ref reminderInfoXml, value);
                if (!IsLoading)
                    UpdateAlarmTime();
            }
        }
        /// <summary>
        /// Writes reminderInfoXml straight to the field, without a change notification. A missing
        /// lead time or a missing alarm clears the XML. True copies AlarmTime into the reminder;
        /// false derives it, e.g. StartOn 10:00 with RemindIn 15 minutes gives 09:45. The only
        /// caller here, the AlarmTime setter, passes true.
        /// </summary>
        void UpdateRemindersInfoXml(bool UpdateAlarmTime)
        {
            TimeSpan? remindIn1 = this.RemindIn;
            if (!remindIn1.HasValue || !AlarmTime.HasValue)
            {
                reminderInfoXml = null;
                return;
            }

            AppointmentReminderInfo ari = new AppointmentReminderInfo();
            ReminderInfo rInfo = new ReminderInfo();
            rInfo.TimeBeforeStart = RemindIn.Value;
            if (UpdateAlarmTime)
            {
                rInfo.AlertTime = this.AlarmTime.Value;
            }
            else
            {
                TimeSpan? remindIn2 = RemindIn;
                rInfo.AlertTime = (StartOn - remindIn2.Value);
            }
            ari.ReminderInfos.Add(rInfo);
            reminderInfoXml = ari.ToXml();
        }
        /// <summary>
        /// Takes the alert time of the first reminder in the XML. Malformed XML is logged and
        /// leaves alarmTime unchanged. Empty XML clears the alarm and the lead time, and sets
        /// IsPostponed to false.
        /// </summary>
        void UpdateAlarmTime()
        {
            if (!string.IsNullOrEmpty(reminderInfoXml))
            {
                AppointmentReminderInfo ari = new AppointmentReminderInfo();
                try
                {
                    ari.FromXml(reminderInfoXml);
                    alarmTime = ari.ReminderInfos[0].AlertTime;
                }
                catch (XmlException ex)
                {
                    Tracing.Tracer.LogError(ex);
                }
            }
            else
            {
                alarmTime = null;
                remindIn = null;
                IsPostponed = false;
            }
        }

        protected override void OnSaving()
        {
            // A chosen lead time without an alarm derives the alarm from the start time.
            if (RemindIn.HasValue && AlarmTime == null)
            {
                // E.g. StartOn 10:00 and RemindIn 30 minutes give an alarm at 09:30; going through
                // the AlarmTime setter also rebuilds the reminder XML.
                AlarmTime = StartOn - RemindIn.Value;
                IsPostponed = false;
            }
            // After the step above, a lead time with no alarm cannot reach the database: both are
            // cleared and IsPostponed is reset.
            if (AlarmTime == null)
            {
                RemindIn = null;
                IsPostponed = false;
            }
            base.OnSaving();
        }

        /// <summary>
        /// A non-persistent picker over PostponeTimeList. The getter returns the entry whose lead
        /// time equals RemindIn, or the entry with no lead time when RemindIn is empty. The setter
        /// does nothing while loading and otherwise copies the chosen entry's lead time into
        /// RemindIn.
        /// </summary>
        [ModelDefault("AllowClear", "False"), DataSourceProperty("PostponeTimeList"), ImmediatePostData, SearchMemberOptions(SearchMemberMode.Exclude), NonPersistent]
        public PostponeTime ReminderTime
        {
            get
            {
                if (RemindIn.HasValue)
                {
                    return PostponeTimeList.Where(x => x.RemindIn.HasValue && x.RemindIn.Value == remindIn.Value).FirstOrDefault();
                }
                else
                {
                    return PostponeTimeList.Where(x => !x.RemindIn.HasValue).FirstOrDefault();
                }
            }
            set
            {
                if (IsLoading) return;
                TimeSpan? ts = value.RemindIn;
                if (ts == null)
                {
                    RemindIn = null;
                }
                else
                {
                    RemindIn = ts.Value;
                }
            }
        }

        /// <summary>
        /// Built once per instance on first access, then reused.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public IEnumerable<PostponeTime> PostponeTimeList
        {
            get
            {
                if (postponeTimes == null)
                    postponeTimes = CreatePostponeTimes();
                return postponeTimes;
            }
        }


        /// <summary>
        /// Lead time before StartOn; null means no reminder lead time has been chosen.
        /// </summary>
        [Browsable(false)]
        public TimeSpan? RemindIn
        {
            get { return remindIn; }
            set { SetPropertyValue("RemindIn", ref remindIn, value); }
        }


        /// <summary>
        /// Notifications show the appointment's subject as their text.
        /// </summary>
        [Browsable(false), NonPersistent]
        public string NotificationMessage
        {
            get { return Subject; }
        }


        /// <summary>
        /// The reminder setters and helpers write these backing fields directly in places, so those
        /// writes raise no change notifications.
        /// </summary>
        Nullable<DateTime> alarmTime;
        Nullable<TimeSpan> remindIn;
        IList<PostponeTime> postponeTimes;
        bool _IsPostponed;
        string reminderInfoXml;
        /// <summary>
        /// While loading the value is only stored. Otherwise null also clears the lead time and
        /// IsPostponed, and the XML is rebuilt from the new alarm, or cleared when the alarm is
        /// null.
        /// </summary>
        [Browsable(false)]
        public Nullable<DateTime> AlarmTime
        {
            get { return alarmTime; }
            set
            {
                SetPropertyValue("AlarmTime", ref alarmTime, value);
                if (IsLoading) return;

                if (value == null)
                {
                    remindIn = null;
                    IsPostponed = false;
                }

                UpdateRemindersInfoXml(true);
            }
        }

        /// <summary>
        /// Adds two entries to the library's default list, "On Start time" with no lead time and
        /// "Zero Time" with a zero lead time, then sorts the list; the entry with no lead time is
        /// the one ReminderTime returns when RemindIn is empty.
        /// </summary>
        IList<PostponeTime> CreatePostponeTimes()
        {
            IList<PostponeTime> result = PostponeTime.CreateDefaultPostponeTimesList();
            PostponeTime cusPostponeTime = new PostponeTime("On Start time", null, "On Start time");
            result.Add(cusPostponeTime);
            PostponeTime zeroPostponeTime = new PostponeTime("Zero Time", TimeSpan.Zero, "Zero Time");
            result.Add(zeroPostponeTime);
            PostponeTime.SortPostponeTimesList(result);
            return result;
        }
    }

}
