/*
 * Stores one XPO schedule entry that ties a worker to a time span, a department, an optional day
 * attendance record and the regular-hours record for that day. The worker is kept in three linked
 * forms: NomeLavoratore, the many-to-many Lavoratori collection, and an XML resource list saved in
 * the ResourceIds column and exposed as ResourceId. Setting NomeLavoratore rewrites the collection
 * and the XML. Setting ResourceId parses the XML back into the collection and NomeLavoratore. The
 * collection's ListChanged listener rebuilds the XML after any other addition or removal. Changes
 * to StartOn or the worker are pushed into the attendance record of all-day entries, and saving
 * links the entry to the matching OreOrdinarie record or aborts.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraScheduler.Xml;
using JalvoRa.Module.BusinessObjects;
using System;
using System.ComponentModel;
using System.Xml;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions()]
    [ImageName("date_time")]


	//A partire dal 10/03/2012 al dipendente associato viene affibiato anche il Reparto. Ciò serve poi per gli squilibri Orari per reparti.
    [DefaultProperty("Lavoratore")]
    [AppearanceAttribute("Nascondi Tipo assenza", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "AllDay==false", TargetItems = "PresenzaGiorno.TipoPrestazione")]
    public class TabellaOrario : MyFilterAziendaBaseObject, DevExpress.Persistent.Base.General.IEvent, ISchedulerVista3Tipi, IMyRefreshListViewEvent
    {
        private PresenzeGiorno _PresenzaGiorno;
        private OreOrdinarie _OreOrdinarie;

        /// <summary>
        /// Holds the last worker looked up while parsing the resource XML in UpdateEmployees;
        /// nothing else reads it.
        /// </summary>
        private Lavoratore activityUser;
        private Lavoratore _NomeLavoratore;

        private Reparto _LavoroInReparto;

        private bool _AllDay;
        private string _Description;
        private DateTime _StartOn;
        private DateTime _EndOn;
        private int _Label;
        private string _Location;
        private int _Status;
        private string _Subject;
        private int _Type;
        /// <summary>
        /// The resource XML is mapped to the ResourceIds column with no length limit, and
        /// ResourceId reaches it through a PersistentAlias.
        /// </summary>
        [Persistent("ResourceIds"), Size(SizeAttribute.Unlimited)]
        private string _EmployeeIds;
        /// <summary>
        /// Caches the last text built by RitornaOggettoFiglioConLavoratori.
        /// </summary>
        private string _NomiLavoratori;

        public TabellaOrario(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public string Lavoratore
        {

            get
            {

                // During loading or saving the caption is empty, so building it never reads
                // related worker, attendance or department objects in the middle of those phases.
                if (this.IsSaving == false && this.IsLoading == false)
                {
                    return RitornaOggettoFiglioConLavoratori();
                }
                else
                {
                    return "";

                }

            }
        }

        /// <summary>
        /// Restituisce Stringa concatenata da passare all'oggetto PresenzaGiorno del Lavoratore,
        /// Ove se ne presuppone la presenza
        /// </summary>
        /// <returns></returns>
        public string RitornaOggettoFiglioConLavoratori()
        {
            _NomiLavoratori = string.Empty;

            // All-day entries show the attendance type and the worker name. Other entries show the
            // name, the weekly hours and the department, for example "Rossi - 40hCucina".
            // Without a worker an empty string is returned.
            if (NomeLavoratore == null)
                return _NomiLavoratori;
            if (PresenzaGiorno != null && AllDay)
            {
                _NomiLavoratori = String.Format("{0} - {1}", PresenzaGiorno.TipoPrestazione, NomeLavoratore.NomeLavoratore);
                return _NomiLavoratori;
            }
            else
            {
                // Unlike the all-day branch, this text does not return here, so the department
                // name is appended to it without a separator.
                _NomiLavoratori = String.Format("{0}", NomeLavoratore.NomeLavoratore + " - " + NomeLavoratore.OreLavoroSettimanali.ToString() + "h");
            }
            return _NomiLavoratori +  (LavoroInReparto != null ? LavoroInReparto.Nome : "");
        }


        //Per far in modo che PresenzaGiorno Appaiano i Campi allego il codice sotto citato
        [ExpandObjectMembersAttribute(ExpandObjectMembers.InDetailView, "TipoPrestazione")]
        [ExplicitLoading()]
        public PresenzeGiorno PresenzaGiorno
        {
            get { return _PresenzaGiorno; }
            set
            {
                // The value is stored first, so the PresenzaGiorno read below already sees the new
                // record.
                base.SetPropertyValue("PresenzaGiorno", ref _PresenzaGiorno, value);

                if (this.IsSaving == false && this.IsLoading == false)
                {
                    // TipoPrestazione is compared with an enum member elsewhere, so its hash code
                    // is the numeric value when the enum is backed by int, giving each attendance
                    // type its own label colour. Clearing the attendance leaves Label unchanged.
                    if (PresenzaGiorno != null)
                        Label = PresenzaGiorno.TipoPrestazione.GetHashCode();
                }
            }
        }



        [ExplicitLoading()]
        public Lavoratore NomeLavoratore
        {
            get { return _NomeLavoratore; }
            set
            {

                // Keeps Lavoratori to a single worker that mirrors NomeLavoratore. Events are
                // suspended so the list handler does not fire in the middle, and the ids and the
                // "ResourceId" notification are refreshed once at the end. Lavoratori is not
                // touched while loading or saving.
                if (this.IsSaving == false && this.IsLoading == false && _NomeLavoratore != value)
                {
                    Lavoratori.SuspendChangedEvents();
                    if (Lavoratori.Count > 0)
                        Lavoratori.Remove(Lavoratori[0]);
                    // A null value is not added, so clearing the worker leaves the list empty.
                    if (value != null)
                        Lavoratori.Add(value);
                    Lavoratori.ResumeChangedEvents();

                    UpdateEmployeeIds();
                    OnChanged("ResourceId");
                }
                // The old-versus-new check above runs before this store; afterwards
                // UpdateTabellaOrario reads the new worker and copies it into an all-day
                // attendance.
                base.SetPropertyValue("NomeLavoratore", ref _NomeLavoratore, value);
                if (this.IsSaving == false && this.IsLoading == false)
                {
                    UpdateTabellaOrario();
                }
            }
        }

        /// <summary>
        /// Calcola le Ore da Lavorare Prevista
        /// </summary>

        [PersistentAlias("DateDiffMinute(StartOn, EndOn)/ToDouble(60)")]
        public double OreDaLavorare
        {
            get
            {
                // The alias is evaluated by XPO as minutes between start and end divided by 60,
                // for example 08:00 to 12:30 gives 270 / 60 = 4.5 hours.
                return Convert.ToDouble(EvaluateAlias("OreDaLavorare"));
            }
        }

        [Browsable(false)]//Hide the field in the UI.
        [NonPersistent]
        public object AppointmentId
        {
            // The object's Oid serves as the scheduler's appointment key.
            get { return Oid; }
        }

        [ExplicitLoading()]
        [RuleRequiredField("RuleRequiredField for LavoriInReparto", DefaultContexts.Save)]
        public Reparto LavoroInReparto
        {
            get { return _LavoroInReparto; }
            set
            {
                base.SetPropertyValue("LavoroInReparto", ref _LavoroInReparto, value);
            }
        }

        [Browsable(false)]//Hide the field in the UI.
        public int Status
        {
            get { return _Status; }
            set { base.SetPropertyValue<int>("Status", ref _Status, value); }
        }

        [Browsable(false)]//Hide the field in the UI.
        [ModelDefault("AllowEdit", "false")]
        public bool AllDay
        {
            get { return _AllDay; }
            set { base.SetPropertyValue<bool>("AllDay", ref _AllDay, value); }
        }

        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("Caption", "Ora inizio")]
        [RuleRequiredField("StartOn for Orario", DefaultContexts.Save)]
        [ModelDefault("EditMask", "G"), Indexed]
        [ModelDefault("DisplayFormat", "{0:f}")]
        public DateTime StartOn
        {
            get { return _StartOn; }
            set
            {
                base.SetPropertyValue("StartOn", ref _StartOn, value);

                if (this.IsSaving == false && this.IsLoading == false)
                {
                    // An end before the start, including an unset end equal to DateTime.MinValue,
                    // is moved to one hour after the start, for example start 09:00 with end 08:00
                    // gives end 10:00. An end equal to the start is kept.
                    if (StartOn > DateTime.MinValue && EndOn < StartOn)
                        EndOn = StartOn.AddHours(1);
                    // This is skipped while loading or saving, so stored values are not altered
                    // when read back.
                    UpdateTabellaOrario();
                }
            }
        }
        [DevExpress.Xpo.Association("OreOrdinarieTabellaOrario", typeof(OreOrdinarie))]
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "false")]

        public OreOrdinarie OreOrdinarie
        {
            get { return _OreOrdinarie; }
            set
            {
                base.SetPropertyValue<OreOrdinarie>("OreOrdinarie", ref _OreOrdinarie, value);
            }
        }

        /// <summary>
        /// Before each save the entry is bound to the OreOrdinarie record whose DataPrestazione
        /// equals the start date and whose worker has the same Oid.
        /// </summary>
        protected override void OnSaving()
        {
            OreOrdinarie OreOrdinarieOld = null;

            if (StartOn.Date > DateTime.MinValue && NomeLavoratore != null)
            {
                OreOrdinarieOld = Session.FindObject<OreOrdinarie>(CriteriaOperator.Parse("[DataPrestazione] = ? " +
                    "AND ([Lavoratore.Oid] = ?)", StartOn.Date, NomeLavoratore.Oid));
            }

            // With a start date set, a missing record aborts the save with a message to the user.
            // This also happens when no worker is set, because the lookup is then skipped and the
            // result stays null.
            if (OreOrdinarieOld == null && StartOn.Date > DateTime.MinValue)
            {
                throw new UserFriendlyException(String.Format("Si è verificato un problema nella progenerazione automatica dei dati.{0}",
                                                   "Verificare il valore previsto dal monte ore lavorativo" +
                                                   "Consultare il manuale. Se il problema persiste contattare l'amministratore."));
            }

            // Entries whose start is still DateTime.MinValue skip the lookup and keep whatever
            // OreOrdinarie they had. Otherwise the found record replaces any earlier link.
            if (StartOn.Date > DateTime.MinValue)
            {
                OreOrdinarie = OreOrdinarieOld;
            }

            base.OnSaving();
        }

        protected override void OnDeleting()
        {
            // An attendance of any type other than Lavoro is detached and deleted together with
            // the entry. A Lavoro attendance is left in place.
            if (PresenzaGiorno != null && PresenzaGiorno.TipoPrestazione != TipoPrestazionePresenze.Lavoro)
            {
                PresenzaGiorno.TabellaOrario = null;
                Session.Delete(PresenzaGiorno);
            }
            
                // Clearing the association removes this entry from the OreOrdinarie record's side
                // before deletion.
                this.OreOrdinarie = null;
            
            base.OnDeleting();
        }

            [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("Caption", "Ora fine")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("DisplayFormat", "{0:f}"), Indexed]
        public DateTime EndOn
        {
            get { return _EndOn; }
            set
            {
                base.SetPropertyValue<DateTime>("EndOn", ref _EndOn, value);
            }
        }
        [Size(250)]
        public string Subject
        {
            get { return _Subject; }
            set
            {
                base.SetPropertyValue<string>("Subject", ref _Subject, value);
            }
        }


        [Browsable(false)]//Hide the field in the UI.
        public string Location
        {
            get { return _Location; }
            set
            {
                base.SetPropertyValue<string>("Location", ref _Location, value);
            }
        }

        //Colore associazione
        public int Label
        {
            get { return _Label; }
            set
            {
                base.SetPropertyValue<int>("Label", ref _Label, value);
            }
        }


        [Browsable(false)]//Hide the field in the UI.
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return this._Description; }
            set
            {
                base.SetPropertyValue<string>("Description", ref this._Description, value);
            }
        }

        [Browsable(false)]//Hide the field in the UI.
        public int Type
        {
            get { return _Type; }
            set { base.SetPropertyValue<int>("Type", ref _Type, value); }
        }

        [Browsable(false)]//Hide the field in the UI.
        [RuleRequiredField("", DefaultContexts.Save)]
        [Association("Activity1-Employees", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Lavoratore> Lavoratori
        {
            get
            {
                return GetCollection<Lavoratore>("Lavoratori");
            }
        }

        [PersistentAlias("_EmployeeIds")]
        [Browsable(false)]
        public string ResourceId
        {
            get
            {
                // The XML is built lazily from the collection the first time it is read while
                // still null.
                if (_EmployeeIds == null)
                    UpdateEmployeeIds();
                return _EmployeeIds;
            }
            set
            {
                // Null and unchanged values are ignored, so a null from the scheduler never
                // empties the worker list.
                if (_EmployeeIds != value && value != null)
                {
                    _EmployeeIds = value;
                    UpdateEmployees();
                }
            }

        }

        /// <summary>
        /// XPO calls this once when each collection is first created, so the listener is attached a
        /// single time for Lavoratori.
        /// </summary>
        protected override DevExpress.Xpo.XPCollection<T> CreateCollection<T>(DevExpress.Xpo.Metadata.XPMemberInfo property)
        {
            //Create a XPCollection for the specified property
            DevExpress.Xpo.XPCollection<T> collection = base.CreateCollection<T>(property);

            //For the collection of the "Lavoratori" property a listener will be created
            if (property.Name == "Lavoratori")
                collection.ListChanged += Employees_ListChanged;

            return collection;
        }

        /// <summary>
        /// Builds the scheduler resource XML, for example "&lt;ApptResourceList&gt;&lt;ApptResource
        /// Type=\"System.Guid\" Id=\"...\"/&gt;&lt;/ApptResourceList&gt;" for one worker. With no
        /// workers it is just "&lt;ApptResourceList&gt;&lt;/ApptResourceList&gt;".
        /// </summary>
        public void UpdateEmployeeIds()
        {
            _EmployeeIds = "<ApptResourceList>";
            foreach (Lavoratore employee in Lavoratori)
            {
                // Each worker adds one ApptResource element whose Type is the runtime type name of
                // its Id and whose Id is that value's string form.
                _EmployeeIds += string.Format("<ApptResource Type=\"{0}\" Id=\"{1}\"/>", employee.Id.GetType().FullName, employee.Id);
            }
            _EmployeeIds += "</ApptResourceList>";
        }

        /// <summary>
        /// Rebuilds Lavoratori from the XML in _EmployeeIds. Change events are suspended so
        /// Employees_ListChanged does not regenerate _EmployeeIds from a half-built list while it
        /// is being read.
        /// </summary>
        private void UpdateEmployees()
        {
            Lavoratori.SuspendChangedEvents();
            try
            {
                while (Lavoratori.Count > 0)
                    Lavoratori.Remove(Lavoratori[0]);

                if (!string.IsNullOrEmpty(_EmployeeIds))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, loading the XML does not fetch any external resource it
                    // references.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(_EmployeeIds);
                    foreach (XmlNode resourceIdNode in xmlDoc.DocumentElement.ChildNodes)
                    {
                        // The scheduler's XML loader turns each child element into an id object.
                        // Its string form is converted to a Guid to look up the worker, and ids
                        // with no matching worker are skipped.
                        object resourceId = new AppointmentResourceIdXmlLoader(resourceIdNode).ObjectFromXml();
                        activityUser = ((Session)Session).GetObjectByKey<Lavoratore>(new Guid(resourceId.ToString()));
                        if (activityUser == null)
                            continue;

                        Lavoratori.Add(activityUser);

                        if (NomeLavoratore == activityUser)
                            continue;

                        // Outside loading and saving, the NomeLavoratore setter again replaces the
                        // first list item with this worker and regenerates _EmployeeIds from the
                        // list.
                        NomeLavoratore = activityUser;
                    }
                }
            }
            finally
            {
                // The finally block resumes events even when the XML or the Guid conversion
                // throws.
                Lavoratori.ResumeChangedEvents();
            }
        }

        /// <summary>
        /// Acts only on all-day entries that have an attendance. It copies the worker and the start
        /// date (time dropped) into the attendance where they differ, then calls Save on it.
        /// </summary>
        public void UpdateTabellaOrario()
        {
            PresenzeGiorno presenza = PresenzaGiorno;
            if (AllDay && presenza != null)
            {
                if (presenza.Lavoratore != NomeLavoratore)
                    presenza.Lavoratore = NomeLavoratore;
                if (presenza.DataPrestazione != StartOn.Date)
                    presenza.DataPrestazione = StartOn.Date;
                presenza.Save();
            }
        }

        private void Employees_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions and removals change the resource set, so other change types leave the
            // XML as it is.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                UpdateEmployeeIds();
                OnChanged("ResourceId");
            }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // For an object already in the database, a collection that was loaded early is read
            // again, so the worker list matches the stored association.
            if (Lavoratori.IsLoaded && !Session.IsNewObject(this))
                Lavoratori.Reload();
        }
    }
}
