/*
 * Persistent XPO record for one cash-drawer closing. It stores the amounts entered for that
 * closing (incoming sums, banknote counts, loose cash, card and voucher values, outgoing sums, the
 * closing float) and a separately entered reconciliation total. From these it derives a computed
 * cash total and the difference from that reconciliation figure. The summary properties are
 * read-only and recomputed on every read: banknote subtotals feed TotaleBanconote, then
 * CalcoloCassa, then DifferenzaCassa. Choosing a Cassetto copies MonetaFinale from another closing
 * of the same drawer that is linked to a deposit slip into MonetaPrecedente, but only while
 * MonetaPrecedente is still zero.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using DevExpress.Data;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.Logic;







namespace XPVisiteMediche.Module
{
    /// <summary>
    /// DifferenzaCassa is painted red below -4 and yellow above 4, and values from -4 to 4
    /// inclusive keep the default colour. For example, -4.50 is red, 4.00 is plain and 4.01 is
    /// yellow. The third rule tints every item of a list-view row whenever StampeDistinta is set.
    /// </summary>
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("DiffCassa", AppearanceItemType = "ViewItem", TargetItems = "DifferenzaCassa", Criteria = "DifferenzaCassa<-4", BackColor = "Red")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("DiffCassa1", AppearanceItemType = "ViewItem", TargetItems = "DifferenzaCassa", Criteria = "DifferenzaCassa>4", BackColor = "Yellow")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("MovimentoChiuso", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "! IsNullOrEmpty(StampeDistinta)", Context = "ListView", BackColor = "LightSalmon")]
    [ImageName("incassi")]
    [DefaultClassOptions]
    public class ChiusuraCasse : MyFilterAziendaBaseObject, IMyRefreshListViewEvent
    {
        /// <summary>
        /// Payment fields come in pairs such as Bancomat and Bancomat2, and CalcoloCassa adds each
        /// member of a pair on its own.
        /// </summary>
        private decimal _BuoniPasto2;
        private decimal _ConadCard2;
        private decimal _CartaCredito2;
        private decimal _Bancomat2;
        /// <summary>
        /// Deposit slip this closing belongs to. Once it is non-null, the row is tinted in list
        /// views and this closing becomes a possible source for MonetaPrecedente in other closings
        /// of the same Cassetto.
        /// </summary>
        private StampaDistintaVersamento _StampeDistinta;
        /// <summary>
        /// Float left at this closing, which the Cassetto setter of another closing reads as its
        /// MonetaPrecedente.
        /// </summary>
        private decimal _MonetaFinale;
        /// <summary>
        /// Entered by hand, not computed; DifferenzaCassa subtracts it from CalcoloCassa.
        /// </summary>
        private decimal _TotaleCassaQuadratura;
        private decimal _UscitaCassa6;
        private decimal _UscitaCassa5;
        private decimal _UscitaCassa4;
        private decimal _UscitaCassa3;
        private decimal _UscitaCassa2;
        private decimal _UscitaCassa1;
        private decimal _AltriValori2;
        private decimal _AltriValori1;
        private decimal _Valuta;
        private decimal _BuoniSconto;
        private decimal _BuoniPasto;
        private decimal _ConadCard;
        private decimal _CartaCredito;
        private decimal _Bancomat;
        private decimal _Assegni;
        /// <summary>
        /// Banknote fields hold piece counts, not amounts; the matching TotaleNNN properties
        /// multiply them by the face value.
        /// </summary>
        private int _Banconote5;
        private int _Banconote10;
        private int _Banconote20;
        private int _Banconote50;
        private int _Banconote100;
        private int _Banconote200;
        private int _Banconote500;
        private decimal _Contanti3;
        private decimal _Contanti2;
        private decimal _Contanti1;
        private decimal _EntrataCassa11;
        private decimal _EntrataCassa10;
        private decimal _EntrataCassa9;
        private decimal _EntrataCassa8;
        private decimal _EntrataCassa7;
        private decimal _EntrataCassa6;
        private decimal _EntrataCassa5;
        private decimal _EntrataCassa4;
        private decimal _EntrataCassa3;
        private decimal _EntrataCassa2;
        private decimal _EntrataCassa1;
        /// <summary>
        /// Zero doubles as "not yet set": the Cassetto setter only fills it while it is 0.
        /// </summary>
        private decimal _MonetaPrecedente;
        private OperatoreCassa _OperatoreCassa;
        private DateTime _DataChiusura;
        private Cassetto _Cassetto;
        private Lavoratore _Lavoratore;

        /// <summary>
        /// Standard XPO constructor; the session passed here is the one the Cassetto setter queries
        /// for other closings.
        /// </summary>
        public ChiusuraCasse(DevExpress.Xpo.Session session) : base(session) {
        }
        /// <summary>
        /// Runs only when a new object is created, not when one is loaded from the database. No
        /// defaults are assigned here, so every amount and count starts at zero and DataChiusura at
        /// DateTime.MinValue.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// The non-unique index supports lookups by date while letting several closings share the
        /// same timestamp. The required rule blocks saving while the date is empty, and mask G
        /// shows both date and time.
        /// </summary>
        [Indexed(Unique = false)]
        [RuleRequiredField("", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "G")]
        public DateTime DataChiusura
        {
            get { return _DataChiusura; }
            set { SetPropertyValue(nameof(DataChiusura), ref _DataChiusura, value); }
        }
        /// <summary>
        /// Required on save, unlike Lavoratore below, which has no validation rule.
        /// </summary>
        [RuleRequiredField("", DefaultContexts.Save)]
        public OperatoreCassa OperatoreCassa
        {
            get { return _OperatoreCassa; }
            set { SetPropertyValue<OperatoreCassa>(nameof(OperatoreCassa), ref _OperatoreCassa, value); }
        }
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue<Lavoratore>(nameof(Lavoratore), ref _Lavoratore, value); }
        }
        /// <summary>
        /// ImmediatePostData commits the choice as soon as it is picked, so the setter's lookup
        /// runs and the copied MonetaPrecedente shows up in the view straight away.
        /// </summary>
        [ImmediatePostData]
        public Cassetto Cassetto
        {
            get { return _Cassetto; }
            set
            {
                // The new drawer is stored first so that this.Cassetto in the query below already
                // refers to it.
                SetPropertyValue<Cassetto>(nameof(Cassetto), ref _Cassetto, value);
                // Recupera l'ultimo valore di chiusura della cassa
                if (!IsLoading && !IsSaving && MonetaPrecedente == 0)
                {
                    // Finds another live closing of the same drawer that is on a deposit slip,
                    // excluding this record. FindObject returns the first match with no ordering,
                    // so which earlier closing is picked is not guaranteed to be the latest.
                    ChiusuraCasse chiusuracassa = (ChiusuraCasse)Session.FindObject<ChiusuraCasse>(CriteriaOperator.Parse("Cassetto==? and StampeDistinta is not null and GCRecord is NUll and Oid<> ?", this.Cassetto, this.Oid));
                    // With no matching closing, MonetaPrecedente stays 0, so picking a drawer
                    // again later repeats the lookup.
                    if (chiusuracassa != null)
                    {
                        // Assigned through the property so a change notice is raised. Once the
                        // value is non-zero, later drawer changes no longer overwrite it; for
                        // example, a copied 150.00 stays 150.00 after switching drawer. If the
                        // copied MonetaFinale was itself 0, the lookup can run again.
                        MonetaPrecedente = chiusuracassa.MonetaFinale;
                    }
                }
            }
        }
        /// <summary>
        /// Float carried over from another closing; CalcoloCassa subtracts it, so it offsets
        /// MonetaFinale when both hold the same amount.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("DisplayFormat", "n2")]
        public decimal MonetaPrecedente
        {
            get { return _MonetaPrecedente; }
            set { SetPropertyValue(nameof(MonetaPrecedente), ref _MonetaPrecedente, value); }
        }
        #region Tabbed entrate
        /// <summary>
        /// The eleven EntrataCassa fields are summed by TotaleEntrateCassa, which CalcoloCassa
        /// subtracts.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa1
        {
            get { return _EntrataCassa1; }
            set { SetPropertyValue(nameof(EntrataCassa1), ref _EntrataCassa1, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa2
        {
            get { return _EntrataCassa2; }
            // SetPropertyValue returns true only when the stored value actually changed. In that
            // case a change notice for TotaleEntrateCassa is raised too, so anything bound to the
            // total refreshes.
            set { if (SetPropertyValue(nameof(EntrataCassa2), ref _EntrataCassa2, value)) OnChanged(nameof(TotaleEntrateCassa)); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa3
        {
            get { return _EntrataCassa3; }
            set { SetPropertyValue(nameof(EntrataCassa3), ref _EntrataCassa3, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa4
        {
            get { return _EntrataCassa4; }
            set { SetPropertyValue(nameof(EntrataCassa4), ref _EntrataCassa4, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa5
        {
            get { return _EntrataCassa5; }
            set { SetPropertyValue(nameof(EntrataCassa5), ref _EntrataCassa5, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa6
        {
            get { return _EntrataCassa6; }
            set { SetPropertyValue(nameof(EntrataCassa6), ref _EntrataCassa6, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa7
        {
            get { return _EntrataCassa7; }
            set { SetPropertyValue(nameof(EntrataCassa7), ref _EntrataCassa7, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa8
        {
            get { return _EntrataCassa8; }
            set { SetPropertyValue(nameof(EntrataCassa8), ref _EntrataCassa8, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa9
        {
            get { return _EntrataCassa9; }
            set { SetPropertyValue(nameof(EntrataCassa9), ref _EntrataCassa9, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa10
        {
            get { return _EntrataCassa10; }
            set { SetPropertyValue(nameof(EntrataCassa10), ref _EntrataCassa10, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal EntrataCassa11
        {
            get { return _EntrataCassa11; }
            set { SetPropertyValue(nameof(EntrataCassa11), ref _EntrataCassa11, value); }
        }
        /// <summary>
        /// Read-only, so XPO keeps no column for it and it is recomputed on every read. For
        /// example, EntrataCassa1 = 10 and EntrataCassa2 = 5.50 with the rest at 0 give 15.50.
        /// </summary>
        public decimal TotaleEntrateCassa
        {
            get { return EntrataCassa1 + EntrataCassa2 + EntrataCassa3 + EntrataCassa4 + EntrataCassa5 + EntrataCassa6 + EntrataCassa7 + EntrataCassa8 + EntrataCassa9 + EntrataCassa10 + EntrataCassa11; }
        }
        #endregion
        #region Tabbed pagine Banconote
        /// <summary>
        /// Contanti1 to Contanti3 are amounts entered directly rather than counts. They go into
        /// TotaleBanconote but not into TotaleBanconoteCarta.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Contanti1
        {
            get { return _Contanti1; }
            set { SetPropertyValue(nameof(Contanti1), ref _Contanti1, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Contanti2
        {
            get { return _Contanti2; }
            set { SetPropertyValue(nameof(Contanti2), ref _Contanti2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Contanti3
        {
            get { return _Contanti3; }
            set { SetPropertyValue(nameof(Contanti3), ref _Contanti3, value); }
        }
        /// <summary>
        /// Whole-piece count, hence the n0 mask instead of n2.
        /// </summary>
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote500
        {
            get { return _Banconote500; }
            set { SetPropertyValue(nameof(Banconote500), ref _Banconote500, value); }
        }
        public decimal Totale500
        {
            // The multiplication is done in int and only then widened to decimal, so the product
            // is limited to the int range before conversion. For example, 3 notes give 1500.
            get { return (Banconote500 * 500); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote200
        {
            get { return _Banconote200; }
            set { SetPropertyValue(nameof(Banconote200), ref _Banconote200, value); }
        }
        public decimal Totale200
        {
            // For example, 2 notes give 400.
            get { return (Banconote200 * 200); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote100
        {
            get { return _Banconote100; }
            set { SetPropertyValue(nameof(Banconote100), ref _Banconote100, value); }
        }
        public decimal Totale100
        {
            // For example, 4 notes give 400.
            get { return (Banconote100 * 100); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote50
        {
            get { return _Banconote50; }
            set { SetPropertyValue(nameof(Banconote50), ref _Banconote50, value); }
        }
        public decimal Totale50
        {
            // For example, 3 notes give 150.
            get { return (Banconote50 * 50); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote20
        {
            get { return _Banconote20; }
            set { SetPropertyValue(nameof(Banconote20), ref _Banconote20, value); }
        }
        public decimal Totale20
        {
            // For example, 5 notes give 100.
            get { return (Banconote20 * 20); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote10
        {
            get { return _Banconote10; }
            set { SetPropertyValue(nameof(Banconote10), ref _Banconote10, value); }
        }
        public decimal Totale10
        {
            // For example, 6 notes give 60.
            get { return (Banconote10 * 10); }
        }
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public int Banconote5
        {
            get { return _Banconote5; }
            set { SetPropertyValue(nameof(Banconote5), ref _Banconote5, value); }
        }
        public decimal Totale5
        {
            // For example, 7 notes give 35.
            get { return (Banconote5 * 5); }
        }
        /// <summary>
        /// Paper notes only: the seven TotaleNNN subtotals without Contanti1 to Contanti3. For
        /// example, 2 notes of 50 and 3 of 20 give 160.
        /// </summary>
        public decimal TotaleBanconoteCarta
        {
            get { return Totale5 + Totale10 + Totale20 + Totale50 + Totale100 + Totale200 + Totale500; }
        }
        /// <summary>
        /// The same subtotals plus Contanti1 to Contanti3; CalcoloCassa uses this one, not
        /// TotaleBanconoteCarta. With the 160 above and Contanti1 = 12.30, it gives 172.30.
        /// </summary>
        public decimal TotaleBanconote
        {
            get { return Totale5 + Totale10 + Totale20 + Totale50 + Totale100 + Totale200 + Totale500 + Contanti1 + Contanti2 + Contanti3; }
        }
        #endregion
        #region Tabbed pagine Altre voci
        /// <summary>
        /// Entered as a plain amount and added unchanged to CalcoloCassa, like the other values in
        /// this region.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Bancomat
        {
            get { return _Bancomat; }
            set { SetPropertyValue(nameof(Bancomat), ref _Bancomat, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Bancomat2
        {
            get { return _Bancomat2; }
            set { SetPropertyValue(nameof(Bancomat2), ref _Bancomat2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal CartaCredito
        {
            get { return _CartaCredito; }
            set { SetPropertyValue(nameof(CartaCredito), ref _CartaCredito, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal CartaCredito2
        {
            get { return _CartaCredito2; }
            set { SetPropertyValue(nameof(CartaCredito2), ref _CartaCredito2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal ConadCard
        {
            get { return _ConadCard; }
            set { SetPropertyValue(nameof(ConadCard), ref _ConadCard, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal ConadCard2
        {
            get { return _ConadCard2; }
            set { SetPropertyValue(nameof(ConadCard2), ref _ConadCard2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal BuoniPasto
        {
            get { return _BuoniPasto; }
            set { SetPropertyValue(nameof(BuoniPasto), ref _BuoniPasto, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal BuoniPasto2
        {
            get { return _BuoniPasto2; }
            set { SetPropertyValue(nameof(BuoniPasto2), ref _BuoniPasto2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal BuoniSconto
        {
            get { return _BuoniSconto; }
            set { SetPropertyValue(nameof(BuoniSconto), ref _BuoniSconto, value); }
        }
        /// <summary>
        /// Added to CalcoloCassa as a plain amount; no exchange conversion is applied anywhere in
        /// this class.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Valuta
        {
            get { return _Valuta; }
            set { SetPropertyValue(nameof(Valuta), ref _Valuta, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal AltriValori1
        {
            get { return _AltriValori1; }
            set { SetPropertyValue(nameof(AltriValori1), ref _AltriValori1, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal AltriValori2
        {
            get { return _AltriValori2; }
            set { SetPropertyValue(nameof(AltriValori2), ref _AltriValori2, value); }
        }
        /// <summary>
        /// Added to CalcoloCassa as entered, alongside the card and voucher amounts.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal Assegni
        {
            get { return _Assegni; }
            set { SetPropertyValue(nameof(Assegni), ref _Assegni, value); }
        }
        /// <summary>
        /// Kept in this region but, unlike the values around it, it is also what another closing of
        /// the same drawer copies into its MonetaPrecedente once this closing has a deposit slip.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal MonetaFinale
        {
            get { return _MonetaFinale; }
            set { SetPropertyValue(nameof(MonetaFinale), ref _MonetaFinale, value); }
        }
        #endregion
        #region Tabbed pagine Uscite cassa
        /// <summary>
        /// The six UscitaCassa fields feed TotaleUscitaCassa, which CalcoloCassa adds rather than
        /// subtracts.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa1
        {
            get { return _UscitaCassa1; }
            set { SetPropertyValue(nameof(UscitaCassa1), ref _UscitaCassa1, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa2
        {
            get { return _UscitaCassa2; }
            set { SetPropertyValue(nameof(UscitaCassa2), ref _UscitaCassa2, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa3
        {
            get { return _UscitaCassa3; }
            set { SetPropertyValue(nameof(UscitaCassa3), ref _UscitaCassa3, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa4
        {
            get { return _UscitaCassa4; }
            set { SetPropertyValue(nameof(UscitaCassa4), ref _UscitaCassa4, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa5
        {
            get { return _UscitaCassa5; }
            set { SetPropertyValue(nameof(UscitaCassa5), ref _UscitaCassa5, value); }
        }
        [ModelDefault("EditMask", "n2")]
        [ImmediatePostData()]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public decimal UscitaCassa6
        {
            get { return _UscitaCassa6; }
            set { SetPropertyValue(nameof(UscitaCassa6), ref _UscitaCassa6, value); }
        }
        /// <summary>
        /// For example, UscitaCassa1 = 20 and UscitaCassa3 = 7.50 give 27.50.
        /// </summary>
        public decimal TotaleUscitaCassa
        {
            get { return UscitaCassa1 + UscitaCassa2 + UscitaCassa3 + UscitaCassa4 + UscitaCassa5 + UscitaCassa6; }
        }
        #endregion

        /// <summary>
        /// Read-only derived total: all counted money and other values plus MonetaFinale, minus
        /// MonetaPrecedente and TotaleEntrateCassa, plus TotaleUscitaCassa. Worked example:
        /// TotaleBanconote 500, Bancomat 200, MonetaFinale 100, MonetaPrecedente 80,
        /// TotaleEntrateCassa 20 and TotaleUscitaCassa 30 give 500+200+100-80-20+30 = 730.
        /// </summary>
        public decimal CalcoloCassa
        {
            get
            {
                // Totali cassa
                return TotaleBanconote + AltriValori1 + AltriValori2 + Valuta + BuoniSconto + BuoniPasto + BuoniPasto2 + ConadCard + ConadCard2 + CartaCredito + CartaCredito2 + Bancomat + Bancomat2 + Assegni + MonetaFinale - MonetaPrecedente - TotaleEntrateCassa + TotaleUscitaCassa;
            }
        }
        /// <summary>
        /// Entered figure the computed total is compared with; ImmediatePostData makes
        /// DifferenzaCassa refresh in the view as soon as it is typed.
        /// </summary>
        [ModelDefault("EditMask", "n2")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ImmediatePostData()]
        public decimal TotaleCassaQuadratura
        {
            get { return _TotaleCassaQuadratura; }
            set { SetPropertyValue(nameof(TotaleCassaQuadratura), ref _TotaleCassaQuadratura, value); }
        }
        /// <summary>
        /// Derived and never stored, so its colour rules are re-evaluated from current values. A
        /// positive result means CalcoloCassa exceeds the entered figure.
        /// </summary>
        public decimal DifferenzaCassa
        {
            get
            {
                // With CalcoloCassa at 730, an entered 725 gives 5, which shows yellow. An entered
                // 736 gives -6, which shows red, and 728 gives 2, which keeps the default colour.
                return CalcoloCassa - TotaleCassaQuadratura;
            }
        }
        /// <summary>
        /// One end of the DistintaChiusureCassa association with StampaDistintaVersamento. Setting
        /// it tints the list-view row and makes this closing visible to the MonetaPrecedente lookup
        /// of other closings on the same drawer.
        /// </summary>
        [Association("DistintaChiusureCassa", typeof(StampaDistintaVersamento))]
        public StampaDistintaVersamento StampeDistinta
        {
            get { return _StampeDistinta; }
            set { SetPropertyValue<StampaDistintaVersamento>(nameof(StampeDistinta), ref _StampeDistinta, value); }
        }
    }
}
