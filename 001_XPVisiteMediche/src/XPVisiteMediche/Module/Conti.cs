/*
 * Third level of the account tree: each Conti hangs under one Mastri and owns its ContiDettaglio
 * children. The tree accessors shared with the other levels report both links. The base class
 * formulas read its code, linked company and ledger to build the display code, the name and the
 * balance.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module
{
    public class Conti : PianoDeiConti
    {
        private Aziende _ClientiFornitori;
        private string _CodiceConto;
        private Mastri _Mastri;
        private CollegamentoContiPN _Collegamento2;
        /// <summary>
        /// Tree navigation goes up to the owning ledger, which is null until one is assigned.
        /// </summary>
        protected override ITreeNode Parent {  get { return _Mastri; } }
        protected override IBindingList Children { get { return ContiDettaglio; } }
        public Conti(DevExpress.Xpo.Session session) : base(session) { }

        [Association("Project-ProjectAreas")]
        public Mastri Mastri
        {
            get { return _Mastri; }
            set { SetPropertyValue("Mastri", ref _Mastri, value); }
        }

        [Size(5)]
        public string CodiceConto
        {
            get
            {
                return _CodiceConto;
            }
            set
            {
                SetPropertyValue("CodiceConto", ref _CodiceConto, value);
            }
        }
        public CollegamentoContiPN Collegamento2
        {
            get
            {
                return _Collegamento2;
            }
            set
            {
                SetPropertyValue("Collegamento2", ref _Collegamento2, value);
            }
        }
        /// <summary>
        /// Aggregated, so detail accounts are edited with this account and deleted along with it.
        /// The association name pairs this collection with ContiDettaglio.Conti.
        /// </summary>
        [Association("ContiDettaglio-Conti"), DevExpress.ExpressApp.Model.ModelDefault("LookupEditorMode", "AllItemsWithSearch"), Aggregated]
        public XPCollection<ContiDettaglio> ContiDettaglio
        {
            get { return GetCollection<ContiDettaglio>("ContiDettaglio"); }
        }
        /// <summary>
        /// When the ledger is one of the three configured ones, this company's description replaces
        /// the account's own name. The company also decides which movements count in Saldo.
        /// </summary>
        [Association("Aziende_Mastri")]
        public Aziende ClientiFornitori
        {
            get
            {
                return _ClientiFornitori;
            }
            set
            {
                SetPropertyValue("ClientiFornitori", ref _ClientiFornitori, value);
            }
        }
    }

}
