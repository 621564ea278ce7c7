/*
 * Defines the link object of the many-to-many relation between a non-conformity record and an
 * involved subject; each row holds one reference to each side. Both references are association
 * ends, paired with the SoggettiNCDettaglio lists in RilevazioneNonConformita and
 * TabellaSoggettiCoinvolti. The SceltaSoggetti and RilevazioneNonConformita alias lists read
 * through these rows.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.DefaultClassOptionsAttribute]
    [ImageName("soggetti")]
    public class SoggettiNCDettaglio : DevExpress.Persistent.BaseImpl.BaseObject, INotAllowDeleteOnNonAggregateCollections {
        private TabellaSoggettiCoinvolti _TabellaSoggettiCoinvolti;
        private RilevazioneNonConformita _RilevazioneNonConformita;
        public SoggettiNCDettaglio(Session session) : base(session) {
           
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        [Association]
        public TabellaSoggettiCoinvolti TabellaSoggettiCoinvolti {
            get { return _TabellaSoggettiCoinvolti; }
            set { SetPropertyValue<TabellaSoggettiCoinvolti>("TabellaSoggettiCoinvolti", ref _TabellaSoggettiCoinvolti, value); }
        }
        [Association]
        public RilevazioneNonConformita RilevazioneNonConformita {
            get { return _RilevazioneNonConformita; }
            set { SetPropertyValue<RilevazioneNonConformita>("RilevazioneNonConformita", ref _RilevazioneNonConformita, value); }
        }
       
    }

}
