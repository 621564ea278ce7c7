/*
 * Stores one email sender address per saved record. DefaultClassOptions lists the type in the
 * application's navigation, and ImageName picks its icon.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("emaildaproteggere")]
    public class ElencoEmailDaProteggere : BaseObject {      

        public ElencoEmailDaProteggere(Session session) : base(session) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        private string _MittenteEmail;
        public string MittenteEmail {
            get { return _MittenteEmail; }
            // SetPropertyValue stores the value and raises the change notice XPO uses to know the
            // object needs saving.
            set { SetPropertyValue("MittenteEmail", ref _MittenteEmail, value); }
        }
    }
}
