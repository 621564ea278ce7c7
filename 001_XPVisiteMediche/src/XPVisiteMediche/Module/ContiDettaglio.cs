/*
 * Leaf level of the account tree: each detail account belongs to one Conti and has no children.
 * Its balance comes from the base class SaldoDettaglio formula, which sums the movements that
 * point at it.
 */
using System;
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
    public class ContiDettaglio : PianoDeiConti
    {
        private string _CodiceContoDettaglio;
        private Conti _Conti;
        private CollegamentoContiPN _Collegamento;
        protected override ITreeNode Parent { get { return _Conti; } }
        /// <summary>
        /// A new empty list is returned on every read, so tree views see no children here. Anything
        /// added to it is not stored.
        /// </summary>
        protected override IBindingList Children { get { return new BindingList<Object>(); } }
        public ContiDettaglio(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// The name must equal the one on Conti.ContiDettaglio so that XPO treats both ends as a
        /// single one-to-many link.
        /// </summary>
        [Association("ContiDettaglio-Conti")]
        public Conti Conti
        {
            get { return _Conti; }
            set { SetPropertyValue("Conti", ref _Conti, value); }
        }

        [Size(5)]
        public string CodiceContoDettaglio
        {
            get
            {
                return _CodiceContoDettaglio;
            }
            set
            {
                SetPropertyValue("CodiceContoDettaglio", ref _CodiceContoDettaglio, value);
            }
        }

        public CollegamentoContiPN Collegamento
        {
            get
            {
                return _Collegamento;
            }
            set
            {
                SetPropertyValue("Collegamento", ref _Collegamento, value);
            }
        }
    }

}
