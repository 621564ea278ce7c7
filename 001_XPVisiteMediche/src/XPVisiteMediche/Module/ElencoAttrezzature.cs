/*
 * A persistent XPO record listing one kind of equipment with its count and an optional work
 * environment. Each new record is stamped with the current web session number from CALHelperClass.
 * The record links many-to-many with checklist records through the shared
 * ElencoAttrezzature_CheckList association. Each setter uses SetPropertyValue, so changes raise
 * notifications and mark the object for saving.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

using System.ComponentModel;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("TipoAttrezzatura")]
    public class ElencoAttrezzature : MyFilterAziendaBaseObject, IUtenteEsternoWebFilter {
        /// <summary>
        /// A one-way reference with no association attribute; null means no environment was chosen.
        /// </summary>
        private AmbientiDiLavoroCheckList _AmbienteDiLavoro;

        private int _NumeroAttrezzature;

        private string _TipoAttrezzatura;

        private int _SessioneWeb;

        public ElencoAttrezzature(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // This runs only for newly created objects, so records loaded from the database keep
            // the session number they were saved with.
            SessioneWeb = CALHelperClass.CALGetCurrentWebSession();
        }
        /// <summary>
        /// Hidden on the detail form because the value is set automatically at creation.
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
        public string TipoAttrezzatura
        {
            get
            {
                return _TipoAttrezzatura;
            }
            set
            {
                SetPropertyValue("TipoAttrezzatura", ref _TipoAttrezzatura, value);
            }
        }
        public AmbientiDiLavoroCheckList AmbienteDiLavoro
        {
            get
            {
                return _AmbienteDiLavoro;
            }
            set
            {
                SetPropertyValue("AmbienteDiLavoro", ref _AmbienteDiLavoro, value);
            }
        }
        public int NumeroAttrezzature
        {
            get
            {
                return _NumeroAttrezzature;
            }
            set
            {
                SetPropertyValue("NumeroAttrezzature", ref _NumeroAttrezzature, value);
            }
        }
        /// <summary>
        /// Paired with ElencoAttrezzature on the checklist by association name; it is hidden from
        /// the UI here, so links are managed from the checklist.
        /// </summary>
        [Browsable(false)]
        [Association("ElencoAttrezzature_CheckList", typeof(CheckListManualeHACCPonLine))]
        public XPCollection CheckList { get { return GetCollection("CheckList"); } }
    }
}
