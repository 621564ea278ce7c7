/*
 * Stores a check list for one company critical point, optionally tied to an audit. On creation it
 * takes a number from the "Punti critici" counter and the current time. It owns a collection of
 * non-conformity findings. A persistent alias counts the findings still missing an approval date,
 * and the class appearance rule uses that count to highlight open lists.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
namespace XPVisiteMediche.Module
{
    /// <summary>
    /// In list views every cell of a row turns LightSalmon when PresenzaRilieviNonConformita is
    /// above zero.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("DataCreazione")]
    [ImageName("listacontrolli")]
    [Appearance("ListaControlliPCritici", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "PresenzaRilieviNonConformita >0", Context="ListView", BackColor = "LightSalmon")]
    public class ListaControlliPCritici : MyFilterAziendaBaseObject, INotAllowDeleteOnNonAggregateCollections
    {
        private PuntiCriticiDettaglioAzienda _PuntiCriticiDettaglioAzienda;
        private DateTime _DataCreazione;
        private int _RiferimentoPC;
        private DateTime _DataEsitoPositivo;
        private AuditModelloOrganizzativo _AuditModelloOrganizzativo;
        public ListaControlliPCritici(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Only new objects get a number and creation date. The number comes from the parent
        /// session's object layer when inside a nested unit of work.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            if (!(Session is NestedUnitOfWork))
            {
                _RiferimentoPC = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue((Session).ObjectLayer, "Punti critici");
            }
            else
            {
                _RiferimentoPC = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue((CALHelperClass.CALRitornaParentSession(Session)).ObjectLayer, "Punti critici");
            }
            // Goes through the property setter, so unlike the counter value this change is
            // notified.
            DataCreazione = DateTime.Now;
        }

        public DateTime DataCreazione
        {
            get { return _DataCreazione; }
            set { SetPropertyValue("DataCreazione", ref _DataCreazione, value); }
        }
        [Association]
        public PuntiCriticiDettaglioAzienda PuntiCriticiDettaglioAzienda
        {
            get { return _PuntiCriticiDettaglioAzienda; }
            set { SetPropertyValue<PuntiCriticiDettaglioAzienda>("PuntiCriticiDettaglioAzienda", ref _PuntiCriticiDettaglioAzienda, value); }
        }
        [Association]
        public AuditModelloOrganizzativo AuditModelloOrganizzativo
        {
            get { return _AuditModelloOrganizzativo; }
            set { SetPropertyValue<AuditModelloOrganizzativo>("AuditModelloOrganizzativo", ref _AuditModelloOrganizzativo, value); }
        }

        public int RiferimentoPC
        {
            get { return _RiferimentoPC; }
            set { SetPropertyValue("RiferimentoPC", ref _RiferimentoPC, value); }
        }
        public DateTime DataEsitoPositivo
        {
            get { return _DataEsitoPositivo; }
            set { SetPropertyValue("DataEsitoPositivo", ref _DataEsitoPositivo, value); }
        }
        /// <summary>
        /// Counts findings whose corrective actions have no approval date. For example, three
        /// findings with one approved gives 2. The count can be evaluated in database queries,
        /// which lets the appearance criterion use it.
        /// </summary>
        [PersistentAlias("RilevazioneNonConformita[DataApprovazioneAzioniCorrettive is null].count()  ")]
        public int PresenzaRilieviNonConformita
        {
            // Convert.ToInt32 turns a null result into 0.
            get { return Convert.ToInt32(EvaluateAlias("PresenzaRilieviNonConformita")); }
        }
        /// <summary>
        /// Named "NonConformita", with the element type given explicitly. The finding class must
        /// use the same name.
        /// </summary>
        [Association("NonConformita", typeof(RilevazioneNonConformita))]
        public XPCollection<RilevazioneNonConformita> RilevazioneNonConformita
        {
            get
            {
                return GetCollection<RilevazioneNonConformita>("RilevazioneNonConformita");
            }
        }

    }
}
