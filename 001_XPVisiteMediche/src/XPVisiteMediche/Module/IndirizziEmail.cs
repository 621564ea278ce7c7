/*
 * Holds one e-mail address of an Aziende, linked through DetentoreEmail, together with a free-text
 * Soggetto and a NonInUso flag. On save the address must be present, match the pattern below and
 * be unique.
 */
using System.Security.Cryptography;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
    //Indirizzi email e pec dell'azienda
    [DefaultClassOptions]
    [ImageName("indirizziemail")]
    [DefaultProperty("IndirizzoEmail")]
    public class IndirizziEmail : MyFilterAziendaBaseObject { // Inherit from a different class to implement a default UI (List View and Detail View) for this object.
        public IndirizziEmail(Session session)
            : base(session) {            
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        private Aziende _DetentoreEmail;
        [Association("Soggetti_IndirizziEmail", typeof(IndirizziEmail))]
        public Aziende DetentoreEmail {
            get {
                return _DetentoreEmail;
            }
            set {
                SetPropertyValue<Aziende>("DetentoreEmail", ref _DetentoreEmail, value);
            }
        }
        private string _Soggetto;
        public string Soggetto {
            get {
                return _Soggetto;
            }
            set {
                SetPropertyValue<string>("Soggetto", ref _Soggetto, value);
            }
        }
        private string _IndirizzoEmail;
        [RuleRequiredField("RuleRequiredField for IndirizzoEmail", DefaultContexts.Save)]
        //RegEx from https://www.owasp.org/index.php/OWASP_Validation_Regex_Repository https://www.regular-expressions.info/email.html
        [RuleRegularExpression("", DefaultContexts.Save, @"(?i)^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", "Indirizzo email non corretto")]
        [Size(200)]
        [RuleUniqueValue("", DefaultContexts.Save, CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction)]
        public string IndirizzoEmail {
            get {
                return _IndirizzoEmail;
            }
            set {
                SetPropertyValue<string>("IndirizzoEmail", ref _IndirizzoEmail, value);
            }
        }
        private bool _NonInUso;
        public bool NonInUso {
            get {
                return _NonInUso;
            }
            set {
                SetPropertyValue<bool>("NonInUso", ref _NonInUso, value);
            }
        }
    }
}
