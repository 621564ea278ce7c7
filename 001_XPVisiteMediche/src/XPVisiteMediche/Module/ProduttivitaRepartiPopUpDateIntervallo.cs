/*
 * Holds a start date and an end date in a non-persistent XPO object, so the values live only in
 * memory within the given session and are never saved. Both dates must be filled before the
 * DialogOK validation context passes.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module {
	[DefaultClassOptions]
	[DevExpress.Xpo.NonPersistent]
	[ImageName("produttivita")]
    public class ProduttivitaRepartiPopUpDateIntervallo : DevExpress.Persistent.BaseImpl.BaseObject {
	



        public ProduttivitaRepartiPopUpDateIntervallo(DevExpress.Xpo.Session session)
            : base(session)
        {
        }


        /// <summary>
        /// Only wraps the constructor, giving callers a factory that takes the session the object
        /// is bound to.
        /// </summary>
        public static ProduttivitaRepartiPopUpDateIntervallo GetInstance(Session session)
        {
            return new ProduttivitaRepartiPopUpDateIntervallo(session);
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private System.DateTime _DataFine;
        private System.DateTime _DataInizio;

        /// <summary>
        /// The rule is checked only in the DialogOK context, so the object can be created and
        /// edited without a start date until that context is validated.
        /// </summary>
        [DevExpress.Persistent.Validation.RuleRequiredField("RuleRequiredFieldDI2", "DialogOK")]

        public System.DateTime DataInizio
        {
            get { return _DataInizio; }
            // SetPropertyValue stores the value and raises the change notification, so editors
            // bound to the object refresh.
            set { SetPropertyValue("DataInizio", ref _DataInizio, value); }
        }
        [DevExpress.Persistent.Validation.RuleRequiredField("RuleRequiredFieldDF2", "DialogOK")]

        public System.DateTime DataFine
        {
            get { return _DataFine; }
            set { SetPropertyValue("DataFine", ref _DataFine, value); }
        }





    }
}
