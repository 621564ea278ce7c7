/*
 * Defines a persistent course session: when and where it runs, who teaches it, its course type,
 * price, capacity and certificate validity. Workers are linked through AulaCorsiLavoratori
 * records, which GestioneLavoratoriPartecipanti shows as plain Lavoratore objects. External
 * participants sit in an aggregated CollaboratoriAzienda collection. Rules in the custom
 * SalvaCorsi context tie course type, execution date and certificate expiry together. They run
 * only when that context is validated, except that TipoCorso is also required on every Save.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Rule 6 applies only when ValiditaAVita is set: a lifetime certificate never expires, so
    /// DataScadenzaAttestato must be empty. Together with rules 4 and 5 below, this makes the
    /// lifetime flag and the expiry date mutually exclusive.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("MyDefaultProperty")]
    [RuleCriteria("6", "SalvaCorsi", "DataScadenzaAttestato == null", "Se attestato valevole a vita la scadeza non deve essere presente, cancella la scadenza", TargetCriteria = "ValiditaAVita=true")]
    [ImageName("blackboard")]
    public class AulaCorsi : BaseObject
    { 

        /// <summary>
        /// Backing fields for the persistent properties below. Set them only through the property
        /// setters, so that SetPropertyValue raises change notifications and marks the object
        /// modified.
        /// </summary>
        private String _CittaCorso;

        private String _IndirizzoCorso;
        private String _LuogoCorso;

        private string _WebCaption6;
        private string _WebUrl;

        private int _NumeroMaxPartecipanti;

        private Double _PrezzoPerSingoloPartecipanteSenzaIVA;
        private bool _CorsoChiusoWeb;
        private bool _ValiditaAVita;
        private DateTime _DataScadenzaAttestato;

        private DateTime _DataEsecuzioneCorso;

        private String _Relatore;
        private String _NomeCorso;
        private DateTime _DataCorso;
        private TipoCorso _TipoCorso;

        public AulaCorsi(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden from the UI but named in DefaultProperty, so XAF uses this text to display a
        /// course wherever it is referenced. Because string.Format turns a null NomeCorso into an
        /// empty string, the text then starts with " in data ". DataCorso is rendered in the
        /// current culture's default date format.
        /// </summary>
        [Browsable(false)]
        public string MyDefaultProperty
        {
            get
            {
                return string.Format("{0} in data {1}",NomeCorso,DataCorso);
            }
        }

        public DateTime DataCorso
        {
            get { return _DataCorso; }
            set { SetPropertyValue("DataCorso",ref _DataCorso, value); }
        }

        public String NomeCorso
        {
            get { return _NomeCorso; }
            set { SetPropertyValue<String>("NomeCorso", ref _NomeCorso, value); }
        }

        public String Relatore
        {

            get { return _Relatore; }
            set { SetPropertyValue<String>("Relatore", ref _Relatore, value); }
        }

        /// <summary>
        /// Required twice: on every Save, and again in the SalvaCorsi context with its own message.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRequiredField("2", "SalvaCorsi", CustomMessageTemplate="Tipo corso non presente ...")]
        public TipoCorso TipoCorso
        {
            get { return _TipoCorso; }
            set { SetPropertyValue<TipoCorso>("TipoCorso", ref _TipoCorso, value); }

        }
        public String LuogoCorso
        {
            get { return _LuogoCorso; }
            set { SetPropertyValue<String>("LuogoCorso", ref _LuogoCorso, value); }

        }
        public String IndirizzoCorso
        {
            get { return _IndirizzoCorso; }
            set { SetPropertyValue<String>("IndirizzoCorso", ref _IndirizzoCorso, value); }
        }

        public String CittaCorso
        {
            get { return _CittaCorso; }
            set { SetPropertyValue<String>("CittaCorso", ref _CittaCorso, value); }
        }

        /// <summary>
        /// ManyToManyAlias exposes the Lavoratore side of the AulaCorsiLavoratori link records as a
        /// direct list. Picking workers here therefore creates and removes those link objects
        /// rather than using a separate association.
        /// </summary>
        [ModelDefault("Caption", "Scegli lavoratori")]
        [ManyToManyAlias("AulaCorsiLavoratori", "Lavoratore")]
        public IList<Lavoratore> GestioneLavoratoriPartecipanti
        {
            get
            {
                return GetList<Lavoratore>("GestioneLavoratoriPartecipanti");
            }

        }

        /// <summary>
        /// Unnamed association paired with the AulaCorsi reference on AulaCorsiLavoratori. Each
        /// item carries per-worker data such as CorsoEseguito.
        /// </summary>
        [ModelDefault("Caption", "Dettaglio per singolo lavoratore")]
        [Association]
        public IList<AulaCorsiLavoratori> AulaCorsiLavoratori { get { return GetList<AulaCorsiLavoratori>("AulaCorsiLavoratori"); } }

        /// <summary>
        /// Aggregated: the CollaboratoriAzienda objects are owned by this course, edited inside it
        /// and deleted with it.
        /// </summary>
        [Aggregated, Association("AulaCorsi_Collaboratori", typeof(CollaboratoriAzienda))]
        public XPCollection PartecipantiIscrittiEsterni
        {
            get { return GetCollection("PartecipantiIscrittiEsterni"); }
        }

        [RuleRequiredField("3", "SalvaCorsi", CustomMessageTemplate = "data esecuzione corso non presente ...")]
        public DateTime DataEsecuzioneCorso
        {
            get { return _DataEsecuzioneCorso; }
            set { SetPropertyValue("DataEsecuzioneCorso", ref _DataEsecuzioneCorso, value); }
        }

        /// <summary>
        /// Rule 4 requires an expiry date unless ValiditaAVita is true. Rule 5 on ValiditaAVita is
        /// checked only when no expiry date is set.
        /// </summary>
        [RuleRequiredField("4", "SalvaCorsi", CustomMessageTemplate = "Data scadenza attestato non presente e attestato non valevole a vita ...",TargetCriteria = "ValiditaAVita!=true")]
        public DateTime DataScadenzaAttestato
        {
            get { return _DataScadenzaAttestato; }
            set { SetPropertyValue("DataScadenzaAttestato", ref _DataScadenzaAttestato, value); }
        }

        [RuleRequiredField("5", "SalvaCorsi", CustomMessageTemplate = "Valorizzare validità a vita o il campo Scadenza attestato ...",TargetCriteria = "DataScadenzaAttestato==null")]
        public bool ValiditaAVita
        {
            get { return _ValiditaAVita; }
            set { SetPropertyValue<bool>("ValiditaAVita", ref _ValiditaAVita, value); }
        }
        public double PrezzoPerSingoloPartecipanteSenzaIVA
        {
            get { return _PrezzoPerSingoloPartecipanteSenzaIVA; }
            set { SetPropertyValue<double>("PrezzoPerSingoloPartecipanteSenzaIVA", ref _PrezzoPerSingoloPartecipanteSenzaIVA, value); }
        }

        public int NumeroMaxPartecipanti
        {
            get { return _NumeroMaxPartecipanti; }
            set { SetPropertyValue("NumeroMaxPartecipanti", ref _NumeroMaxPartecipanti, value); }
        }

        public bool CorsoChiusoWeb
        {
            get { return _CorsoChiusoWeb; }
            set { SetPropertyValue<bool>("CorsoChiusoWeb", ref _CorsoChiusoWeb, value); }
        }

        [Size(250)]
        [VisibleInListView(false)]
        public string WebCaption6
        {
            get { return _WebCaption6; }
            set { SetPropertyValue("WebCaption6", ref _WebCaption6, value); }
        }

        [Browsable(false)]
        public string WebUrl
        {
            get { return _WebUrl; }
            set { SetPropertyValue("WebUrl", ref _WebUrl, value); }
        }
    }
 }
