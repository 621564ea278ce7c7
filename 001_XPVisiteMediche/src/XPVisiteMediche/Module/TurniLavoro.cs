/*
 * Stores a work shift that the scheduler can show as an appointment, with start and end times, a
 * department, a shift type and an assigned resource. The resource is kept in two linked forms: the
 * many-to-many collection TurniLavoroRisorse2 and an XML string saved in the ResourceIds column
 * and exposed as ResourceId. Setting Nome edits the collection and rebuilds the XML. Assigning
 * ResourceId parses the XML back into the collection and Nome through UpdateEmployees. Add and
 * delete events on the collection rebuild the XML through a handler that CreateCollection attaches
 * when XPO creates the collection.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Model;
using DevExpress.Utils.Serializing;
using System.Xml;
using DevExpress.XtraScheduler.Xml;
using DevExpress.Persistent.BaseImpl;
using SELLETORSimpleFramework.Module.Business;
using XPComunicationDispatcher.Module.BusinessObjects;
using DevExpress.ExpressApp.Xpo;
using XPVisiteMediche.Module.Controllers;
using DevExpress.ExpressApp.Scheduler;
using XPVisiteMediche.Module.Web;
using WellafenSimpleMVC.Module.Controllers;
using XPComunicationDispatcher.Developer.Forms;
using DevExpress.Xpo.DB;
namespace XPVisiteMediche.Module
{
    // Appointment
    [ImageName("tipoorario")]
    [DefaultClassOptions]
    public class TurniLavoro : MyFilterAziendaBaseObject, IEvent, ISchedulerVista3Tipi
    {
        
        private TipiTurnoLavoro _TipoTurno;
        private TurniLavoroRisorse _Nome;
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
        /// Holds the ApptResourceList XML; null means it has not been built yet, and ResourceId
        /// builds it on first read.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [Persistent("ResourceIds")]
        private string _EmployeeIds;
        public TurniLavoro(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [RuleRequiredField("RuleRequiredField for nome1", DefaultContexts.Save)]
        public TurniLavoroRisorse Nome
        {
            get { return _Nome; }
            set
            {
                // Skipped while loading or saving, so a stored value is read into the field
                // without touching the collection or the XML.
                if (!IsLoading && !IsSaving)
                {
                    // Suspending events stops the remove and add below from each raising
                    // ListChanged; the XML is rebuilt once by the explicit UpdateEmployeeIds call
                    // that follows.
                    TurniLavoroRisorse2.SuspendChangedEvents();
                    if (TurniLavoroRisorse2.Count > 0)
                    {
                        // Only the first item is removed, so the collection is handled as holding
                        // at most one resource.
                        TurniLavoroRisorse2.Remove(TurniLavoroRisorse2[0]);
                    }
                    if (value != null)
                        TurniLavoroRisorse2.Add(value);
                    TurniLavoroRisorse2.ResumeChangedEvents();
                    UpdateEmployeeIds();
                    OnChanged(nameof(ResourceId));
                    // The department is taken from the new resource only when none is set yet; an
                    // existing department is kept, and the cast needs value.Reparto to be a
                    // Reparto.
                    if (LavoroInReparto == null && value != null)
                    {
                        LavoroInReparto = (Reparto)value.Reparto;
                    }
                }
                // Runs in every case, including loading, so the field is always stored.
                SetPropertyValue(nameof(Nome), ref _Nome, value);
            }
        }

      

        public string MyDefaultProperty
        {
            get { return RitornaOggettoFiglioConRisorse(); }
        }

        /// <summary>
        /// For example, a resource captioned "A" with department "B" gives "Risorsa: A -
        /// Operazione: B"; with no department the text after "Operazione: " is empty, and with no
        /// Nome the result is an empty string.
        /// </summary>
        public string RitornaOggettoFiglioConRisorse()
        {
            if (Nome!=null)
                return String.Format("Risorsa: {0} - Operazione: {1}",Nome.Caption, LavoroInReparto != null ? LavoroInReparto.Nome : "");
            return "";
        }

        /// <summary>
        /// Exposes Oid as the appointment key.
        /// </summary>
        [Browsable(false), NonPersistent]
        public object AppointmentId { get { return Oid; } }


        [RuleRequiredField("RuleRequiredField for LavoriInReparto1", DefaultContexts.Save)]
        public Reparto  LavoroInReparto
        {
            get { return _LavoroInReparto; }
            set { SetPropertyValue(nameof(LavoroInReparto), ref _LavoroInReparto, value); }
        }
        
        [Browsable(false)]
        public int Status { get => _Status; set => SetPropertyValue(nameof(Status), ref _Status, value); }
        public bool AllDay { get => _AllDay; set => SetPropertyValue(nameof(AllDay), ref _AllDay, value); }
       
   
        /// <summary>
        /// On save, the validation requires StartOn to lie between MyCreateDate() and 28 days after
        /// it, evaluated as an expression.
        /// </summary>
        [RuleRequiredField("StartOn for Orario1", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [Indexed]
        [RuleRange("", DefaultContexts.Save, "MyCreateDate()", "AddDays(MyCreateDate(),28)", ParametersMode.Expression, CustomMessageTemplate = "La data deve essere nell' intervallo 1/1/2018 - 28/1/2018")]
        public DateTime StartOn
        {
            get { return _StartOn; }
            set
            {
                SetPropertyValue(nameof(StartOn), ref _StartOn, value);
                // EndOn is adjusted only on edits with a real date, not while loading, saving or
                // when the value is DateTime.MinValue.
                if (!IsLoading && !IsSaving && value != DateTime.MinValue)
                {
                    // If the new start is after the end, the end becomes start plus one hour: a
                    // start of 9:00 with an end of 8:00 gives an end of 10:00.
                    if (EndOn < _StartOn)
                    {
                        
                        EndOn = StartOn.AddHours(1d);
                    }
                }
            }
        }
       
        /// <summary>
        /// Has the same save-time range as StartOn; setting EndOn directly does not check it
        /// against StartOn.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [Indexed]
        [RuleRange("", DefaultContexts.Save, "MyCreateDate()", "AddDays(MyCreateDate(),28)", ParametersMode.Expression, CustomMessageTemplate = "La data deve essere nell' intervallo 1/1/2018 - 28/1/2018")]
        public DateTime EndOn { get => _EndOn; set => SetPropertyValue(nameof(EndOn), ref _EndOn, value); }

      

        /// <summary>
        /// Not stored in the database; it holds only an in-memory value.
        /// </summary>
        [Browsable(false)]
        [NonPersistent]
        public string Subject { get => _Subject; set => SetPropertyValue(nameof(Subject), ref _Subject, value); }


        [Browsable(false)]
        public string Location
        {
            get { return _Location; }
            set { SetPropertyValue(nameof(Location), ref _Location, value); }
        }
        public int Label
        {
            get { return _Label; }
            set { SetPropertyValue(nameof(Label), ref _Label, value); }
        }
     
        [Browsable(false)]
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

     
        [Browsable(false)]
        public int Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }

   


        #region Many-To-many Appointment and Employe2
        #region Nuovo campo tabella intermedia

        /// <summary>
        /// Many-to-many link whose intermediate table is named after the association, hidden from
        /// the UI.
        /// </summary>
        [Association("Activity3-Risorse", UseAssociationNameAsIntermediateTableName = true), Browsable(false)]
        public XPCollection<TurniLavoroRisorse> TurniLavoroRisorse2
        {
            get
            {
                return GetCollection<TurniLavoroRisorse>(nameof(TurniLavoroRisorse2));
            }
        }


        #endregion
        /// <summary>
        /// PersistentAlias maps this property onto _EmployeeIds, so criteria on ResourceId use the
        /// ResourceIds column.
        /// </summary>
        [PersistentAlias(nameof(_EmployeeIds)), Browsable(false)]
        public string ResourceId
        {
            get
            {
                if (_EmployeeIds == null)
                    UpdateEmployeeIds();
                return _EmployeeIds;
            }
            set
            {
                // A null or unchanged value is ignored, so null cannot clear the resources; any
                // other value is stored and then parsed into the collection.
                if (_EmployeeIds != value)
                {
                    if (value != null)
                    {
                        _EmployeeIds = value;
                        UpdateEmployees();
                    }
                }
            }
        }
        #endregion

        [Association("TurniLavoroTipiTurni")]
        public TipiTurnoLavoro TipoTurno
        {
            get
            {

                return _TipoTurno;
            }
            set { SetPropertyValue(nameof(TipoTurno), ref _TipoTurno, value); }
        }

       


        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> collection = base.CreateCollection<T>(property);
            // Attaches the handler only to the resource collection, once, when XPO creates it.
            if (property.Name == nameof(TurniLavoroRisorse2))
                collection.ListChanged += Employees_ListChanged;
            return collection;
        }

        /// <summary>
        /// Builds the scheduler's resource XML from the current collection. For one resource whose
        /// Id is a Guid g, the result is
        /// "&lt;ApptResourceList&gt;&lt;ApptResource Type=\"System.Guid\" Id=\"g\"/&gt;&lt;/ApptResourceList&gt;".
        /// An empty collection gives "&lt;ApptResourceList&gt;&lt;/ApptResourceList&gt;". Nothing is rebuilt while loading or saving, so the
        /// persisted value is left as read.
        /// </summary>
        public void UpdateEmployeeIds()
        {
            if (IsLoading || IsSaving)
            {
                return;
            }
            _EmployeeIds = string.Empty;
            foreach (TurniLavoroRisorse obj in TurniLavoroRisorse2)
            {
                _EmployeeIds += string.Format("<ApptResource Type=\"{0}\" Id=\"{1}\"/>", obj.Id.GetType().FullName, obj.Id);
            }
            _EmployeeIds = string.Format("<ApptResourceList>{0}</ApptResourceList>", _EmployeeIds);
        }
        private void UpdateEmployees()
        {
            // Events stay suspended while the collection is cleared. Otherwise each removal would
            // rebuild _EmployeeIds from the emptied collection before the string is parsed. The
            // finally block resumes events even if the parsing throws.
            TurniLavoroRisorse2.SuspendChangedEvents();
            try
            {
                while (TurniLavoroRisorse2.Count > 0)
                {
                    TurniLavoroRisorse2.Remove(TurniLavoroRisorse2[0]);
                }

                if (!string.IsNullOrEmpty(_EmployeeIds))
                {
                    XmlDocument doc = new XmlDocument();
                    // Keeps LoadXml from resolving external references.
                    doc.XmlResolver = null;
                    doc.LoadXml(_EmployeeIds);
                    TurniLavoroRisorse related;
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        var strKey = new AppointmentResourceIdXmlLoader(node).ObjectFromXml();
                        // Each Id must parse as a Guid, or this throws FormatException; keys with
                        // no matching object return null and are skipped.
                        related = Session.GetObjectByKey<TurniLavoroRisorse>(new Guid(strKey.ToString()));
                        if (related != null)
                        {
                            TurniLavoroRisorse2.Add(related);

                            // Writes the field directly rather than through the Nome setter, so
                            // the collection is not changed again; with several resources, Nome
                            // ends up as the last one found.
                            SetPropertyValue(nameof(Nome), ref _Nome, related);
                            // Fills the department from the resource only outside loading and
                            // saving, and only when none is set.
                            if (!IsLoading && !IsSaving && LavoroInReparto == null)
                                LavoroInReparto = (Reparto)related.Reparto;
                        }
                    }
                }
            }
            finally
            {
                TurniLavoroRisorse2.ResumeChangedEvents();
            }
        }

        /// <summary>
        /// Both additions and deletions rebuild the XML and raise a change notice for ResourceId;
        /// other change types, such as a reset, are ignored.
        /// </summary>
        private void Employees_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                UpdateEmployeeIds();
                OnChanged(nameof(ResourceId));
            }
            else if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                UpdateEmployeeIds();
                OnChanged(nameof(ResourceId));
            }
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

     
    }
}
