/*
 * Second level of the account tree: a ledger sits under one PianoDeiContiGruppi and owns its
 * Conti. The base class compares its code with the configured customer, supplier and other
 * ledgers. That match decides how the child accounts are named and balanced.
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
    public class Mastri : PianoDeiConti
    {
        private string _CodiceMastro;
        private PianoDeiContiGruppi _PianoDeiContiGruppi;
        protected override ITreeNode Parent { get { return _PianoDeiContiGruppi; } }
        protected override IBindingList Children { get { return Conti;}}
        public Mastri(DevExpress.Xpo.Session session) : base(session)
        {
        }

        [Association("ProjectGroup-Projects")]
        public PianoDeiContiGruppi PianoDeiContiGruppi
        {
            get { return _PianoDeiContiGruppi; }
            set { SetPropertyValue("PianoDeiContiGruppi", ref _PianoDeiContiGruppi, value); }
        }

        /// <summary>
        /// Aggregated, so deleting a ledger also deletes its accounts.
        /// </summary>
        [Aggregated, Association("Project-ProjectAreas")]
        public XPCollection<Conti> Conti
        {
            get { return GetCollection<Conti>("Conti"); }
        }


        /// <summary>
        /// Required before saving. The name and balance formulas pad the code with spaces to three
        /// characters, so "40" is compared as "40 ".
        /// </summary>
        [RuleRequiredField("", DefaultContexts.Save), Size(3)]
        public string CodiceMastro
        {
            get
            {
                return _CodiceMastro;
            }
            set
            {
                SetPropertyValue("CodiceMastro", ref _CodiceMastro, value);
            }
        }
    }
}
