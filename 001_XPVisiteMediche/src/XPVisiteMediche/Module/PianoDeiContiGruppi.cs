/*
 * Root level of the account tree: a group has no parent and lists its ledgers as children. The
 * Aggregated association deletes those ledgers with the group and pairs with
 * Mastri.PianoDeiContiGruppi.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;

namespace XPVisiteMediche.Module
{
    public class PianoDeiContiGruppi : PianoDeiConti
    {
        protected override ITreeNode Parent { get { return null; } }
        protected override IBindingList Children { get { return Mastri; } }
       
        public PianoDeiContiGruppi(DevExpress.Xpo.Session session) : base(session)
        {
        }

        [Aggregated, Association("ProjectGroup-Projects")]
        public XPCollection<Mastri> Mastri { get { return GetCollection<Mastri>("Mastri"); } }

    }
}
