/*
 * Models one cash-book registration as a persistent XPO object, which gets a server-issued
 * protocol number and today's date when it is created. Choosing the registration reason
 * (CausaleRegistrazione) shapes the rest of the record. The first time it is set, it seeds the
 * child rows, the description and the account from that reason. Its flags then decide which of the
 * non-persistent boolean properties fail on save, either as errors or as confirmable warnings. The
 * open state and the income and expense totals are persistent aliases over the child rows, so they
 * can be evaluated in memory or pushed into database criteria.
 */
namespace XPVisiteMediche.Module
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Validation;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Base.ReportsV2;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp;
    using DevExpress.Data.Filtering;
    using System.ComponentModel;

    /// <summary>
    /// In XAF "*;CausaleRegistrazione" means every view item except the reason. So while no reason
    /// is chosen, only the reason can be edited, and once it is set the reason itself locks. The
    /// three action rules disable each search action whenever the reason demands a different kind
    /// of counterpart, for example the supplier search is off when a customer or an "other" party
    /// is required.
    /// </summary>
    [DevExpress.ExpressApp.Model.ModelDefault("IsCloneable", "true")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance(@"ScegliCausale", AppearanceItemType = @"ViewItem", TargetItems = "*;CausaleRegistrazione", Criteria = @"IsNullOrEmpty(CausaleRegistrazione)", Enabled = false)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance(@"ScegliCausale1", AppearanceItemType = @"ViewItem", TargetItems = "CausaleRegistrazione", Criteria = @"!IsNullOrEmpty(CausaleRegistrazione)", Enabled = false)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("ObbligoFornitore", AppearanceItemType = "Action", TargetItems = "RicercaFornitoreAction", Enabled = false, Criteria = "CausaleRegistrazione.ObbligoCliente Or CausaleRegistrazione.ObbligoSoggettoAltro")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("ObbligoCliente", AppearanceItemType = "Action", TargetItems = "RicercaClienteAction", Enabled = false, Criteria = "CausaleRegistrazione.ObbligoFornitore Or CausaleRegistrazione.ObbligoSoggettoAltro")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("ObbligoAltri", AppearanceItemType = "Action", TargetItems = "RicercaAltriAction1", Enabled = false, Criteria = "CausaleRegistrazione.ObbligoFornitore Or CausaleRegistrazione.ObbligoCliente")]
    [ImageName("primanota")]
    [DefaultClassOptions]
    [DefaultProperty("Protocollo")]
    public class MovimentoPrimaNota : DocumentiIntermedio, IPianoDeicontiRicercaConto, IRicercaClifor, IMyRefreshListViewEvent
    {
        public MovimentoPrimaNota(Session session) : base(session) { }

        // In a nested unit of work, the protocol number comes from the object layer of the session
        // that CALRitornaParentSession returns, not from the nested session itself. Either way,
        // the value is cast from the result of GetNextUniqueValue for the "MovimentoPrimaNota"
        // key.
        public override void AfterConstruction() {
            base.AfterConstruction();
            if (this.Session is DevExpress.Xpo.NestedUnitOfWork)
                this._Protocollo = (int)FileSystemData.BusinessObjects.XpoServerId.
                GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(this.Session).ObjectLayer, "MovimentoPrimaNota");
            else
                this._Protocollo = (int)FileSystemData.BusinessObjects.XpoServerId.
                GetNextUniqueValue(this.Session.ObjectLayer, "MovimentoPrimaNota");
            // Writing the backing field directly skips SetPropertyValue, so no change notification
            // fires for these initial values.
            this._DataRegistrazione = System.DateTime.Today;
        }

        private Conti _SoggettoClienteFornit;
        private PianoDeiConti _MovimentoSuConto;
        private CausaliRegistrazionePN _CausaleRegistrazione;
        private int _Protocollo;
        private bool _InAttesaSistemazione;
        private bool _InAttesaFattura;
        private string _DescrizioneOperazione;
        private decimal _ImportoDocumento;
        private DateTime? _DataDocumento;
        private string _NumeroDocumento;
        private DateTime _DataRegistrazione;
        private string _RiferimentoInterno;

        // ImmediatePostData makes the UI commit each change at once, so the rows, description and
        // account filled in by the setter show up straight away.
        [ImmediatePostData(true)]
        [RuleRequiredField("", "Save")]
        public CausaliRegistrazionePN CausaleRegistrazione {
            get { return _CausaleRegistrazione; }
            set {
                SetPropertyValue("CausaleRegistrazione", ref _CausaleRegistrazione, value);
                // Seeding happens only on user assignment (not while loading or saving), only for
                // a non-null reason, and only while there are no rows yet. Picking a second reason
                // after rows exist therefore leaves the rows as they are, while clearing the
                // reason to null seeds nothing.
                if (!IsLoading && !IsSaving && CausaleRegistrazione != null && IncassiPagamenti.Count == 0)
                {
                    // The cast requires the reason's template rows to be an XPCollection; any
                    // other collection type would throw InvalidCastException here.
                    DevExpress.Xpo.XPCollection<CausaliRigheIncPag> mov = (DevExpress.Xpo.XPCollection<CausaliRigheIncPag>)value.CausaliRigheIncPag;
                    // Each template row becomes one new MovimentoIncassoPagamento in this session,
                    // carrying the template's account, its detail account when present, and a
                    // back-link to the template row. A reason with three template rows yields
                    // three rows.
                    foreach (CausaliRigheIncPag item in mov)
                    {
                        MovimentoIncassoPagamento incpag = new MovimentoIncassoPagamento(this.Session);
                        incpag.MovimentoSuConto = item.ContoMovimento;
                        if (item.DettaglioConto != null)
                            incpag.DettaglioConto = item.DettaglioConto;
                        incpag.CausaleCollegata = item;
                        this.IncassiPagamenti.Add(incpag);
                    }
                    // When the reason carries a description, it replaces whatever the user had
                    // typed.
                    if (CausaleRegistrazione.DescrizioneOperazione != null)
                        DescrizioneOperazione = (string)CausaleRegistrazione.DescrizioneOperazione;
                    if (CausaleRegistrazione.ObbligoRicavo)
                    {
                        // The configured revenue ledger code is right-padded to three characters
                        // before the lookup, so a code "5" is searched as "5  " and matches only a
                        // CodiceMastro stored in that padded form. If no match is found, the
                        // account is left unchanged.
                        Mastri MRicavi = Session.FindObject<Mastri>(CriteriaOperator.Parse("CodiceMastro == ?", MyGlobalValues.CodiceMastroRicavi.Value.PadRight(3)));
                        if (MRicavi != null)
                            MovimentoSuConto = MRicavi;
                    }
                    // Runs after the revenue step, so if a reason sets both flags the cost ledger
                    // overwrites the revenue one.
                    if (CausaleRegistrazione.ObbligoCosto)
                    {
                        Mastri MCosti = Session.FindObject<Mastri>(CriteriaOperator.Parse("CodiceMastro == ?", MyGlobalValues.CodiceMastroCosti.Value.PadRight(3)));
                        if (MCosti != null)
                            MovimentoSuConto = MCosti;
                    }
                }
            }
        }

        // Read-only in the UI and excluded from cloning, so a copied registration does not carry
        // over this number.
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "false")]
        [NonCloneable]
        public int Protocollo
        {
            get { return _Protocollo; }
            set { SetPropertyValue("Protocollo", ref _Protocollo, value); }
        }
        
        [DevExpress.ExpressApp.Model.ModelDefault("LookupEditorMode", "AllItemsWithSearch")]
        [DevExpress.ExpressApp.Model.ModelDefault("Caption", "Conto economico")]
        public PianoDeiConti MovimentoSuConto
        {
            get { return _MovimentoSuConto; }
            set { SetPropertyValue<PianoDeiConti>("MovimentoSuConto", ref _MovimentoSuConto, value); }
        }

        public Conti SoggettoClienteFornit
        {
            get { return _SoggettoClienteFornit; }
            set { SetPropertyValue<Conti>("SoggettoClienteFornit", ref _SoggettoClienteFornit, value); }
        }

        [RuleRequiredField("", "Save")]
        public DateTime DataRegistrazione
        {
            get { return _DataRegistrazione; }
            set { SetPropertyValue("DataRegistrazione", ref _DataRegistrazione, value); }
        }

        public string NumeroDocumento
        {
            get { return _NumeroDocumento; }
            set { SetPropertyValue<string>("NumeroDocumento", ref _NumeroDocumento, value); }
        }

        public DateTime? DataDocumento
        {
            get { return _DataDocumento; }
            set { SetPropertyValue<DateTime?>("DataDocumento", ref _DataDocumento, value); }
        }

        // Edited through a custom number editor in the Windows UI.
        [DevExpress.ExpressApp.Model.ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal ImportoDocumento
        {
            get { return _ImportoDocumento; }
            set { SetPropertyValue("ImportoDocumento", ref _ImportoDocumento, value); }
        }

        // Size(15) limits the stored column to 15 characters.
        [Size(15)]
        public string RiferimentoInterno
        {
            get { return _RiferimentoInterno; }
            set { SetPropertyValue<string>("RiferimentoInterno", ref _RiferimentoInterno, value); }
        }

        [RuleRequiredField("", DefaultContexts.Save)]
        public string DescrizioneOperazione
        {
            get { return _DescrizioneOperazione; }
            set { SetPropertyValue<string>("DescrizioneOperazione", ref _DescrizioneOperazione, value); }
        }

        public bool InAttesaFattura
        {
            get { return _InAttesaFattura; }
            set { SetPropertyValue<bool>("InAttesaFattura", ref _InAttesaFattura, value); }
        }

        public bool InAttesaSistemazione
        {
            get { return _InAttesaSistemazione; }
            set { SetPropertyValue<bool>("InAttesaSistemazione", ref _InAttesaSistemazione, value); }
        }

        /// <summary>
        /// /////////////////////////////////////////////////////////////////////
        /// CONTROLLI
        /// </summary>
        /// 

        [RuleFromBoolProperty("CodCliForObbligatorio", DefaultContexts.Save, "Immetti cliente - fornitore", UsedProperties = "SoggettoClienteFornit")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool CodCliForObbligatorio
        {
            // Every rule property below returns true to pass and false to fail its save rule. With
            // no reason set, each one returns false, so a missing reason produces all of these
            // messages alongside the required-field error.
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                // Fails only when the reason requires a counterpart and none is selected; the
                // counterpart's ledger is not checked here.
                if (CausaleRegistrazione.ObbligoClienteFornitore)
                {
                    if (SoggettoClienteFornit == null)
                        return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("ObbligoRicavo", DefaultContexts.Save, "Omesso ricavo", UsedProperties = "MovimentoSuConto")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool ObbligoRicavo
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.ObbligoRicavo)
                {
                    // Passes only when the account is a Conti (not a bare ledger) whose ledger
                    // code, padded to three characters, equals the padded revenue code. With a
                    // revenue code "70" and an account under ledger "70", both sides become "70 "
                    // and the rule passes.
                    if (MovimentoSuConto is Conti && (MovimentoSuConto as Conti).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.CodiceMastroRicavi.Value.PadRight(3))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("ObbligoCosto", DefaultContexts.Save, "Omesso costo", UsedProperties = "MovimentoSuConto")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool ObbligoCosto
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.ObbligoCosto)
                {
                    // Same three-character comparison as the revenue check, against the cost
                    // ledger code.
                    if (MovimentoSuConto is Conti && (MovimentoSuConto as Conti).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.CodiceMastroCosti.Value.PadRight(3))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("ObbligoCliente", DefaultContexts.Save, "Omesso Cliente", UsedProperties = "SoggettoClienteFornit")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool ObbligoCliente
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.ObbligoCliente)
                {
                    if (SoggettoClienteFornit == null)
                        return false;
                    // Any other counterpart ledger fails, as does a missing counterpart. This is
                    // what separates a customer from a supplier when both are Conti objects.
                    if (SoggettoClienteFornit.Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroCliente.Value.PadRight(3))
                        return true;
                    return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("ObbligoFornitore", DefaultContexts.Save, "Omesso fornitore", UsedProperties = "SoggettoClienteFornit")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool ObbligoFornitore
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.ObbligoFornitore)
                {
                    // A missing counterpart and a counterpart under the wrong ledger both fail;
                    // only the supplier ledger code, padded to three characters, passes.
                    if (SoggettoClienteFornit != null)
                    {
                        if (SoggettoClienteFornit.Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroFornitore.Value.PadRight(3))
                            return true;
                    }
                    else
                    {
                        return false;
                    }
                    return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("ObbligoSoggettoAltro", DefaultContexts.Save, "Omesso altro soggetto ", UsedProperties = "SoggettoClienteFornit")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool ObbligoAltri
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.ObbligoSoggettoAltro)
                {
                    if (SoggettoClienteFornit != null)
                    {
                        // Same shape as the supplier check, compared against the ledger configured
                        // for other parties.
                        if (SoggettoClienteFornit.Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroAltri.Value.PadRight(3))
                            return true;
                    }
                    else
                    {
                        return false;
                    }
                    return false;
                }
                return true;
            }
        }

        // Because ResultType is Warning, a failure here asks the user to confirm rather than
        // blocking the save. An amount of exactly 0 counts as omitted.
        [RuleFromBoolProperty("WarningImportoDocumento", DefaultContexts.Save, "Confermi omesso importo documento?", ResultType = ValidationResultType.Warning, UsedProperties = "ImportoDocumento")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool WarningObbligoImportoDocumento
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.WarningImportoDocumento)
                {
                    if (ImportoDocumento == 0)
                        return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("WarningDataDocumento", DefaultContexts.Save, "Confermi omessa data documento?", ResultType = ValidationResultType.Warning, UsedProperties = "DataDocumento")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool WarningObbligoDataDocumento
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.WarningDataDocumento)
                {
                    // Only a null value counts as missing; any date, including a default or early
                    // one, passes.
                    DateTime? DataRifDocumenti = DataDocumento;

                    if (!DataRifDocumenti.HasValue)
                        return false;
                }
                return true;
            }
        }

        [RuleFromBoolProperty("WarningNumeroDocumento", DefaultContexts.Save, "Confermi omesso numero documento?", ResultType = ValidationResultType.Warning, UsedProperties = "NumeroDocumento")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool WarningObbligoNumeroDocumento
        {
            get
            {
                if (CausaleRegistrazione == null)
                    return false;
                if (CausaleRegistrazione.WarningNumeroDocumento)
                {
                    // Both null and "" count as missing, but a string of spaces passes.
                    if (String.IsNullOrEmpty(NumeroDocumento))
                        return false;
                }
                return true;
            }
        }

        // Unlike the other rules, this one does not depend on the reason and fails whenever the
        // collection is empty.
        [RuleFromBoolProperty("AlmenoUnaRiga", DefaultContexts.Save, "Omessi incassi pagamenti", UsedProperties = "IncassiPagamenti")]
        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public bool IncassiPagamenti1Obbligatorio
        {
            get
            {
                if (IncassiPagamenti.Count == 0)
                    return false;
                return true;
            }
        }

        // True when at least one row has no DataIncassoPagamento. With no rows it is false, so an
        // empty registration reads as closed.
        [PersistentAlias("Iif(IncassiPagamenti[DataIncassoPagamento is null].count()>0,true,false)  ")]
        public bool NonChiuso {
            // EvaluateAlias computes the alias expression against the loaded rows. Because the
            // alias is declared with PersistentAlias, the same expression can also be used inside
            // query criteria.
            get { return Convert.ToBoolean(EvaluateAlias("NonChiuso")); }
        }

        // Sums ImportoEntrata over the rows; Convert.ToDecimal turns the aggregate result into a
        // decimal.
        [PersistentAlias("IncassiPagamenti[].sum(ImportoEntrata) ")]
        public decimal TotEntrate
        {
            get { return Convert.ToDecimal(EvaluateAlias("TotEntrate")); }
        }
        // Same pattern over ImportoUscita, giving the expense total for the rows.
        [PersistentAlias("IncassiPagamenti[].sum(ImportoUscita) ")]
        public decimal TotUscite
        {
            get { return Convert.ToDecimal(EvaluateAlias("TotUscite")); }
        }

        // Aggregated makes the rows part of this object, so they are edited and deleted together
        // with it. The association name must match the one declared on MovimentoIncassoPagamento
        // for the two sides to link.
        [DevExpress.Xpo.Aggregated, RuleRequiredField("ContoObbligatorio", DefaultContexts.Save, TargetPropertyName="MovimentoSuConto")]
        [DevExpress.Xpo.Association("MovimentoPrimaNota-MovimentoIncassoPagamento", typeof(MovimentoIncassoPagamento))]
        public XPCollection<MovimentoIncassoPagamento> IncassiPagamenti {
            get { return GetCollection<MovimentoIncassoPagamento>(nameof(IncassiPagamenti)); }
        }
    }
}
