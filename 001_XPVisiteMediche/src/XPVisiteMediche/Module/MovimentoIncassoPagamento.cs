/*
 * Stores one collection or payment line of a journal entry (MovimentoPrimaNota) as an XPO object:
 * a due date, an optional actual date, an incoming and an outgoing amount, and the
 * chart-of-accounts node and detail account involved. Picking MovimentoSuConto rebuilds the
 * ContiDettaglioFiltrati lookup from that node and clears DettaglioConto, so the detail account is
 * chosen from the picked account's own list. Hidden non-persistent boolean properties back
 * RuleFromBoolProperty checks run on save, several of them reading flags on the parent entry's
 * CausaleRegistrazione. Appearance methods disable either amount when CausaleCollegata asks for
 * it, and list views tint rows that already have an actual date.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Helpers;
using DevExpress.ExpressApp.Utils;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Rows with DataIncassoPagamento set are tinted in every list view of this type, while the
    /// read-only lock on account, detail and amount cells applies only to the view with the id
    /// MovimentoIncassoPagamento_ListView.
    /// </summary>
    [DefaultClassOptions()]
    [ImageName("movimentoincasso")]

    [Appearance("MovimentoEseguito", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "! IsNullOrEmpty(DataIncassoPagamento)", Context = "ListView", BackColor = "LightSalmon")]

    [Appearance("NoEditInListView", AppearanceItemType = "ViewItem", TargetItems = "DettaglioConto; MovimentoSuConto; ImportoEntrata; ImportoUscita;MovimentoPrimaNota ", Enabled = false, Context = "MovimentoIncassoPagamento_ListView")]

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class MovimentoIncassoPagamento : MyFilterAziendaBaseObject, IPianoDeicontiRicercaConto, IMyRefreshListViewEvent
    {
        private decimal _ImportoUscita;
        private decimal _ImportoEntrata;
        /// <summary>
        /// Null means the line is not yet collected or paid; a value makes an account required and
        /// tints the row.
        /// </summary>
        private DateTime? _DataIncassoPagamento;
        /// <summary>
        /// Not nullable, so a due date never entered stays DateTime.MinValue, which
        /// ObbligoScadenzaIncassoPagamento reads as missing.
        /// </summary>
        private DateTime _ScadenzaIncassoPagamento;
        private MovimentoPrimaNota _MovimentoPrimaNota;

        public MovimentoIncassoPagamento(Session session) : base(session)
        {
        }

        /// <summary>
        /// Only the base initialisation runs, so a new line starts with both amounts at 0 and the
        /// due date at DateTime.MinValue.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Fails save only for a line attached to an entry that has neither a due date nor an
        /// actual date; a line with no entry passes even with no dates.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("ObbligoScadenzaIncassoPagamento", DefaultContexts.Save, "Immetti scadnza incasso/pagamento o data incasso/pagamento", SkipNullOrEmptyValues = false, UsedProperties = "ScadenzaIncassoPagamento, DataIncassoPagamento")]
        [Browsable(false)]

        public bool ObbligoScadenzaIncassoPagamento
        {
            get
            {
                // Nothing is below DateTime.MinValue, so this comparison is true only for the
                // unset default.
                if ((MovimentoPrimaNota!=null) && ScadenzaIncassoPagamento <= DateTime.MinValue  && DataIncassoPagamento == null) return false;

                return true;
            }
        }

        public DateTime ScadenzaIncassoPagamento { get { return _ScadenzaIncassoPagamento; } set { SetPropertyValue("ScadenzaIncassoPagamento", ref _ScadenzaIncassoPagamento, value); } }



        public DateTime? DataIncassoPagamento { get { return _DataIncassoPagamento; } set { SetPropertyValue("DataIncassoPagamento", ref _DataIncassoPagamento, value); } }


        private ContiDettaglio _DettaglioConto;

        /// <summary>
        /// The detail-account lookup lists only the collection built by ContiDettaglioFiltrati, not
        /// every ContiDettaglio.
        /// </summary>
        [DataSourceProperty("ContiDettaglioFiltrati")]
        [ModelDefault("LookupEditorMode", "AllItemsWithSearch")]
        public ContiDettaglio DettaglioConto
        {
            get
            {
                return _DettaglioConto;
            }
            set
            {
                SetPropertyValue("DettaglioConto", ref _DettaglioConto, value);
            }
        }

        /// <summary>
        /// Built on first read and rebuilt by RefreshAvailableAccessories whenever MovimentoSuConto
        /// changes.
        /// </summary>
        private XPCollection<ContiDettaglio> _ContiDettaglioFiltrati;
        [Browsable(false)]
        public XPCollection<ContiDettaglio> ContiDettaglioFiltrati
        {
            get
            {
                if (_ContiDettaglioFiltrati == null)
                {
                    // This collection only makes the field non-null so the refresh does not return
                    // early; the refresh replaces it straight away.
                    _ContiDettaglioFiltrati = new XPCollection<ContiDettaglio>(Session);
                    RefreshAvailableAccessories();
                }
                return _ContiDettaglioFiltrati;
            }
        }

        /// <summary>
        /// Does nothing until the lookup has been read once, so changing the account before any
        /// lookup is shown costs no query.
        /// </summary>
        private void RefreshAvailableAccessories()
        {
            if (_ContiDettaglioFiltrati == null) return;

            // Only a Conti carries a detail-account list; any other chart-of-accounts node (a
            // Mastri or a PianoDeiContiGruppi) leaves the lookup empty.
            if (MovimentoSuConto is Conti)
            {
                // The lookup becomes whatever collection the Conti's ContiDettaglio property
                // returns.
                _ContiDettaglioFiltrati = ((Conti)MovimentoSuConto).ContiDettaglio;
            }
            else
            {
                // Passing false turns off loading, so this collection stays empty instead of
                // querying every ContiDettaglio.
                _ContiDettaglioFiltrati = new XPCollection<ContiDettaglio>(Session, false);
            }
        }


        

        private PianoDeiConti _MovimentoSuConto;
        /// <summary>
        /// ImmediatePostData sends the pick at once, so the detail lookup and the cleared detail
        /// account show up while the user is still editing.
        /// </summary>
        [Association("Conti-MovimentoIncassoPagamento", typeof(MovimentoIncassoPagamento))]
        [ImmediatePostData()]
        [ModelDefault("LookupEditorMode", "AllItemsWithSearch")]

        [ModelDefault("Caption", "Conto finanziario")]

        public PianoDeiConti MovimentoSuConto
        {
            get
            {
                return _MovimentoSuConto;
            }
            set
            {
                SetPropertyValue("MovimentoSuConto", ref _MovimentoSuConto, value);
                // Skipped while XPO loads or saves the object, so reading a stored line back does
                // not wipe its saved DettaglioConto.
                if (!IsLoading && !IsSaving)
                {


                    RefreshAvailableAccessories();
                    // Cleared after the refresh because the old detail account may not belong to
                    // the new account's list.
                    DettaglioConto = null;
                }
            }


        }

        /// <summary>
        /// Passes through the balance of the chosen node; null when no account is set, so the field
        /// shows empty rather than 0.
        /// </summary>
        public System.Nullable<Decimal> Saldo
        {
            get
            {
                if (MovimentoSuConto != null)
                {
                    return MovimentoSuConto.Saldo;
                }

                return null;
            }


        }

        /// <summary>
        /// Same pass-through for the detail account's balance, null when no detail account is
        /// chosen.
        /// </summary>
        public System.Nullable<Decimal> SaldoDettaglio
        {
            get
            {

                if (DettaglioConto != null)
                {
                    
                    return DettaglioConto.SaldoDettaglio;
                }

                return null ;
            }


        }







        /// <summary>
        /// Once an actual collection or payment date is entered, an account must be chosen; with no
        /// date the line passes without one.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("MovimentoSuContoObbligatorio", DefaultContexts.Save, "Immetti conto", SkipNullOrEmptyValues = false, UsedProperties = "MovimentoSuConto")]
        [Browsable(false)]
        public bool MovimentoSuContoObbligatorio
        {
            get
            {
                if (DataIncassoPagamento != null)
                {
                    if (MovimentoSuConto == null) return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Only when the parent entry's posting reason has its ObbligoDataIncassoPagamento flag set
        /// does a missing actual date fail save.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("ObbligoDataIncassoPagamento", DefaultContexts.Save, "Immetti data incasso/pagamento", SkipNullOrEmptyValues = false, UsedProperties = "DataIncassoPagamento")]
        [Browsable(false)]
        public bool ObbligoDataIncassoPagamento
        {
            get
            {
                // A journal entry without its posting reason is refused by that reason's own
                // required rule.
                if (MovimentoPrimaNota != null && MovimentoPrimaNota.CausaleRegistrazione != null)
                {
                    if (MovimentoPrimaNota.CausaleRegistrazione.ObbligoDataIncassoPagamento)
                    {
                        if (DataIncassoPagamento == null) return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// A warning the user can confirm, not an error: it fires when both amounts are 0 on a line
        /// attached to an entry, and is silent during XPO load or save.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("WarningImportiNulli", DefaultContexts.Save, "Confermi importo entrata ed uscita 0?", SkipNullOrEmptyValues = false, UsedProperties = "ImportoUscita,ImportoEntrata", ResultType = ValidationResultType.Warning)]
        [Browsable(false)]
        public bool WarningObbligoImportoDocumento
        {
            get
            {
                if (MovimentoPrimaNota == null) return true;
                if (IsLoading || IsSaving) return true;

                if (ImportoEntrata == 0 && ImportoUscita == 0) return false;

                return true;
            }
        }

        /// <summary>
        /// Fails when both amounts are non-zero, e.g. 100 in and 50 out; 100 in and 0 out passes,
        /// and 0 and 0 passes here but raises the warning above.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("SoloUnValoreDiversoDaZero", DefaultContexts.Save, "Almeno un importo deve essere 0!", SkipNullOrEmptyValues = false, UsedProperties = "ImportoUscita,ImportoEntrata")]
        [Browsable(false)]
        public bool SoloUnValoreDiversoDaZero
        {
            get
            {
                if ((!IsLoading) && (!IsSaving))
                {
                    if ((ImportoEntrata != 0) && (ImportoUscita != 0))
                    {
                        return false;
                    }
                }

                return true;
            }
        }



        private CausaliRigheIncPag _CausaleCollegata;
        /// <summary>
        /// Hidden from views; its DisattivaImportoEntrata and DisattivaImportoUscita flags drive
        /// the four Disabilita methods below.
        /// </summary>
        [Browsable(false)]
        public CausaliRigheIncPag CausaleCollegata
        {
            get { return _CausaleCollegata; }
            set
            {
                SetPropertyValue(nameof(CausaleCollegata), ref _CausaleCollegata, value);
            }
        }

        


        /// <summary>
        /// Returns true to lock ImportoEntrata; it needs a parent entry with a posting reason and a
        /// linked row reason whose DisattivaImportoEntrata is true, and otherwise leaves the field
        /// editable.
        /// </summary>
        [Appearance("DisabilitaEntrata", Method = "DisabilitaEntrata", AppearanceItemType = "ViewItem", TargetItems = "ImportoEntrata", Enabled = false)]
        public Boolean DisabilitaEntrata()
        {
            if (MovimentoPrimaNota == null) return false;
            if (MovimentoPrimaNota.CausaleRegistrazione == null) return false;

            if (CausaleCollegata != null)
                if (CausaleCollegata.DisattivaImportoEntrata == true) return true;
        


                return false;
        }

        /// <summary>
        /// Runs the same checks as DisabilitaEntrata under a second appearance rule id.
        /// </summary>
        [Appearance("DisabilitaEntrata2", Method = "DisabilitaEntrata2", AppearanceItemType = "ViewItem", TargetItems = "ImportoEntrata", Enabled = false)]
        public Boolean DisabilitaEntrata2()
        {
            if (MovimentoPrimaNota == null) return false;
            if (MovimentoPrimaNota.CausaleRegistrazione == null) return false;

            if (CausaleCollegata != null)
                if (CausaleCollegata.DisattivaImportoEntrata == true) return true;

            return false;
        }


        /// <summary>
        /// Mirrors DisabilitaEntrata for ImportoUscita, reading DisattivaImportoUscita instead.
        /// </summary>
        [Appearance("DisabilitaUscita", Method = "DisabilitaUscita", AppearanceItemType = "ViewItem", TargetItems = "ImportoUscita", Enabled = false)]
        public Boolean DisabilitaUscita()
        {
            if (MovimentoPrimaNota == null) return false;
            if (MovimentoPrimaNota.CausaleRegistrazione == null) return false;
                
            if (CausaleCollegata != null)
                if (CausaleCollegata.DisattivaImportoUscita == true) return true;
           

            return false;
        }

        /// <summary>
        /// Runs the same checks as DisabilitaUscita under a second appearance rule id.
        /// </summary>
        [Appearance("DisabilitaUscita2", Method = "DisabilitaUscita2", AppearanceItemType = "ViewItem", TargetItems = "ImportoUscita", Enabled = false)]
        public Boolean DisabilitaUscita2()
        {
            if (MovimentoPrimaNota == null) return false;
            if (MovimentoPrimaNota.CausaleRegistrazione == null) return false;

            if (CausaleCollegata != null)
                if (CausaleCollegata.DisattivaImportoUscita == true) return true;


            return false;
        }

        [NonPersistent]
        [RuleFromBoolProperty("MovimentoSuContoFinanzirio", DefaultContexts.Save, "Conto non finanziario", SkipNullOrEmptyValues = false, UsedProperties = "MovimentoSuConto")]
        [Browsable(false)]
        public bool MovimentoSuContoFinanzirio
        {
            get
            {
                if (MovimentoSuConto == null) return true;

                if (MovimentoSuConto is Conti)
                    if (((Conti)MovimentoSuConto).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.CodiceMastroFinanziario.Value.PadRight(3)) return true;

                // A null account passes here. Any node that is not a Conti, or a Conti under
                // another ledger than the configured financial one, makes the rule return false.
                return false;
            }
        }

        /// <summary>
        /// When the parent entry's posting reason has ObbligoContoFinanziario set, a line without
        /// an account fails save; without a posting reason no account is demanded.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("ObbligoMovimentoFinanziario", DefaultContexts.Save, "Obbligo inserimento conto", SkipNullOrEmptyValues = false, UsedProperties = "MovimentoSuConto")]
        [Browsable(false)]
        public bool ObbligoMovimentoFinanziario
        {
            get
            {
                if (MovimentoPrimaNota != null && MovimentoPrimaNota.CausaleRegistrazione != null)
                {
                    if (MovimentoSuConto == null)
                    {
                        if (MovimentoPrimaNota.CausaleRegistrazione.ObbligoContoFinanziario) return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Fails when the picked node is exactly a Mastri or a PianoDeiContiGruppi rather than a
        /// single account; GetType() equality means a subclass of either is not caught here.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("MovimentoFinanziarioNoMastro", DefaultContexts.Save, "Selezionato Mastro ... seleziona conto", SkipNullOrEmptyValues = true, UsedProperties = "MovimentoSuConto")]
        [Browsable(false)]
        public bool MovimentoSuContoNoMastro
        {
            get
            {
                if (MovimentoSuConto != null)
                    if (MovimentoSuConto.GetType() == typeof(Mastri)) return false;

                if (MovimentoSuConto != null)
                    if (MovimentoSuConto.GetType() == typeof(PianoDeiContiGruppi)) return false;

                return true;
            }
        }


        /// <summary>
        /// Passes only when the detail account's runtime type is exactly ContiDettaglio, so an
        /// instance of a derived type fails.
        /// </summary>
        [NonPersistent]
        [RuleFromBoolProperty("DettaglioContoNoMastro", DefaultContexts.Save, "Selezionato Mastro ... seleziona dettaglio conti", SkipNullOrEmptyValues = true, UsedProperties = "DettaglioConto")]
        [Browsable(false)]
        public bool DettaglioContoNoMastro
        {
            get
            {
                if (DettaglioConto != null)
                    return DettaglioConto.GetType() == typeof(ContiDettaglio);

                return true;
            }
        }













        /// <summary>
        /// ImmediatePostData posts each edit at once so the amount rules and the other amount's
        /// lock are checked again during editing; the editor is named by its full type name in the
        /// Win module.
        /// </summary>
        [ImmediatePostData()]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public Decimal ImportoEntrata
        {
            get
            {
                return _ImportoEntrata;
            }
            set
            {
                SetPropertyValue("ImportoEntrata", ref _ImportoEntrata, value);
            }
        }


        /// <summary>
        /// Posted at once for the same reason as ImportoEntrata.
        /// </summary>
        [ImmediatePostData()]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public Decimal ImportoUscita
        {
            get
            {
                return _ImportoUscita;
            }
            set
            {
                SetPropertyValue("ImportoUscita", ref _ImportoUscita, value);
            }
        }


        /// <summary>
        /// Parent journal entry; when it is null, the entry-dependent rules pass and the Disabilita
        /// methods leave both amounts editable.
        /// </summary>
        [Association("MovimentoPrimaNota-MovimentoIncassoPagamento")]
        public MovimentoPrimaNota MovimentoPrimaNota
        {
            get
            {
                return _MovimentoPrimaNota;
            }
            set
            {
                SetPropertyValue("MovimentoPrimaNota", ref _MovimentoPrimaNota, value);
            }
        }
    }
}
