/*
 * Stores a company record with its identity, address and tax codes. It also keeps the ledger
 * sub-accounts that tie the company to the chart of accounts. Validation rules run on save: at
 * least one role flag must be set, key codes must be present and unique, and the VAT and fiscal
 * codes are checked by helper methods. Turning on Cliente, Fornitore or AltriSoggetti, outside
 * load and save, looks up a master account by a configured code. It then reuses or creates a
 * matching Conti sub-account linked to both the company and the master account. Helper methods
 * attach phone and email children through their associations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using System.Collections;
using DevExpress.Persistent.Base;
using XPVisiteMediche.Module.DatiOrdine;
using System.Drawing;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// Persistent business class listed in the default navigation, with the organization icon.
    /// </summary>
    [DefaultClassOptions]
    [ImageName("BO_Organization")]
    public class Aziende : MyFilterAziendaBaseObject {
        private bool _AltriSoggetti;
        private bool _Fornitore;
        private bool _Cliente;
        private bool _NostroClienteDaGestire;
        private GruppoAziende _GruppoAzienda;
        public Aziende(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, so only a new record points its
        /// inherited CodiceAzienda at itself; loaded records keep the stored value.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            CodiceAzienda = this;
        }

        /// <summary>
        /// Save-time rule: the record is rejected with the shown message unless at least one of
        /// Cliente, Fornitore or AltriSoggetti is true. SkipNullOrEmptyValues is false, so the rule
        /// is evaluated even when all three are unset.
        /// </summary>
        [Browsable(false), NonPersistent]
        [RuleFromBoolProperty("CliForObbligatorio", DefaultContexts.Save, "Immetti cliente - fornitore - altro", UsedProperties = "Cliente,Fornitore,AltriSoggetti", SkipNullOrEmptyValues = false)]
        public Boolean CodCliForObbligatorio {
            get {
                if (Cliente) return true;
                if (Fornitore) return true;
                if (AltriSoggetti) return true;
                return false;
            }
        }

        /// <summary>
        /// The rule passes when this property returns true, so the helper's result for P_IVA
        /// decides whether the save proceeds; an empty P_IVA skips the check entirely.
        /// </summary>
        [Browsable(false), NonPersistent]
        [RuleFromBoolProperty("controlloPartitaIva", DefaultContexts.Save, "Partita Iva errata", UsedProperties = "P_IVA", SkipNullOrEmptyValues = true)]
        public bool ParrtitaIvaErrata {
            get
            {
                if (CALHelperClass.ControllaPartitaIva(P_IVA) == true) return true; else return false;
            }
        }
        /// <summary>
        /// Same pattern as the VAT check: a true result from the helper lets the save proceed, and
        /// an empty C_Fiscale is not checked.
        /// </summary>
        [Browsable(false), NonPersistent]
        [RuleFromBoolProperty("controlloCF", DefaultContexts.Save, "Codice fiscale errato", UsedProperties = "C_Fiscale", SkipNullOrEmptyValues = true)]
        public bool CFErrato {
            get
            {
                if (CALHelperClass.VerificaCodiceFiscale(C_Fiscale) == true) return true; else return false;
            }
        }
        string name;

        [RuleRequiredField("asd1", DefaultContexts.Save)]
        public string Name {
            get { return name; }
            set { SetPropertyValue<string>(nameof(Name), ref name, value); }
        }

        /// <summary>
        /// Untyped collection for the many side of the company-to-workers association.
        /// </summary>
        [Association("Azienda-Employees", typeof(Lavoratore))]
        public XPCollection Lavoratori
        {
            get { return GetCollection("Lavoratori"); }
        }
        [RuleRequiredField("asd3", DefaultContexts.Save)]
        [Association("Azienda-GruppoAziende", typeof(GruppoAziende))]
        public GruppoAziende GruppoAzienda
        {
            get { return _GruppoAzienda; }
            set { SetPropertyValue<GruppoAziende>(nameof(GruppoAzienda), ref _GruppoAzienda, value); }
        }
        /// <summary>
        /// Used as the appearance criterion, this disables the Codice editor in detail views
        /// whenever it returns true, which is when the object already exists in the database.
        /// Codice is therefore editable only before the first save.
        /// </summary>
        [Appearance("Codice", AppearanceItemType = "ViewItem", TargetItems = "Codice", Context = "DetailView", Enabled = false)]
        public bool IsNewObject() {
            return !Session.IsNewObject(this);
        }

        string _Stato;
        string _C_Fiscale;
        string _Provincia;
        string _CAP;
        string _Citta;
        string _Indirizzo;
        string _P_IVA;
        string _Descrizione2;
        string _Descrizione;
        string _Codice;
        /// <summary>
        /// Required, at most 5 characters, and unique. InTransaction makes the uniqueness check
        /// also see unsaved objects in the current session, so two new records with the same code
        /// are caught.
        /// </summary>
        [RuleRequiredField("asd", DefaultContexts.Save)]
        [RuleUniqueValue("", DefaultContexts.Save, CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction)]
        [Indexed]
        [Size(5)]
        public string Codice {
            get { return _Codice; }
            set { SetPropertyValue<string>(nameof(Codice), ref _Codice, value);  }
        }
        [RuleRequiredField("asd2", DefaultContexts.Save)]
        [Indexed(Unique = false)]
        [Size(60)]
        public string Descrizione {
            get { return _Descrizione; }
            set { SetPropertyValue<string>(nameof(Descrizione), ref _Descrizione, value); }
        }
        [Size(60)]
        public string Descrizione2 {
            get { return _Descrizione2; }
            set { SetPropertyValue<string>(nameof(Descrizione2), ref _Descrizione2, value); }
        }

        public bool NostroClienteDaGestire {
            get { return _NostroClienteDaGestire; }
            set { SetPropertyValue<bool>(nameof(NostroClienteDaGestire), ref _NostroClienteDaGestire, value); }
        }
        public bool Cliente {
            get { return _Cliente; }
            set {
                SetPropertyValue<bool>(nameof(Cliente), ref _Cliente, value);
                // Reuses value as a gate so the account side effect fires only when the flag is
                // switched on by user code. It does not fire while XPO is loading or saving the
                // object, where it would create sub-accounts on every read.
                value = value && !IsLoading && !IsSaving;

                // The master account code comes from the global override when it has a value,
                // otherwise from the stored global settings.
                if (value) {
                    String m = "";
                    if (MyGlobalValues.MastroCliente.Value == null)
                        m = ImpostazioniGlobali.GetInstance(Session).MastroClienti as string;
                    else
                        m = MyGlobalValues.MastroCliente.Value;
                    // Codes are compared padded to three characters, so a configured code of "4"
                    // matches a stored "4  ".
                    Mastri mastro = Session.FindObject<Mastri>(CriteriaOperator.Parse("CodiceMastro=?", m.PadRight(3)));
                    // If no master account has that code, the flag stays set but no sub-account is
                    // created or updated.
                    if (mastro != null)
                    {
                        Conti sottoconto = null;
                        // Looks for an existing sub-account of this company already filed under
                        // the same master account, so repeated toggling does not create
                        // duplicates.
                        foreach (Conti c in Conti) {
                            if (c.Mastri.CodiceMastro.PadRight(3) == m.PadRight(3))
                            {
                                sottoconto = c; break;
                            }
                        }
                        // An existing sub-account only has its name refreshed from Descrizione and
                        // its back-link reset, and then the setter returns.
                        if (sottoconto != null)
                        {
                            sottoconto.Name = Descrizione;
                            sottoconto.ClientiFornitori = this;
                            return;
                        }
                        // The new sub-account is added to both this company's Conti and the master
                        // account's Conti, so both associations hold it before save.
                        sottoconto = new Conti(Session);
                        sottoconto.Name = Descrizione;
                        sottoconto.ClientiFornitori = this;
                        Conti.Add(sottoconto);
                        mastro.Conti.Add(sottoconto);
                    }
                }
            }
        }
        public bool Fornitore {
            get { return _Fornitore; }
            set {
                // Same flow as Cliente, but the master code comes from the supplier settings.
                // Setting the flag to false leaves any existing sub-account in place.
                SetPropertyValue<bool>(nameof(Fornitore), ref _Fornitore, value);
                value = value && !IsLoading && !IsSaving;

                if (value) {
                    string m = "";
                    if (MyGlobalValues.MastroFornitore.Value == null)
                        m = ImpostazioniGlobali.GetInstance(Session).MastroFornitori as string;
                    else
                        m = MyGlobalValues.MastroFornitore.Value;
                    Mastri mastro = Session.FindObject<Mastri>(CriteriaOperator.Parse("CodiceMastro=?", m.PadRight(3)));
                    if (mastro != null)
                    {
                        Conti sottoconto = null;
                        foreach (Conti c in Conti) {
                            if (c.Mastri.CodiceMastro.PadRight(3) == m.PadRight(3))
                            {
                                sottoconto = c; break;
                            }
                        }
                        if (sottoconto != null)
                        {
                            sottoconto.Name = Descrizione;
                            sottoconto.ClientiFornitori = this;
                            return;
                        }
                        sottoconto = new Conti(Session);
                        sottoconto.Name = Descrizione;
                        sottoconto.ClientiFornitori = this;
                        Conti.Add(sottoconto);
                        mastro.Conti.Add(sottoconto);
                    }
                }
            }
        }
        public bool AltriSoggetti {
            get { return _AltriSoggetti; }
            set {
                // Same flow as Cliente, using the master code configured for other parties.
                SetPropertyValue<bool>(nameof(AltriSoggetti), ref _AltriSoggetti, value);
                value = value && !IsLoading && !IsSaving;

                if (value) {
                    string m = "";
                    if (MyGlobalValues.MastroAltri.Value == null)
                        m = ImpostazioniGlobali.GetInstance(Session).MastroAltri as string;
                    else
                        m = MyGlobalValues.MastroAltri.Value;
                    Mastri mastro = Session.FindObject<Mastri>(CriteriaOperator.Parse("CodiceMastro=?", m.PadRight(3)));
                    if (mastro != null)
                    {
                        Conti sottoconto = null;
                        foreach (Conti c in Conti) {
                            if (c.Mastri.CodiceMastro.PadRight(3) == m.PadRight(3))
                            {
                                sottoconto = c; break;
                            }
                        }
                        if (sottoconto != null)
                        {
                            sottoconto.Name = Descrizione;
                            sottoconto.ClientiFornitori = this;
                            return;
                        }
                        sottoconto = new Conti(Session);
                        sottoconto.Name = Descrizione;
                        sottoconto.ClientiFornitori = this;
                        Conti.Add(sottoconto);
                        mastro.Conti.Add(sottoconto);
                    }
                }
            }
        }
        public string Indirizzo {
            get { return _Indirizzo; }
            set { SetPropertyValue<string>(nameof(Indirizzo), ref _Indirizzo, value); }
        }
        [Size(50)]
        public string Citta {
            get { return _Citta; }
            set { SetPropertyValue<string>(nameof(Citta), ref _Citta, value); }
        }
        [Size(10)]
        public string CAP {
            get { return _CAP; }
            set {SetPropertyValue<string>(nameof(CAP), ref _CAP, value); }
        }
        [Size(2)]
        public string Provincia {
            get { return _Provincia; }
            set { SetPropertyValue<string>(nameof(Provincia), ref _Provincia, value); }
        }
        [Size(50)]
        public string Stato {
            get { return _Stato; }
            set { SetPropertyValue<string>(nameof(Stato), ref _Stato, value); }
        }

        /// <summary>
        /// At most 11 characters and unique within the transaction as well as in the database; its
        /// content is checked by the ParrtitaIvaErrata rule.
        /// </summary>
        [Size(11)]
        [Indexed]
        [RuleUniqueValue("", DefaultContexts.Save, CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction)]
        public string P_IVA {
            get { return _P_IVA; }
            set { SetPropertyValue<string>(nameof(P_IVA), ref _P_IVA, value); }
        }
        /// <summary>
        /// At most 16 characters and unique in the same way; its content is checked by the CFErrato
        /// rule.
        /// </summary>
        [Size(16)]
        [Indexed]
        [RuleUniqueValue("", DefaultContexts.Save, CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction)]
        public string C_Fiscale {
            get { return _C_Fiscale; }
            set { SetPropertyValue<string>(nameof(C_Fiscale), ref _C_Fiscale, value); }
        }
        [Association("Soggetti_IndirizziEmail", typeof(IndirizziEmail))]
        public XPCollection<IndirizziEmail> IndirizziEmail {
            get { return GetCollection<IndirizziEmail>(nameof(IndirizziEmail)); }
        }

        [Association("Soggetti_NumeriTelefonici", typeof(NumeriTelefonici))]
        public XPCollection<NumeriTelefonici> NumeriTelefonici {
            get { return GetCollection<NumeriTelefonici>(nameof(NumeriTelefonici)); }
        }

        /// <summary>
        /// Aggregated means the sub-accounts are owned by the company and are deleted along with
        /// it. The setters of the three role flags fill this collection.
        /// </summary>
        [Association("Aziende_Mastri")]
        [Aggregated]
        public XPCollection<Conti> Conti {
            get { return GetCollection<Conti>(nameof(Conti)); }
        }
        /// <summary>
        /// Link objects of the many-to-many relation between this company and PuntiCritici.
        /// </summary>
        [Association]
        public IList<PuntiCriticiDettaglioAzienda> PuntiCriticiDettaglioAzienda { get { return GetList<PuntiCriticiDettaglioAzienda>("PuntiCriticiDettaglioAzienda"); } }
        /// <summary>
        /// Exposes the PuntiCritici reached through the PuntiCriticiDettaglioAzienda link objects,
        /// read via their PuntiCritici property.
        /// </summary>
        [ManyToManyAlias("PuntiCriticiDettaglioAzienda","PuntiCritici")]
        public IList<PuntiCritici> SceltaPuntiCritici { get { return GetList<PuntiCritici>("SceltaPuntiCritici"); } }

        /// <summary>
        /// Creates the phone record in this object's session, sets its owner and adds it to the
        /// collection, so both ends of the association agree before save.
        /// </summary>
        public void AggiungiNumeroTelefono(string numTel)
        {
            NumeriTelefonici numeroTelefonico = new NumeriTelefonici(Session);
            numeroTelefonico.NumeroTelefonico = numTel;
            numeroTelefonico.CodiceAzienda = this;

            NumeriTelefonici.Add(numeroTelefonico);
        }
        /// <summary>
        /// Same as AggiungiNumeroTelefono, for an email address record in the IndirizziEmail
        /// association.
        /// </summary>
        public void AggiungiIndirizzoEmail(string indEmail)
        {
            IndirizziEmail indirizzoEmail = new IndirizziEmail(Session);
            indirizzoEmail.IndirizzoEmail = indEmail;
            indirizzoEmail.CodiceAzienda = this;

            IndirizziEmail.Add(indirizzoEmail);
        }
    }

}
