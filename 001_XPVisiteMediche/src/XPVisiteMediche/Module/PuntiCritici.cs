/*
 * Persists a critical point with a description, a check interval in days and a risk description,
 * and links it to groups, involved subjects, company groups and per-company detail records. Like
 * the equipment class, it draws a reference number in AfterConstruction from
 * XpoServerId.GetNextUniqueValue, under its own key, and uses the parent session's layer when
 * nested. The Aziende list is not stored separately but read through the detail records.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using FileSystemData.BusinessObjects;
using System.Collections.Generic;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("punticritici")]
    [DefaultProperty("Descrizione")]
    public class PuntiCritici : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc.
        public PuntiCritici(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
			base.AfterConstruction();
            // A nested unit of work asks the parent session's object layer for the number, as
            // MacchineAttrezzature does.
            if (Session is NestedUnitOfWork)
            {
                // massimo+1
                _RiferimentoPuntoCritico = XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(this.Session).ObjectLayer, "NoncvNomeEntita");
            }
            else
            {
                // massimo+1
                _RiferimentoPuntoCritico = XpoServerId.GetNextUniqueValue(this.Session.ObjectLayer, "NoncvNomeEntita");
            }
        }
		private String _Descrizione;
        public String Descrizione
        {
            get
            {
                return _Descrizione;
            }
            set
            {
                SetPropertyValue<string>(nameof(Descrizione), ref _Descrizione, value);
            }
        }


        private int _RiferimentoPuntoCritico;
        public int RiferimentoPuntoCritico
        {
            get { return _RiferimentoPuntoCritico; }
            set { SetPropertyValue(nameof(RiferimentoPuntoCritico), ref _RiferimentoPuntoCritico, value); }
        }

		/// <summary>
		/// A plain day count; the setter checks no range, so zero or negative values are stored as
		/// given.
		/// </summary>
		private int _CadenzaControlloGiorni;
        public int CadenzaControlloGiorni
        {
            get { return _CadenzaControlloGiorni; }
            set { SetPropertyValue(nameof(CadenzaControlloGiorni), ref _CadenzaControlloGiorni, value); }
        }


		private string _DescrizioneRischioCriticita;
		[Size(500)]
        public string DescrizioneRischioCriticita
        {
            get
            {
                return _DescrizioneRischioCriticita;
            }
            set
            {
                SetPropertyValue<string>(nameof(DescrizioneRischioCriticita), ref _DescrizioneRischioCriticita, value);
            }
        }
        /// <summary>
        /// The name given to Association must match the attribute on the related class for XPO to
        /// pair the two ends.
        /// </summary>
        [Association("PuntiCritici_Gruppi")]
        public XPCollection<GruppiPuntiCritici> GruppiPuntiCritici
        {
            get { return GetCollection<GruppiPuntiCritici>(nameof(GruppiPuntiCritici)); }
        }
        [Association("SoggettiCoinvolti_Gruppi")]
        public XPCollection<TabellaSoggettiCoinvolti> SoggettiCoinvolti
        {
            get { return GetCollection<TabellaSoggettiCoinvolti>(nameof(SoggettiCoinvolti)); }
        }
        /// <summary>
        /// Unnamed association that XPO pairs with the matching member on
        /// PuntiCriticiDettaglioAzienda; these detail records form the link between a critical
        /// point and a company.
        /// </summary>
        [Association]
        public IList<PuntiCriticiDettaglioAzienda> PuntiCriticiDettaglioAzienda
        {
            get
            {
                return GetList<PuntiCriticiDettaglioAzienda>(nameof(PuntiCriticiDettaglioAzienda));
            }
        }
        /// <summary>
        /// ManyToManyAlias builds this list from the Aziende reference of each
        /// PuntiCriticiDettaglioAzienda record, giving a direct view of the linked companies.
        /// </summary>
        [ManyToManyAlias("PuntiCriticiDettaglioAzienda", "Aziende")]
        public IList<Aziende> Aziende
        {
            get
            {
                return GetList<Aziende>(nameof(Aziende));
            }
        }
        [Association("PuntiCriticiGruppi")]
        public XPCollection<GruppoAziende> GruppoAziende
        {
            get { return GetCollection<GruppoAziende>(nameof(GruppoAziende)); }
        }
    }
}
