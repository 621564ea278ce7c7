/*
 * A persistent business object that stores two on/off flags for incoming and outgoing amounts, an
 * account, a detail account and a link to a CausaliRegistrazionePN. The detail account can only be
 * picked from a list that follows the chosen account. That list is built the first time it is
 * read. Each later change of ContoMovimento rebuilds the list and clears any detail already
 * picked.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    // Specify more UI options using a declarative approach (https://documentation.devexpress.com/#Xaf/CustomDocument2701).
    public class CausaliRigheIncPag : MyFilterAziendaBaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/114717/Concepts/Business-Logic-and-Persistency/Object-Inheritance/Ways-of-Implementing-with-XAF-and-XPO).
        private ContiDettaglio _DettaglioConto;
        private bool _DisattivaImportoUscita;
        private bool _DisattivaImportoEntrata;
        private PianoDeiConti _ContoMovimento;
        private CausaliRegistrazionePN _CausaliRegistrazionePN;
        private DevExpress.Xpo.XPCollection<ContiDettaglio> _ContiDettaglioFiltrati1;
        public CausaliRigheIncPag(Session session) : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Place your initialization code here (https://documentation.devexpress.com/eXpressAppFramework/CustomDocument2834).
        }

        public bool DisattivaImportoEntrata {
            get {
                return _DisattivaImportoEntrata;
            }
            set {
                SetPropertyValue(nameof(DisattivaImportoEntrata), ref _DisattivaImportoEntrata, value);
            }
        }
        public bool DisattivaImportoUscita {
            get {
                return _DisattivaImportoUscita;
            }
            set {
                SetPropertyValue(nameof(DisattivaImportoUscita), ref _DisattivaImportoUscita, value);
            }
        }
        /// <summary>
        /// ImmediatePostData sends the new account to the object as soon as it is edited, so the
        /// detail lookup refreshes before the user opens it.
        /// </summary>
        [ImmediatePostData]
        [ModelDefault("LookupEditorMode", "AllItemsWithSearch")]
        public PianoDeiConti ContoMovimento {
            get {
                return _ContoMovimento;
            }
            set {
                bool changed = SetPropertyValue(nameof(ContoMovimento), ref _ContoMovimento, value);
                // Reacting only to real edits matters: if this ran while XPO loads a stored row,
                // the saved DettaglioConto would be wiped.
                if (!IsLoading && !IsSaving && changed) {
                    // The list is rebuilt before the selection is cleared, so a detail that
                    // belongs to the previous account is never left selected.
                    RefreshAvailableAccessories();
                    DettaglioConto = null;
                    OnChanged(nameof(DettaglioConto));
                }
            }
        }
        /// <summary>
        /// DataSourceProperty makes the lookup offer only the items in ContiDettaglioFiltrati1, not
        /// every ContiDettaglio in the database.
        /// </summary>
        [ImmediatePostData]
        [DataSourceProperty("ContiDettaglioFiltrati1")]
        public ContiDettaglio DettaglioConto {
            get {
                return _DettaglioConto;
            }
            set {
                SetPropertyValue("DettaglioConto", ref _DettaglioConto, value);
            }
        }
        [Browsable(false)]
        public DevExpress.Xpo.XPCollection<ContiDettaglio> ContiDettaglioFiltrati1 {
            get {
                if(_ContiDettaglioFiltrati1 == null) {
                    // The field must be assigned before the refresh call, because
                    // RefreshAvailableAccessories does nothing while the field is null.
                    _ContiDettaglioFiltrati1 = new DevExpress.Xpo.XPCollection<ContiDettaglio>(Session);
                    RefreshAvailableAccessories();
                }
                return _ContiDettaglioFiltrati1;
            }
        }
        private void RefreshAvailableAccessories() {
            if(_ContiDettaglioFiltrati1 != null) {
                // Sub-accounts are offered only when the chosen account is a Conti. For any other
                // account, or none, the list is empty.
                if(ContoMovimento is Conti) {
                    // The field now points at the account's own detail collection, and the
                    // placeholder built in the getter is dropped.
                    _ContiDettaglioFiltrati1 = ((Conti)ContoMovimento).ContiDettaglio;
                }
                else {
                    // Passing false turns off loading from the database, so this collection stays
                    // empty.
                    _ContiDettaglioFiltrati1 = new DevExpress.Xpo.XPCollection<ContiDettaglio>(Session, false);
                }
            }
        }
        /// <summary>
        /// XPO pairs this reference with the other end that uses the same association name.
        /// </summary>
        [Association("CausaliRigheIncPag-MovimentoIncassoPagamento")]
        public CausaliRegistrazionePN CausaliRegistrazionePN
        {
            get { return _CausaliRegistrazionePN; }
            set { SetPropertyValue(nameof(CausaliRegistrazionePN), ref _CausaliRegistrazionePN, value); }
        }
    }
}
