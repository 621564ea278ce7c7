/*
 * A persistent XPO record for an HACCP manual checklist. It stores the person responsible, the
 * activity type, a send-confirmation flag and two longer web caption texts. When the record is
 * created, it stamps the current web session number and copies the manual price from the global
 * settings record. From then on the price can only be read, so later changes to the settings leave
 * existing checklists unchanged. Four collections link the checklist to environments,
 * refrigeration equipment, equipment lists and vehicle lists. The first three pair with matching
 * collections on those classes to form many-to-many links.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("ResponsabileIndustriaAlimentare")]
    public class CheckListManualeHACCPonLine : MyFilterAziendaBaseObject, IUtenteEsternoWebFilter {
        private string _WebCaption4;
        private string _WebCaption3;
        /// <summary>
        /// The Persistent attribute makes XPO save this private field even though the public
        /// property has no setter; without it the price would be lost when the record is reloaded.
        /// </summary>
        [Persistent]
        private double _PrezzoManuale;
        private bool _ConfermaInvioCheckList;
        private TipologiaAttivitaCheckList _TipologiaAttivita;
        private string _ResponsabileIndustriaAlimentare;
        private int _SessioneWeb;

        public CheckListManualeHACCPonLine(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
            SessioneWeb = CALHelperClass.CALGetCurrentWebSession();
            // Null criteria match any ImpostazioniGlobali object, so the price comes from the
            // first such object that is found.
            ImpostazioniGlobali globali = Session.FindObject<ImpostazioniGlobali>(null);
            // With no settings record, the price keeps the double default of 0.
            if (globali != null) {
                // Writes the field directly, skipping SetPropertyValue, so no change notification
                // is raised; the new object is saved with the value anyway.
                _PrezzoManuale = globali.PrezzoManualeHACCP;
            }
        }
        /// <summary>
        /// Kept in list views but hidden in detail views, so users don't edit the stamped session
        /// number on the form.
        /// </summary>
        [VisibleInDetailView(false)]
        public int SessioneWeb
        {
            get
            {
                return _SessioneWeb;
            }
            set
            {
                SetPropertyValue("SessioneWeb", ref _SessioneWeb, value);
            }
        }
        public string ResponsabileIndustriaAlimentare
        {
            get
            {
                return _ResponsabileIndustriaAlimentare;
            }
            set
            {
                SetPropertyValue("ResponsabileIndustriaAlimentare", ref _ResponsabileIndustriaAlimentare, value);
            }
        }
        public TipologiaAttivitaCheckList TipologiaAttivita
        {
            get
            {
                return _TipologiaAttivita;
            }
            set
            {
                SetPropertyValue("TipologiaAttivita", ref _TipologiaAttivita, value);
            }
        }
        /// <summary>
        /// Paired with CheckList on AmbientiDiLavoroCheckList by name, so XPO treats the link as
        /// many-to-many; adding from either side updates both.
        /// </summary>
        [Association("AmbientiLavoro_CheckList", typeof(AmbientiDiLavoroCheckList))]
        public XPCollection AmbientiDiLavoro { get { return GetCollection("AmbientiDiLavoro"); } }
        [Association("ApparecchiatureRefrigeranti_CheckList", typeof(ApparecchiatureRefrigeranti))]
        public XPCollection ApparecchiatureRefrigeranti { get { return GetCollection("ApparecchiatureRefrigeranti"); } }
        [Association("ElencoAttrezzature_CheckList", typeof(ElencoAttrezzature))]
        public XPCollection ElencoAttrezzature { get { return GetCollection("ElencoAttrezzature"); } }
        /// <summary>
        /// The ElencoAutomezzi end of this association isn't part of the classes given here, so its
        /// multiplicity depends on that class.
        /// </summary>
        [Association("ElencoAutomezzi_CheckList", typeof(ElencoAutomezzi))]
        public XPCollection ElencoAutomezzi { get { return GetCollection("ElencoAutomezzi"); } }
        public bool ConfermaInvioCheckList
        {
            get
            {
                return _ConfermaInvioCheckList;
            }
            set
            {
                SetPropertyValue("ConfermaInvioCheckList", ref _ConfermaInvioCheckList, value);
            }
        }
        /// <summary>
        /// A getter-only property, so the UI shows it as read-only, and the only way to set it is
        /// the copy made in AfterConstruction.
        /// </summary>
        public double PrezzoManuale { get { return _PrezzoManuale; } }
        /// <summary>
        /// Hidden from list views to keep grids narrow; the 250-character size sets the column
        /// length.
        /// </summary>
        [VisibleInListView(false)]
        [Size(250)]
        public string WebCaption3
        {
            get
            {
                return _WebCaption3;
            }
            set
            {
                SetPropertyValue("WebCaption3", ref _WebCaption3, value);
            }
        }
        [VisibleInListView(false)]
        [Size(250)]
        public string WebCaption4
        {
            get
            {
                return _WebCaption4;
            }
            set
            {
                SetPropertyValue("WebCaption4", ref _WebCaption4, value);
            }
        }
    }
}
