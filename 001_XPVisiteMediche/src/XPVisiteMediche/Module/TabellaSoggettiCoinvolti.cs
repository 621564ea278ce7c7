/*
 * Defines a persistent table of involved subjects, each with a description and a short code. A
 * subject is tied to critical points through the named "SoggettiCoinvolti_Gruppi" association. It
 * is linked to non-conformity records through SoggettiNCDettaglio rows, which the
 * RilevazioneNonConformita alias list exposes directly.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.Collections.Generic;

namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.DefaultClassOptionsAttribute]
    [ImageName("soggetti")]
    public class TabellaSoggettiCoinvolti : DevExpress.Persistent.BaseImpl.BaseObject, INotAllowDeleteOnNonAggregateCollections {
        private string _CodiceSoggettiC;
        private string _Descrizione;
        public TabellaSoggettiCoinvolti(Session session) : base(session) { }
        
        public override void AfterConstruction() {
            base.AfterConstruction();
           
        }

        public string Descrizione {
            get { return _Descrizione; }
            set { SetPropertyValue<string>("Descrizione", ref _Descrizione, value); }
        }

        /// <summary>
        /// The code is stored in at most 6 characters.
        /// </summary>
        [Size(6)]
        public string CodiceSoggettiC {
            get { return _CodiceSoggettiC; }
            set { SetPropertyValue<string>("CodiceSoggettiC", ref _CodiceSoggettiC, value); }
        }

        /// <summary>
        /// Named association: the PuntiCritici side must declare "SoggettiCoinvolti_Gruppi" too. It
        /// is exposed as an XPCollection, unlike the IList properties below.
        /// </summary>
        [Association("SoggettiCoinvolti_Gruppi")]
        public XPCollection<PuntiCritici> PuntiCritici
        {
            get { return GetCollection<PuntiCritici>("PuntiCritici"); }
        }
        [Association]
        public IList<SoggettiNCDettaglio> SoggettiNCDettaglio {
            get { return GetList<SoggettiNCDettaglio>("SoggettiNCDettaglio"); }
        }

        /// <summary>
        /// Reads the RilevazioneNonConformita reference of each link row, giving the records this
        /// subject appears in.
        /// </summary>
        [ManyToManyAlias("SoggettiNCDettaglio", "RilevazioneNonConformita")]
        public IList<RilevazioneNonConformita> RilevazioneNonConformita {
            get { return GetList<RilevazioneNonConformita>("RilevazioneNonConformita"); }
        }
    }
}
