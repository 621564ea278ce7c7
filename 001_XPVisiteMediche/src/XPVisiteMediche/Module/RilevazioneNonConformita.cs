/*
 * Defines a persistent non-conformity record on a company-filtered base class: who raised it, when
 * it was issued, its description, proposed corrective action, weight, deadline and approval date.
 * Creating a new record draws the next value of the "RiferimentoNonConf" counter and stamps the
 * issue date with the current time. The record points to a control list and an audit. It is linked
 * to many involved subjects through SoggettiNCDettaglio rows, which SceltaSoggetti exposes as a
 * direct many-to-many list. Two appearance rules colour list rows red or green from the deadline
 * and approval dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Web;
using System.Drawing;
using FileSystemData.BusinessObjects;
namespace XPVisiteMediche.Module {
    /// <summary>
    /// Turns every cell of the row red once today is more than 25 days past the corrective-action
    /// deadline: with a deadline of 1 March, the day difference reaches 26 on 27 March and the row
    /// turns red.
    /// </summary>
    [AppearanceAttribute("RilevazioneNonConformita2", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "DateDiffDay(DataLimiteAzioneCorrettiva,Today())>25", Context = "ListView", BackColor = "Red", Priority = 2)]
    [DevExpress.Persistent.Base.DefaultClassOptionsAttribute]
    [ImageName("nonconforme")]
    [AppearanceAttribute("RilevazioneNonConformitaOK1", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "DataApprovazioneAzioniCorrettive is not null And DataApprovazioneAzioniCorrettive > #0001-01-01#", Context = "ListView", BackColor = "Green", Priority = 1)]

    public class RilevazioneNonConformita : MyFilterAziendaBaseObject, INotAllowDeleteOnNonAggregateCollections {
        string _NomeImmagine;
        private int _PesoRilievo1_10;
        private string _AzioneCorrettivaProposta;
        private DateTime _DataLimiteAzioneCorrettiva;
        private ListaControlliPCritici _ListaControlliPC;
        private int _RiferimentoNonConf;
        private string _DescrizioneNonConformita;
        private DateTime _DataApprovazioneAzioniCorrettive;
        private DateTime _DataEmissione;
        private string _SoggettoRilevatore;
        private AuditModelloOrganizzativo _AuditModelloOrganizzativo;
        public RilevazioneNonConformita(Session session, Guid codiceAzienda) : base(session, codiceAzienda) { }
        public RilevazioneNonConformita(Session session) : base(session) { }
        /// <summary>
        /// Runs only for a newly created object, not for one loaded from the database, so the
        /// reference number and issue date are assigned once per record.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Inside a nested unit of work, the counter is requested through the object layer of
            // the session that CALRitornaParentSession returns; otherwise it is requested through
            // this object's own session.
            if (Session is NestedUnitOfWork)
            {
                // The number goes straight into the field, so no property-change notification is
                // raised for it, unlike the issue date below.
                _RiferimentoNonConf = XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(Session).ObjectLayer, "RiferimentoNonConf");
            }
            else
            {
                _RiferimentoNonConf = XpoServerId.GetNextUniqueValue(Session.ObjectLayer, "RiferimentoNonConf");
            }
            // Assigned through the property, so the change is tracked; the value includes the time
            // of day, not just the date.
            DataEmissione = DateTime.Now;
        }
        public string SoggettoRilevatore
        {
            get { return _SoggettoRilevatore; }
            set { SetPropertyValue("SoggettoRilevatore", ref _SoggettoRilevatore, value); }
        }

        public int RiferimentoNonConf
        {
            get { return _RiferimentoNonConf; }
            set { SetPropertyValue("RiferimentoNonConf", ref _RiferimentoNonConf, value); }
        }

        public DateTime DataEmissione
        {
            get { return _DataEmissione; }
            set { SetPropertyValue("DataEmissione", ref _DataEmissione, value); }
        }
       
        /// <summary>
        /// A DateTime value type is never null, so a green row needs this column to hold a date
        /// later than the empty default value.
        /// </summary>
        public DateTime DataApprovazioneAzioniCorrettive
        {
            get { return _DataApprovazioneAzioniCorrettive; }
            set { SetPropertyValue("DataApprovazioneAzioniCorrettive", ref _DataApprovazioneAzioniCorrettive, value); }
        }

 
        /// <summary>
        /// Limits the stored text to 500 characters.
        /// </summary>
        [Size(500)]
        
        public string DescrizioneNonConformita {
            get { return _DescrizioneNonConformita; }
            set { SetPropertyValue<string>("DescrizioneNonConformita", ref _DescrizioneNonConformita, value); }
        }

        [Size(500)]
        
        public string AzioneCorrettivaProposta {
            get { return _AzioneCorrettivaProposta; }
            set { SetPropertyValue<string>("AzioneCorrettivaProposta", ref _AzioneCorrettivaProposta, value); }
        }

        public int PesoRilievo1_10
        {
            get { return _PesoRilievo1_10; }
            set { SetPropertyValue("PesoRilievo1_10", ref _PesoRilievo1_10, value); }
        }
        public DateTime DataLimiteAzioneCorrettiva
        {
            get { return _DataLimiteAzioneCorrettiva; }
            set { SetPropertyValue("DataLimiteAzioneCorrettiva", ref _DataLimiteAzioneCorrettiva, value); }
        }

        /// <summary>
        /// Named association: the matching collection in ListaControlliPCritici must use the same
        /// name "NonConformita".
        /// </summary>
        [Association("NonConformita", typeof(ListaControlliPCritici))]
        public ListaControlliPCritici ListaControlliPC {
            get { return _ListaControlliPC; }
            set { SetPropertyValue<ListaControlliPCritici>("ListaControlliPC", ref _ListaControlliPC, value); }
        }

        /// <summary>
        /// One-to-many end paired with the RilevazioneNonConformita reference in
        /// SoggettiNCDettaglio; each link row ties this record to one involved subject.
        /// </summary>
        [Association]
        public IList<SoggettiNCDettaglio> SoggettiNCDettaglio {
            get { return GetList<SoggettiNCDettaglio>("SoggettiNCDettaglio"); }
        }

        /// <summary>
        /// Presents the TabellaSoggettiCoinvolti references of the SoggettiNCDettaglio rows as a
        /// direct list of subjects, so subjects can be chosen without handling link rows.
        /// </summary>
        [ManyToManyAlias("SoggettiNCDettaglio", "TabellaSoggettiCoinvolti")]
        public IList<TabellaSoggettiCoinvolti> SceltaSoggetti
        {
            get { return GetList<TabellaSoggettiCoinvolti>("SceltaSoggetti"); }
        }
        public AuditModelloOrganizzativo AuditModelloOrganizzativo {
            get { return _AuditModelloOrganizzativo; }
            set { SetPropertyValue<AuditModelloOrganizzativo>("AuditModelloOrganizzativo", ref _AuditModelloOrganizzativo, value); }
        }

        public string NomeImmagine
        {
            get { return _NomeImmagine; }
            set { SetPropertyValue<string>("NomeImmagine", ref _NomeImmagine, value); }
        }
        /// <summary>
        /// Non-persistent self-reference that lets the detail view host the MyGdPictureViewer
        /// editor bound to this whole object; it is hidden in list views.
        /// </summary>
        [VisibleInListView(false)]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.MyGdPictureViewer")]
        [NonPersistent]
        public RilevazioneNonConformita Self
        {
            get { return this; }
        }
    }
}
