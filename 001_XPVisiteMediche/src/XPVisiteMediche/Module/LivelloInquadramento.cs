using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace XPVisiteMediche.Module {
    //Contiene i livelli di inquadramento che sono utilizzati nel Documento Carriera per indicare le mansioni, i contratti...
    [DefaultClassOptions]
    [ImageName("livelloinquadramento")]
    [DefaultProperty("TipoLivelloInquadramento")]
    public class LivelloInquadramento : MyFilterGruppoAziendeBaseObject { // Inherit from a different class to implement a default UI (List View and Detail View) for this object.
        /// <summary>
        /// XPO needs the session constructor to load and create grade records.
        /// </summary>
        public LivelloInquadramento(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Grade label used by career records to state duties and contract type.
        /// </summary>
        private string _TipoLivelloInquadramento;
        /// <summary>
        /// Values longer than 20 characters do not fit the column.
        /// </summary>
        [Size(20)]
        public string TipoLivelloInquadramento {
            get {
                return _TipoLivelloInquadramento;
            }
            set {
                SetPropertyValue<string>("TipoLivelloInquadramento", ref _TipoLivelloInquadramento, value);
            }
        }
    }
}
