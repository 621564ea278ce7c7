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
    //Frequenza delle visite. Settimanali-Mensili-Semestrali-etc...
    [DefaultClassOptions]
    [ImageName("visita")]
    [DefaultProperty("TipoFrequenzaVisita")]
    public class FrequenzaVisita : MyFilterGruppoAziendeBaseObject // Inherit from a different class to implement a default UI (List View and Detail View) for this object.
    {
        /// <summary>
        /// XPO needs this session constructor to load and create instances, so it must stay even
        /// though it adds nothing to the base.
        /// </summary>
        public FrequenzaVisita(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Holds the frequency label, for example weekly or monthly, and is the default property
        /// shown in lookups.
        /// </summary>
        private string _TipoFrequenzaVisita;
        /// <summary>
        /// Values longer than 20 characters do not fit the column.
        /// </summary>
        [Size(20)]
        public string TipoFrequenzaVisita {
            get {
                return _TipoFrequenzaVisita;
            }
            set {
                SetPropertyValue<string>("TipoFrequenzaVisita", ref _TipoFrequenzaVisita, value);
            }
        }
    }
}
