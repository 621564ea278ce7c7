/*
 * Adds no fields or logic of its own to Appuntamenti. DefaultClassOptions makes it appear as a
 * separate type in the application's navigation.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions()]
    public class LavoriEsterni : Appuntamenti {

        public LavoriEsterni(Session session) : base(session) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
    }
}
