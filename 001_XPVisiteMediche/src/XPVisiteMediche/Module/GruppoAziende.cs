/*
 * Persistent XPO business object for a group of companies, shown by its Descrizione and linked
 * through named associations to Aziende and PuntiCritici collections.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Utils;

namespace XPVisiteMediche.Module {
    [ImageName("gruppi")]
    [DefaultClassOptions()]
    [DefaultProperty("Descrizione")]
    public class GruppoAziende : BaseObject {
        public GruppoAziende(Session session)
            : base(session) {
            // This constructor is used when an object is loaded from a persistent storage.
        }

        /// <summary>
        /// No defaults are set for new objects beyond those of the base class.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        private string _Descrizione;
        /// <summary>
        /// Limits the stored description to 50 characters.
        /// </summary>
        [Size(50)]
        public string Descrizione {
            get {
                return _Descrizione;
            }
            set {
                // SetPropertyValue raises change notification and marks the object modified, so
                // the new value is saved with the session.
                SetPropertyValue("Descrizione", ref _Descrizione, value);
            }
        }

        /// <summary>
        /// The association name must match the one declared on the Aziende side; typeof(Aziende)
        /// gives the element type for this non-generic collection.
        /// </summary>
        [Association(@"Azienda-GruppoAziende", typeof(Aziende))]
        public XPCollection Aziende {
            get {
                return GetCollection("Aziende"
                        );
            }
        }

        /// <summary>
        /// Pairs with the PuntiCriticiGruppi association declared on the PuntiCritici side.
        /// </summary>
        [Association("PuntiCriticiGruppi")]
        public XPCollection<PuntiCritici> PuntiCritici {
            get {
                return GetCollection<PuntiCritici>("PuntiCritici");
            }
        }
    }
}
