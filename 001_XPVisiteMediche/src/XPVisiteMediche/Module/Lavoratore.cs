/*
 * Stores a worker as an XPO business object that also acts as a login user with roles and as a
 * scheduler resource. Besides personal, contract, weekly-hours and clothing data, it links the
 * worker's courses, medical visits, career entries, documents and appointments. Three derived
 * values (medical-visit expiry, certificate expiry and contract end) are cached in persistent
 * fields. A getter fills its field on first read with change events off, and the matching public
 * Update method recomputes it, raising a change event only when passed true. Private RuleProperty
 * flags drive appearance rules that colour the two expiry dates red when past and yellow when
 * near. The message methods build Italian text from the worker's mandatory course types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Base.Security;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp;
using System.Data;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;
using System.Collections;

using MailBee.Mime;
using MailBee.Security;
using System.Data.SqlTypes;


using DevExpress.Xpo.Helpers;
using System.Reflection;
using MailBee.SmtpMail;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// The two Nested appearance rules and the EmployeeRole rule force the Delete action visible in
    /// the named list views; 'True' = 'True' makes their criteria always hold. The uniqueness rule
    /// rejects a save when another worker has the same NomeLavoratore.
    /// </summary>
    [Appearance("NestedLavoratore2", AppearanceItemType = "Action", Context = "TipoCorso_CorsoObbligatorioPerLavoratore_ListView", TargetItems = "Delete", Visibility = ViewItemVisibility.Show, Criteria = "'True' = 'True'")]
    [Appearance("NestedLavoratore", AppearanceItemType = "Action", Context = "AulaCorsi_GestioneLavoratoriPartecipanti_ListView", TargetItems = "Delete", Visibility = ViewItemVisibility.Show, Criteria = "'True' = 'True'")]
    [DefaultProperty("NomeLavoratore")]
    [ModelDefault("Caption", "Lavoratori")]
    [DefaultClassOptions]
    [Appearance("DeleteHiddenEmployeeRole1", AppearanceItemType = "Action", TargetItems = "Delete", Visibility = ViewItemVisibility.Show, Context = "EmployeeRole_Employees_ListView")]
    [RuleCombinationOfPropertiesIsUnique("NomeLavoratore", DefaultContexts.Save, "NomeLavoratore")]

public class Lavoratore : MyFilterAziendaBaseObject, IResource, ISecurityUser, IAuthenticationStandardUser, ISecurityUserWithRoles, IPermissionPolicyUser, IFilteringCriterion,  IFilterReparti, IMyRefreshListViewEvent, INotAllowDeleteOnNonAggregateCollections {
   
        bool _AltraFiliale;
        string _LuogoDiNascita;
        string _Subcodic;

       LivelloSecretazione _LivelloSecretazione;
        bool _AncoraInForza;
        string _Taglia;
        string _NumeroScarpe;
        DateTime _DataLicenziamento;
        DateTime _DataAssunzione;
        DateTime _DataDiNascita;
        string _NomeLavoratore;
        FrequenzaVisita _FrequenzaVisita;
        string note;
        Reparto _Reparto;
        /// <summary>
        /// Set in AfterConstruction from the globally selected company and exposed through Company,
        /// the worker side of the Azienda-Employees association.
        /// </summary>
        Aziende company;
        /// <summary>
        /// Hours worked on each weekday, summed by OreLavoroSettimanali.
        /// </summary>
        double _Domenica, _Sabato, _Venerdi, _Giovedi, _Mercoledi, _Martedi, _Lunedi;
        /// <summary>
        /// Holds the colour as an ARGB integer in the Color column, because the Color property
        /// itself is not persistent.
        /// </summary>
        [Persistent("Color")]
	int _Color;
        private string _Caption;
        public Lavoratore(Session session) : base(session) { }
        
        /// <summary>
        /// Runs only for newly created workers. They start as still employed, white, assigned to
        /// the current company when one is selected, and given the role named "Employee" when that
        /// role exists.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            AncoraInForza = true;
            _Color = Color.White.ToArgb();

            // An empty Guid means no company is selected, so company stays null.
            if (MyGlobalValues.CodiceAzienda.Value != System.Guid.Empty)
            {
                company = Session.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
            }

            EmployeeRole localEmployeeRole = Session.FindObject<EmployeeRole>(new BinaryOperator("Name", "Employee"));
            if (localEmployeeRole != null)
                EmployeeRoles.Add(localEmployeeRole);
        }


        /// <summary>
        /// True when the cached visit expiry is today or earlier but after the sentinel. Rule
        /// MyRule1 on ScadenzaVisitaMedica reads it to paint the date red.
        /// </summary>
        private bool RuleProperty
        {
            get
            {

                if (fScadenzaVisitaMedica2 == null) return false; else
                   
                    return (Convert.ToDateTime(fScadenzaVisitaMedica2) <= DateTime.Today && Convert.ToDateTime(fScadenzaVisitaMedica2) > dataNonImpostata);
            }

        }
        /// <summary>
        /// True when the visit expiry falls after today and before today plus 35 days; MyRule3
        /// paints it yellow. Example: an expiry 34 days ahead is yellow, while one 35 days ahead is
        /// not.
        /// </summary>
        private bool RuleProperty3
        {
            get
            {
                if (fScadenzaVisitaMedica2 == null)
                { return false; } else
                {
                    DateTime data = DateTime.Today.AddDays(35);
                   
                    return (Convert.ToDateTime(fScadenzaVisitaMedica2) < data && Convert.ToDateTime(fScadenzaVisitaMedica2) > DateTime.Today && Convert.ToDateTime(fScadenzaVisitaMedica2) > dataNonImpostata);
                }
            }

        }
        /// <summary>
        /// True when the certificate expiry is after today and no later than today plus 30 days;
        /// MyRule2 paints ScadenzaAttestato yellow. Example: 30 days ahead is yellow, 31 days ahead
        /// is not.
        /// </summary>
        private bool RuleProperty2
        {
            get
            {
                if (fScadenzaAttestato2 == null) return false; else
                {
                    DateTime data = DateTime.Today.AddDays(30);
                    if (fScadenzaAttestato2 != null && Convert.ToDateTime(fScadenzaAttestato2) > DateTime.Today && Convert.ToDateTime(fScadenzaAttestato2) > dataNonImpostata)
                        return (data >= Convert.ToDateTime(fScadenzaAttestato2));
                    else
                        return false;
                }
            }
        }
        /// <summary>
        /// True when the certificate expiry is today or earlier but after the sentinel; MyRule4
        /// paints it red.
        /// </summary>
        private bool RuleProperty4
        {
            get
            {
                if (fScadenzaAttestato2 == null) return false;
                else
                {
                    return (Convert.ToDateTime(fScadenzaAttestato2) <= DateTime.Today && Convert.ToDateTime(fScadenzaAttestato2) > dataNonImpostata);
                }
            }
        }
        /// <summary>
        /// Built once and then cached in _ToDoCourses. It holds the worker's mandatory course types
        /// for which no Corso of that type exists for this worker, and it is not rebuilt later when
        /// courses are added.
        /// </summary>
        [Browsable(false)]
        [ModelDefault("Caption", "Corsi da fare")]
        public XPCollection<TipoCorso> ToDoCourses
        {
            get
            {
                if (_ToDoCourses == null)
                {
                    _ToDoCourses = new XPCollection<TipoCorso>(Session);
                    // With loading off, the collection holds only the types added below and never
                    // loads every TipoCorso from the database.
                    _ToDoCourses.LoadingEnabled = false;
                    foreach (TipoCorso c in CorsiObbligatoriDeiLavoratori)
                    {
                        _ToDoCoursesTMP = new XPCollection<Corso>(Session, CriteriaOperator.Parse("Lavoratore= ? and TipoCorso=?", this, c));
                        if (_ToDoCoursesTMP.Count == 0)
                        {
                            _ToDoCourses.Add(c);
                        }
                    }
                }
                return _ToDoCourses;
            }
        }
        [RuleRequiredField("RuleRequiredField for Lavoratore", DefaultContexts.Save)]
        public string NomeLavoratore
        {
            get { return _NomeLavoratore; }
            set { SetPropertyValue("NomeLavoratore", ref _NomeLavoratore, value); }
        }
        [Size(5)]
        public string Subcodic
        {
            get { return _Subcodic; }
            set { SetPropertyValue("Subcodic", ref _Subcodic, value); }
        }
        public bool AltraFiliale
        {
            get { return _AltraFiliale; }
            set { SetPropertyValue("AltraFiliale", ref _AltraFiliale, value); }
        }
        [Association, Browsable(false)]
        public IList<AulaCorsiLavoratori> AulaCorsiLavoratori
        {
            get { return GetList<AulaCorsiLavoratori>("AulaCorsiLavoratori"); }
        }

        /// <summary>
        /// Read-only view of the classroom sessions reached through the AulaCorsiLavoratori link
        /// objects.
        /// </summary>
        [ManyToManyAlias("AulaCorsiLavoratori", "AulaCorsi"),Browsable(false)]
        public IList<AulaCorsi> AulaCorsi
        {
            get{ return GetList<AulaCorsi> ("AulaCorsi"); }

        }
        [Association]
        public IList<MessaggiLavoratori> MessaggiLavoratori
        {
            get { return GetList<MessaggiLavoratori>("MessaggiLavoratori"); }
        }


        /// <summary>
        /// Read-only view of the messages reached through the MessaggiLavoratori link objects.
        /// </summary>
        [ManyToManyAlias("MessaggiLavoratori", "Messaggio"), Browsable(false)]
        public IList<Messaggi> Messaggio
        {
            get { return GetList<Messaggi>("Messaggio"); }

        }


        [Association("SoggettiIncaricati")]
        public XPCollection<PuntiCriticiDettaglioAzienda> PuntiCriticiDettaglioAzienda
        {
            get
            {
                return GetCollection<PuntiCriticiDettaglioAzienda>("PuntiCriticiDettaglioAzienda");
            }
        }
        /// <summary>
        /// These three many-to-many associations each store their links in an intermediate table
        /// named after the association.
        /// </summary>
        [Association("Activity-Employees", UseAssociationNameAsIntermediateTableName = true), Browsable(false)]
        public XPCollection<Appuntamenti> Appuntamenti
        {
            get { return GetCollection<Appuntamenti>("Appuntamenti"); }
        }
        [Association("Activity1-Employees", UseAssociationNameAsIntermediateTableName = true), Browsable(false)]
        public XPCollection<TabellaOrario> TabellaOrario
        {
            get { return GetCollection<TabellaOrario>("TabellaOrario"); }
        }
        [Association("Activity2-Employees", UseAssociationNameAsIntermediateTableName = true), Browsable(false)]
        public XPCollection<PresenzeGiorno> PresenzeGiorno
        {
            get { return GetCollection<PresenzeGiorno>("PresenzeGiorno"); }
        }


        /// <summary>
        /// Resolves to the career entry whose DataModifica equals the latest DataModifica among
        /// this worker's career entries.
        /// </summary>
        [PersistentAlias("Carriera[DataModifica= ^.Carriera[].Max(DataModifica)].Single()")]
        [VisibleInDetailView(false)]
       public  Carriera Inquadramento { get { return (Carriera)(EvaluateAlias("Inquadramento")); } }

        [PersistentAlias("fScadenzaVisitaMedica2"), Appearance("MyRule1", BackColor = "Red", FontColor = "Black", Criteria = "RuleProperty = 'True'")]
        [Appearance("MyRule3", BackColor = "Yellow", FontColor = "Black", Criteria = "RuleProperty3 = 'True'")]
        [ModelDefault("EditMaskType", "DateTime"), ModelDefault("DisplayFormat", "d"), ModelDefault("EditMask", "d")]
        
        public DateTime? ScadenzaVisitaMedica {
           // A null field means the expiry has never been computed. It is computed here unless the
           // object is loading or saving, with events off because this is a getter.
           get { if ((!this.IsLoading && !this.IsSaving) && !fScadenzaVisitaMedica2.HasValue) { this.UpdateVisitaMedicaScadenzaVisita(false); }
                // The sentinel, or anything below it, means no expiry is known, so the property
                // shows an empty value.
                if (fScadenzaVisitaMedica2 > dataNonImpostata)
                    return Convert.ToDateTime(fScadenzaVisitaMedica2);
                else
                    return null;
            }
        }
        
        [PersistentAlias("mostraPrescrizioni")]
        public string MostraPrescrizioni
        {
            get 
            {

                // The field is computed lazily like the expiry dates. Once computed it holds a
                // string, possibly empty, so later reads do not recompute it.
                if (mostraPrescrizioni == null && !IsLoading && !IsSaving)
                { UpdateMostraPrescrizioni(false); } 

                if (mostraPrescrizioni != null)
                { return mostraPrescrizioni; }
                else
                { return null; }
            }
        }

        /// <summary>
        /// Unlimited size because the text joins the descriptions of every prescription on the
        /// chosen visit.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [Persistent("mostraPrescrizioni")]
        string mostraPrescrizioni;
       

        [Browsable(false)]
        [Association("Lavoratori-NonConformita", typeof(GestioneNonConformita))]
        public XPCollection ControlloNonConformita
        {
            get { return GetCollection("ControlloNonConformita"); }
        }


        [Association("Lavoratore_NumeriTelefonici", typeof(NumeriTelefonici))]
        public XPCollection<NumeriTelefonici> NumeriTelefonici
        {
            get
            {
                return GetCollection<NumeriTelefonici>("NumeriTelefonici");
            }
        }
       
        
        /// <summary>
        /// Certificate expiry across all mandatory course types, cached in fScadenzaAttestato2 and
        /// computed on first read like ScadenzaVisitaMedica.
        /// </summary>
        [PersistentAlias("fScadenzaAttestato2"), Appearance("MyRule2", BackColor = "Yellow", FontColor = "Black", Criteria = "RuleProperty2 = 'True'"),ModelDefault("EditMask", "{0:d}"),ModelDefault("DisplayFormat", "d")]
        [Appearance("MyRule4", BackColor = "Red", FontColor = "Black", Criteria = "RuleProperty4 = 'True'")]
        public DateTime? ScadenzaAttestato
        {
            get { if ((!this.IsLoading && !this.IsSaving) && !fScadenzaAttestato2.HasValue) { this.UpdateCorsoScadenzaAttestato(false); }
                if (fScadenzaAttestato2 > dataNonImpostata)
                    return Convert.ToDateTime(fScadenzaAttestato2);
                else
                    return null;
               }
        }
        /// <summary>
        /// Sentinel meaning no date. Computations store it when they find nothing, so a computed
        /// but empty field is no longer null and is not recomputed on read. Every getter and rule
        /// treats values at or below it as unset.
        /// </summary>
        DateTime dataNonImpostata=new DateTime(1900,1,2, 0, 0, 0);
        XPCollection<TipoCorso> _ToDoCourses;
        /// <summary>
        /// Scratch collections overwritten by the course queries below; they carry no state between
        /// calls.
        /// </summary>
        XPCollection<Corso> _ToDoCoursesTMP;
        XPCollection<Corso> _ToDoCoursesTMP1;

        [PersistentAlias("fScadenzaContratto")]
        public string ScadenzaContrattoLavoro {

            // Shows the latest fixed-term end date, or "Indeterminato" when there is none.
            get { DateTime? temp;
                if ((!this.IsLoading && !this.IsSaving) && !fScadenzaContratto.HasValue)
                { this.UpdateScadenzaContratto(false); }
                temp = fScadenzaContratto;
                // Substring keeps the first ten characters of the current culture's date-time
                // text, which is the date part when the culture writes dates with ten characters.
                if (temp > dataNonImpostata)                
                    return Convert.ToString(fScadenzaContratto).Substring(0, 10);
                else
                    return "Indeterminato";
                    

            }
        }

        [Persistent("fScadenzaContratto")]
        DateTime? fScadenzaContratto;
        [Persistent]
        DateTime? fScadenzaVisitaMedica2;
        [Persistent]
        DateTime? fScadenzaAttestato2;



       

        public FrequenzaVisita FrequenzaVisita
        {
            get { return _FrequenzaVisita; }
            set { SetPropertyValue<FrequenzaVisita>("FrequenzaVisita", ref _FrequenzaVisita, value); }
        }

        public DateTime DataDiNascita
        {
            get { return _DataDiNascita; }
            set { SetPropertyValue("DataDiNascita", ref _DataDiNascita, value); }
        }
        [Size(70)]
        public string LuogoDiNascita
        {
            get { return _LuogoDiNascita; }
            set { SetPropertyValue<string>("LuogoDiNascita", ref _LuogoDiNascita, value); }
        }
        public DateTime DataAssunzione
        {
            get { return _DataAssunzione; }
            set { SetPropertyValue("DataAssunzione", ref _DataAssunzione, value); }
        }
        public DateTime DataLicenziamento
        {
            get { return _DataLicenziamento; }
            set { SetPropertyValue("DataLicenziamento", ref _DataLicenziamento, value); }
        }
        public string NumeroScarpe
        {
            get { return _NumeroScarpe; }
            set { SetPropertyValue<string>("NumeroScarpe", ref _NumeroScarpe, value); }
        }
        public string Taglia
        {
            get { return _Taglia; }
            set { SetPropertyValue<string>("Taglia", ref _Taglia, value); }
        }
        public Reparto Reparto
        {
            get { return _Reparto; }
            set { SetPropertyValue<Reparto>("Reparto", ref _Reparto, value); }
        }
        public bool AncoraInForza
        {
            get { return _AncoraInForza; }
            set { SetPropertyValue<bool>("AncoraInForza", ref _AncoraInForza, value); }
            
        } 
	
        /// <summary>
        /// Converts to and from the persistent ARGB integer. The setter writes only when the ARGB
        /// value actually differs, so assigning an equal colour raises no change.
        /// </summary>
        [NonPersistent]
        public Color Color{
            get { return Color.FromArgb(_Color); }
            set {
                int val = value.ToArgb();
                if (_Color != val) {
                    SetPropertyValue<int>("Color", ref _Color, val);
                }
            }
	    }

        [Association("CorsiObbligo-Lavoratori", typeof(TipoCorso)),ToolTip("Scegli i corsi obbligatori per il lavoratore")]
        public XPCollection<TipoCorso> CorsiObbligatoriDeiLavoratori
        {
            get { return GetCollection <TipoCorso>("CorsiObbligatoriDeiLavoratori"); }
        }
        [Size(4096)]
        public string Note
        {
            get { return note; }
            set { SetPropertyValue<string>("Note", ref note, value); }
        }
        public LivelloSecretazione LivelloSecretazione
        {
            get { return _LivelloSecretazione; }
            set { SetPropertyValue<LivelloSecretazione>("LivelloSecretazione", ref _LivelloSecretazione, value); }
        }

        public double Lunedi {
            get { return _Lunedi; }
            set { SetPropertyValue<double>("Lunedi", ref _Lunedi, value); }
        }

        public double Martedi
        {
            get { return _Martedi; }
            set { SetPropertyValue<double>("Martedi", ref _Martedi, value); }
        }

        public double Mercoledi
        {
            get { return _Mercoledi; }
            set { SetPropertyValue<double>("Mercoledi", ref _Mercoledi, value); }
        }

        public double Giovedi
        {
            get { return _Giovedi; }
            set { SetPropertyValue<double>("Giovedi", ref _Giovedi, value); }
        }

        public double Venerdi
        {
            get { return _Venerdi; }
            set { SetPropertyValue<double>("Venerdi", ref _Venerdi, value); }
        }
        public double Sabato
        {
            get { return _Sabato; }
            set { SetPropertyValue<double>("Sabato", ref _Sabato, value); }
        }
        public double Domenica
        {
            get { return _Domenica; }
            set { SetPropertyValue<double>("Domenica", ref _Domenica, value); }
        }
        
        /// <summary>
        /// Computed on every read and not stored. Example: five days of 8 hours, Saturday 4 and
        /// Sunday 0 give 44.
        /// </summary>
        public double OreLavoroSettimanali
        {
            get { return Lunedi + Martedi + Mercoledi + Giovedi + Venerdi+ Sabato +  Domenica ; }
        }

        [Association("Azienda-Employees",typeof(Aziende))]
        public Aziende Company
        {
            get { return company; }
            set { SetPropertyValue<Aziende>("Company", ref company, value); }
        }
        /// <summary>
        /// Aggregated collections belong to the worker, so XPO deletes their objects along with the
        /// worker.
        /// </summary>
        [Association("VisitaMedica-Lavoratori", typeof(VisitaMedica)), Aggregated]
        public XPCollection VisiteMediche { get { return GetCollection("VisiteMediche"); } }

        [Association("Corsi-Lavoratori", typeof(Corso)), Aggregated]
        public XPCollection Corsi { get { return GetCollection("Corsi"); } }

        [Association("Carriera-Lavoratori", typeof(Carriera)), Aggregated]
        public XPCollection Carriera { get { return GetCollection("Carriera"); } }

        [Association("VestiarioDPI-Lavoratori", typeof(VestiarioDPI)), Aggregated]
        public XPCollection VestiarioDPI { get { return GetCollection("VestiarioDPI"); } }


        [Association("NonConformita-Lavoratori", typeof(GestioneNonConformita))]
        public XPCollection GestioneNonConformita { get { return GetCollection("GestioneNonConformita"); } }

        [Association("Documenti-Lavoratori", typeof(Documenti))]
        public XPCollection Documenti { get { return GetCollection("Documenti"); } }

        [Association("Lavoratore-Owners")]
        public XPCollection<Documenti> DocumentiPropri { get { return GetCollection<Documenti>("DocumentiPropri"); } }

        [Association("Appuntamenti-Owners")]
        public XPCollection<Appuntamenti> AppuntamentiPrivati { get { return GetCollection<Appuntamenti>("AppuntamentiPrivati"); } }

        [Association("CostoOrario-Lavoratori", typeof(CostoOrarioLavoratore)), Aggregated]
        public XPCollection<CostoOrarioLavoratore> CostoOrario { get { return GetCollection<CostoOrarioLavoratore>("CostoOrario"); } }
        

        /// <summary>
        /// True when one of the worker's courses was registered from the given classroom session.
        /// </summary>
        public bool ControllaSeFrequentatoAulaCorso(AulaCorsi aulaCorsi) {
            // The count is compared against the session's Oid, so only courses whose
            // AulaCorsoFrequentata key equals that session's key are counted.
            if(Convert.ToInt16(this.Evaluate(CriteriaOperator.Parse("Corsi.Where(lp=>lp.AulaCorsoFrequentata= ? ).Count()", aulaCorsi.Oid)))>0) return true; else return false;
        }

        /// <summary>
        /// Builds one message listing mandatory course types. Types with no course at all start
        /// "Devi fare…". Types whose condition compares the type's latest certificate expiry against today plus
        /// giorniPrima start "Corsi in scadenza". The first matching type picks the prefix, and
        /// later ones are appended after ", ". The result is empty when nothing matches.
        /// </summary>
        public string MostraCorsiScaduti(double giorniPrima){
           
            string messaggio=string.Empty;
            foreach (TipoCorso tipoCorso in CorsiObbligatoriDeiLavoratori)
            {
                // InTransaction makes the count include courses created or changed in this session
                // but not yet committed.
                _ToDoCoursesTMP1 = new XPCollection<Corso>(PersistentCriteriaEvaluationBehavior.InTransaction, Session,
                        CriteriaOperator.Parse("Lavoratore= ? and TipoCorso=?", this, tipoCorso));
              
                if (_ToDoCoursesTMP1.Count>0 && Convert.ToInt16(this.Evaluate(CriteriaOperator.Parse("CorsiObbligatoriDeiLavoratori.Where(lp=>lp.TipoDelCorso= ? ).Count()")))==0)
                {
                    // When no certificate expiry exists, Evaluate yields null and
                    // Convert.ToDateTime gives DateTime.MinValue, which is earlier than any
                    // threshold, so the type is reported as expiring.
                    if (Convert.ToDateTime(this.Evaluate(CriteriaOperator.Parse("Corsi[TipoCorso = ?].Max(ScadenzaAttestato)", tipoCorso))) < DateTime.Today.AddDays(giorniPrima))
                    {
                        if (messaggio != string.Empty) messaggio = string.Format("{0}, {1}", messaggio, tipoCorso.TipoDelCorso); else
                            messaggio = string.Format("Corsi in scadenza: {0}", tipoCorso.TipoDelCorso);
                    }
                }
                else if (_ToDoCoursesTMP1.Count == 0)
                {
                    if (messaggio != string.Empty) messaggio = string.Format("{0}, {1}", messaggio, tipoCorso.TipoDelCorso);
                    else
                        messaggio = string.Format("Devi fare assolutamente le seguenti corsi: {0}", tipoCorso.TipoDelCorso);
                }
            }
            return messaggio;
            
        }

        /// <summary>
        /// Lists every mandatory course type regardless of whether it was done, using the same
        /// prefix and ", " separator; returns an empty string when the worker has none.
        /// </summary>
        public string MostraCorsiObbligatori() {

            string messaggio = string.Empty;
            foreach (TipoCorso tipoCorso in CorsiObbligatoriDeiLavoratori)
            {
                if (messaggio != string.Empty) messaggio = string.Format("{0}, {1}", messaggio, tipoCorso.TipoDelCorso);
                else
                    messaggio = string.Format("Devi fare assolutamente le seguenti corsi: {0}", tipoCorso.TipoDelCorso);
            }
            return messaggio;
        }

        /// <summary>
        /// Stops at the first mandatory type that has no course for this worker, or whose latest
        /// certificate expiry is today or earlier, and returns true. It returns false only after
        /// checking every type.
        /// </summary>
        public bool CiSonoCorsiScaduti() {
            foreach (TipoCorso peggioTacco in CorsiObbligatoriDeiLavoratori)
            {
                _ToDoCoursesTMP1 = new XPCollection<Corso>(PersistentCriteriaEvaluationBehavior.InTransaction, Session,CriteriaOperator.Parse("Lavoratore= ? and TipoCorso= ?",this,peggioTacco.Oid));
                if (_ToDoCoursesTMP1.Count > 0 && Convert.ToInt16(this.Evaluate(CriteriaOperator.Parse("CorsiObbligatoriDeiLavoratori.Where(lp=>lp.TipoDelCorso= ? ).Count()")))==0)
                {
                    if (Convert.ToDateTime(this.Evaluate(CriteriaOperator.Parse("Corsi[TipoCorso = ?].Max(ScadenzaAttestato)", peggioTacco))) <= DateTime.Today) { return true; }
                }
                else if (_ToDoCoursesTMP1.Count == 0) { return true; }
            }
            //nessun corso è scaduto
            return false;
            
        }

        /// <summary>
        /// Latest execution date among this worker's courses of the given type. With no such
        /// course, Evaluate yields null and the result is DateTime.MinValue.
        /// </summary>
        public DateTime UltimoCorsoEseguito(TipoCorso tipoCorso) {

            return Convert.ToDateTime(this.Evaluate(CriteriaOperator.Parse("Corsi.Where(tf=> tf.TipoCorso=?).Max(DataEsecuzioneCorso)",tipoCorso.Oid)));

        }


        /// <summary>
        /// Keeps the prescriptions of the most recent executed visit whose
        /// PrescrizioniNonPiuValideDal is unset, joined with ", ". With equal dates the visit met
        /// later in the loop wins, and the result is empty when no visit qualifies.
        /// </summary>
        public void UpdateMostraPrescrizioni(bool forceChangeEvents) {
            string oldValue = mostraPrescrizioni;
            string prescrizioni = "";
            DateTime ultimaVisitaPrescrizione=dataNonImpostata;

           foreach(VisitaMedica visita in VisiteMediche)
           {
               // Each qualifying visit replaces the previous text, so descriptions from older
               // visits never mix into the result.
               if (visita.DataEsecuzioneVisitaMedica >= ultimaVisitaPrescrizione && visita.StatoVisitaMedica==StatoVisitaMedica.Eseguita)
               {
                   if (visita.PrescrizioniNonPiuValideDal <= dataNonImpostata)
                   {
                       ultimaVisitaPrescrizione = visita.DataEsecuzioneVisitaMedica;
                       prescrizioni = string.Empty;
                       foreach (PrescrizioniMediche prescrizione in visita.PrescrizioniDelMedico)
                       {

                           if (prescrizioni != string.Empty)
                               prescrizioni = string.Format("{0}, {1}", prescrizioni, prescrizione.DescrizionePrescrizione);
                           else
                               prescrizioni = string.Format("{0}", prescrizione.DescrizionePrescrizione);
                       }
                   }

               }
           }

            mostraPrescrizioni = prescrizioni;

            if (forceChangeEvents)
                OnChanged("MostraPrescrizioni", oldValue, mostraPrescrizioni);
           
        }

        

        /// <summary>
        /// Picks the earliest ScadenzaVisita among executed visits. Example: expiries 40 and 10
        /// days ahead give 10 days ahead. With no executed visit the field holds the sentinel,
        /// which ScadenzaVisitaMedica shows as empty.
        /// </summary>
        public void UpdateVisitaMedicaScadenzaVisita(bool forceChangeEvents)
            {
            DateTime? oldValue = fScadenzaVisitaMedica2;
            DateTime tipoCorsoSaved = dataNonImpostata;

            foreach (VisitaMedica peggioTacco in VisiteMediche)
                {
                    if (peggioTacco.StatoVisitaMedica == StatoVisitaMedica.Eseguita)
                    {
                        // The first real expiry replaces the sentinel, and after that only earlier
                        // expiries replace the saved one.
                        if (peggioTacco.ScadenzaVisita > dataNonImpostata && tipoCorsoSaved == dataNonImpostata)
                            tipoCorsoSaved = peggioTacco.ScadenzaVisita;
                        else if (tipoCorsoSaved > peggioTacco.ScadenzaVisita)
                            tipoCorsoSaved = peggioTacco.ScadenzaVisita;
                    }
                }
            fScadenzaVisitaMedica2 =new DateTime?(tipoCorsoSaved);
            if (forceChangeEvents)
                OnChanged("ScadenzaVisitaMedica", oldValue, fScadenzaVisitaMedica2);
            }

        /// <summary>
        /// Computes the earliest of the per-type latest certificate expiries. Example: type A's
        /// latest expiry is 20 days ahead and type B's is 90, giving 20 days ahead and a yellow
        /// date. Any mandatory type with no course makes the result the sentinel.
        /// </summary>
        public void UpdateCorsoScadenzaAttestato(bool forceChangeEvents) {

            DateTime? oldValue = fScadenzaAttestato2;

            DateTime tipoCorsoSaved = dataNonImpostata;

            // Reset first so the comparisons below start from no date.
            fScadenzaAttestato2 = new DateTime?(dataNonImpostata);

            foreach (TipoCorso peggioTacco in CorsiObbligatoriDeiLavoratori)
            {
                _ToDoCoursesTMP1 = new XPCollection<Corso>(PersistentCriteriaEvaluationBehavior.InTransaction, Session, CriteriaOperator.Parse("Lavoratore= ? and TipoCorso=?", this, peggioTacco.Oid));
                if (_ToDoCoursesTMP1.Count > 0 && Convert.ToInt16(this.Evaluate(CriteriaOperator.Parse("CorsiObbligatoriDeiLavoratori.Where(lp=>lp.TipoDelCorso= ? ).Count()"))) == 0)
                {
                    tipoCorsoSaved = Convert.ToDateTime(this.Evaluate(CriteriaOperator.Parse("Corsi[TipoCorso = ?].Max(ScadenzaAttestato)", peggioTacco)));
                    // A missing expiry arrives as DateTime.MinValue, below the sentinel, and
                    // resets the running result to the sentinel.
                    if (tipoCorsoSaved < dataNonImpostata)
                        fScadenzaAttestato2 = new DateTime?(dataNonImpostata);
                    else if (fScadenzaAttestato2 == dataNonImpostata && tipoCorsoSaved > dataNonImpostata)
                        fScadenzaAttestato2 = new DateTime?(tipoCorsoSaved);
                    else if (tipoCorsoSaved < fScadenzaAttestato2)
                        fScadenzaAttestato2 = new DateTime?(tipoCorsoSaved);
                }
                else if (_ToDoCoursesTMP1.Count == 0)
                {
                    // A mandatory type never taken means there is no overall expiry, and the
                    // remaining types need not be checked.
                    fScadenzaAttestato2 = new DateTime?(dataNonImpostata);
                    break;
                }
            }

            if (forceChangeEvents)
                OnChanged("ScadenzaAttestato", oldValue, fScadenzaAttestato2);
        }
        
        
        /// <summary>
        /// Keeps the latest DataFineAssunzioneATermine among fixed-term career entries. Open-ended
        /// entries are ignored, and with none the sentinel stays, which the getter shows as
        /// "Indeterminato".
        /// </summary>
        public void UpdateScadenzaContratto(bool forceChangeEvents) {


            DateTime? oldValue = fScadenzaContratto;

            DateTime tempScadCont = dataNonImpostata;

            foreach (Carriera peggioTacco in Carriera)
            {
                if (peggioTacco.DataFineAssunzioneATermine > tempScadCont && peggioTacco.AssuntoATempoDeterminato == true)
                {
                    tempScadCont = peggioTacco.DataFineAssunzioneATermine;
                }
           }

            fScadenzaContratto = new DateTime?(tempScadCont);
            if (forceChangeEvents)
                OnChanged("ScadenzaContrattoLavoro", oldValue, fScadenzaContratto);
        }
        #region Cambiamenti rispetto alla classica XAF BO
        /// <summary>
        /// The getter returns the worker's name, while the setter writes a separate field that the
        /// getter never reads.
        /// </summary>
        [Browsable(false)]
        public string Caption
        {
            get
            {
                return _NomeLavoratore;
                
            }
            set
            {
                SetPropertyValue<string>("Caption", ref _Caption, value);
            }
        }


        /// <summary>
        /// Caption, Id and OleColor supply what the scheduler's IResource needs to show the worker
        /// as a resource.
        /// </summary>
        [Browsable(false)]
        public object Id { get { return Oid; } }
        #endregion
        
        [Browsable(false)]        
        public int OleColor { get { return ColorTranslator.ToOle(Color.FromArgb(_Color)); } }

        /* le propietà di securityUser */
        bool isActive;
        string userName;
        bool changePasswordOnFirstLogon;
        string storedPassword;
        
        public bool IsActive {
            get { return isActive; }
            set { SetPropertyValue<bool>("IsActive", ref isActive, value); }
        }
        /// <summary>
        /// Blocks a save when another worker already has this login name, or when the name is
        /// empty.
        /// </summary>
        [RuleUniqueValue("EmployeeUserNameIsUnique", DefaultContexts.Save, "The login with the entered user name was already registered within the system.")]
        [RuleRequiredField("EmployeeUserNameRequired", DefaultContexts.Save)]
        public string UserName {
            get { return userName; }
            set { SetPropertyValue<string>("UserName", ref userName, value); }
        }
        public bool ChangePasswordOnFirstLogon {
            get { return changePasswordOnFirstLogon; }
            set { SetPropertyValue<bool>("ChangePasswordOnFirstLogon", ref changePasswordOnFirstLogon, value); }
        }
        [Size(SizeAttribute.Unlimited), Persistent, DevExpress.ExpressApp.Security.SecurityBrowsable]
        [Browsable(false)]
        protected string StoredPassword {
            get { return storedPassword; }
            set { storedPassword = value; }
        }
        /// <summary>
        /// Checks the given password against the stored salted hash.
        /// </summary>
        public bool ComparePassword(string password) {
            return SecurityUserBase.ComparePassword(storedPassword, password);
        }
        public void SetPassword(string password) {
            // Assigns the field directly, then calls OnChanged so the session sees the object as
            // modified.
            storedPassword = new PasswordCryptographer().GenerateSaltedPassword(password);
            OnChanged("GenerateSaltedPassword");
        }
        /// <summary>
        /// Only active workers must have at least one role when saved; inactive ones may have none.
        /// </summary>
        [Association("Employees-EmployeeRoles"), RuleRequiredField("EmployeeRoleIsRequired", DefaultContexts.Save, TargetCriteria = "IsActive", CustomMessageTemplate = "An active employee must have at least one role assigned")]
        public XPCollection<EmployeeRole> EmployeeRoles {
            get { return GetCollection<EmployeeRole>("EmployeeRoles"); }
        }
        /// <summary>
        /// Builds a new list of the roles on each read, so adding to it does not change
        /// EmployeeRoles.
        /// </summary>
        IList<DevExpress.ExpressApp.Security.ISecurityRole> DevExpress.ExpressApp.Security.ISecurityUserWithRoles.Roles {
            get{
                IList<DevExpress.ExpressApp.Security.ISecurityRole> ruoli = new List<DevExpress.ExpressApp.Security.ISecurityRole>();
                
                foreach(EmployeeRole employeeRole in EmployeeRoles){
                    ruoli.Add(employeeRole);
                }
                return ruoli;
            }
        }
        IEnumerable<IPermissionPolicyRole> IPermissionPolicyUser.Roles {
            get {
                // Roles that do not implement IPermissionPolicyRole are silently left out.
                return EmployeeRoles.OfType<IPermissionPolicyRole>();
            }
        }
        /// <summary>
        /// True as soon as one assigned role is administrative; a worker with no roles is never an
        /// administrator.
        /// </summary>
        public bool IsAdministrator() {
  foreach(EmployeeRole employeeRole in EmployeeRoles){
                if(employeeRole.IsAdministrative) {
                    return true;
                }
            }
            return false;
        }
    }
}
