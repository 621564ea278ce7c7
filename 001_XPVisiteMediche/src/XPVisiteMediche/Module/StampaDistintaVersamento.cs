/*
 * Defines a persistent XPO business object for a cash deposit slip that records banknote counts by
 * denomination and links a set of ChiusuraCasse records. The totals per denomination and the
 * overall banknote total come from the counts stored on the object itself. Every other total is an
 * aggregate expression evaluated over the linked ChiusureCassa collection each time it is read, so
 * none of them is stored. A new instance takes the current time as DataStampa and gets its
 * IDStampa from XpoServerId. Deleting an instance first clears StampeDistinta on each closing that
 * points to it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using FileSystemData.BusinessObjects;


namespace XPVisiteMediche.Module
{
    [LicenseProvider(typeof(DetailViewLicenseProvider))]
    [DefaultClassOptions()]
    [ImageName("versamenti")]
    [DefaultProperty(@"DataStampa")]
    public class StampaDistintaVersamento : MyFilterAziendaBaseObject, IMyRefreshListViewEvent
    {
        System.DateTime _DataStampa;
        /// <summary>
        /// Runs once, before the type is first used. LicenseManager.Validate throws when the
        /// provider named in the LicenseProvider attribute grants no license, and the type then
        /// cannot be created.
        /// </summary>
        static StampaDistintaVersamento()
        {
            LicenseManager.Validate(typeof(StampaDistintaVersamento));
        }
        public StampaDistintaVersamento(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not for objects loaded from the database,
        /// so both defaults below are applied once per slip.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            DataStampa = DateTime.Now;

            // The next value is requested through the object layer of the session returned by
            // CALHelperClass.CALRitornaParentSession rather than through this object's own
            // session.
            IDStampa = XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(this.Session).ObjectLayer, "IDStampa");
        }

        public DateTime DataStampa
        {
            get { return _DataStampa; }
            set { SetPropertyValue("DataStampa", ref _DataStampa, value); }
        }

        /// <summary>
        /// ImmediatePostData makes the editor post each change to a count at once, so the dependent
        /// Totale properties and TotaleBanconote refresh in the view while the user types.
        /// </summary>
        int _Banconote500;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote500
        {
            get { return _Banconote500; }
            set { SetPropertyValue("Banconote500", ref _Banconote500, value); }
        }
        /// <summary>
        /// Totals like this one have no setter, so XPO does not persist them. The multiplication is
        /// done in int and then widened to decimal, so it is exact only while count × 500 fits in
        /// an int.
        /// </summary>
        public decimal Totale500
        {
            get { return Banconote500 * 500; }
        }
        int _Banconote200;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote200
        {
            get { return _Banconote200; }
            set { SetPropertyValue("Banconote200", ref _Banconote200, value); }
        }
        public decimal Totale200
        {
            get { return Banconote200 * 200; }
        }
        int _Banconote100;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote100
        {
            get { return _Banconote100; }
            set { SetPropertyValue("Banconote100", ref _Banconote100, value); }
        }
        public decimal Totale100
        {
            get { return Banconote100 * 100; }
        }
        int _Banconote50;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote50
        {
            get { return _Banconote50; }
            set { SetPropertyValue("Banconote50", ref _Banconote50, value); }
        }
        public decimal Totale50
        {
            get { return Banconote50 * 50; }
        }
        int _Banconote20;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote20
        {
            get { return _Banconote20; }
            set { SetPropertyValue("Banconote20", ref _Banconote20, value); }
        }
        public decimal Totale20
        {
            get { return Banconote20 * 20; }
        }
        int _Banconote10;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote10
        {
            get { return _Banconote10; }
            set { SetPropertyValue("Banconote10", ref _Banconote10, value); }
        }
        public decimal Totale10
        {
            get { return Banconote10 * 10; }
        }
        int _Banconote5;
        [ModelDefault("DisplayFormat", "n0")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        [ModelDefault("EditMask", "n0")]
        [ImmediatePostData]
        public int Banconote5
        {
            get { return _Banconote5; }
            set { SetPropertyValue("Banconote5", ref _Banconote5, value); }
        }
        public decimal Totale5
        {
            get { return Banconote5 * 5; }
        }

        /// <summary>
        /// This is derived only from the counts entered on this slip and not from the linked
        /// closings. For example, 2 notes of 500, 3 of 50 and 1 of 5 give 1000 + 150 + 5 = 1155.
        /// </summary>
        public decimal TotaleBanconote
        {
            get { return Totale5 + Totale10 + Totale20 + Totale50 + Totale100 + Totale200 + Totale500; }
        }

        System.DateTime _DataChiusura;
        /// <summary>
        /// The Save rule reads the getter, so once closings are linked it checks the computed
        /// maximum date instead of the stored field.
        /// </summary>
        [RuleRequiredField("", DefaultContexts.Save)]
        public DateTime DataChiusura
        {
            // With at least one linked closing, the date is the latest DataChiusura among them and the
            // stored value is ignored; the stored value is returned only while the collection is
            // empty. A value set here is therefore overwritten on display as soon as a closing is
            // linked.
            get { if (this.ChiusureCassa.Count > 0) return Convert.ToDateTime(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Max(DataChiusura)"))); else return _DataChiusura; }
            set { SetPropertyValue("DataChiusura", ref _DataChiusura, value); }
        }

        /// <summary>
        /// Each aggregate below is evaluated again over the linked ChiusureCassa collection on
        /// every read. If the evaluation yields null, Convert.ToDecimal turns it into 0.
        /// </summary>
        public decimal TotaleContantiChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(TotaleBanconote)")));
            }
        }

        public decimal TotaleBanconoteChiusure
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(TotaleBanconoteCarta)")));
            }
        }

        public decimal TotaleBancomatChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(Bancomat)")));
            }
        }

        public decimal TotaleCartaCreditoChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(CartaCredito)")));
            }
        }

        /// <summary>
        /// This combines the credit card and debit card sums, so each of them is evaluated once
        /// more on every read of this property.
        /// </summary>
        public decimal TotaleCarte
        {
            get
            {
                return TotaleCartaCreditoChiusureSingole + TotaleBancomatChiusureSingole;
            }
        }

        public decimal TotaleConadCardChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(ConadCard)")));
            }
        }

        public decimal TotaleBuoniPastoChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(BuoniPasto)")));
            }
        }

        public decimal TotaleBuoniPasto2ChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(BuoniPasto2)")));
            }
        }

        /// <summary>
        /// Adds the two meal-voucher aggregates. For example, closings summing to 40 and 15 give
        /// 55.
        /// </summary>
        public decimal TotaleBuoniPasto
        {
            get
            {
                return TotaleBuoniPastoChiusureSingole + TotaleBuoniPasto2ChiusureSingole;
            }
        }

        public decimal TotaleBuoniScontoChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(BuoniSconto)")));
            }
        }

        public decimal TotaleAltriValoriChiusureSingole
        {
            get
            {
                // Both fields are added together for each closing before summing. For example,
                // closings with (10, 5) and (0, 3) give 18.
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(AltriValori1 + AltriValori2)")));
            }
        }

        public decimal TotaleValutaChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(Valuta)")));
            }
        }

        public decimal TotaleAssegniChiusureSingole
        {
            get
            {
                return Convert.ToDecimal(this.Evaluate(CriteriaOperator.Parse("ChiusureCassa[][].Sum(Assegni)")));
            }
        }

        int _PNGenerata;
        public int PNGenerata
        {
            get { return _PNGenerata; }
            set { SetPropertyValue("PNGenerata", ref _PNGenerata, value); }
        }

        /// <summary>
        /// The aggregate expressions above and the DataChiusura getter all read this collection.
        /// Adding or removing a closing here changes every computed total.
        /// </summary>
        [Association("DistintaChiusureCassa", typeof(ChiusuraCasse))]
        public XPCollection<ChiusuraCasse> ChiusureCassa
        {
            get
            {
                return GetCollection<ChiusuraCasse>("ChiusureCassa");
            }
        }

        /// <summary>
        /// This value is assigned in AfterConstruction and is then persisted like any other field.
        /// </summary>
        int _IDStampa;
        public int IDStampa
        {
            get { return _IDStampa; }
            set { SetPropertyValue("IDStampa", ref _IDStampa, value); }
        }

        /// <summary>
        /// The closings are looked up by a StampeDistinta = Oid query in the session rather than
        /// through ChiusureCassa. Each closing is then detached and saved, so none still references
        /// the deleted slip.
        /// </summary>
        protected override void OnDeleting()
        {
            foreach (ChiusuraCasse listFatture in new XPCollection<ChiusuraCasse>(this.Session, CriteriaOperator.Parse("StampeDistinta = ?", this.Oid)))
            {
                listFatture.StampeDistinta = null;
                listFatture.Save();
            }

            // XPO's own delete handling runs only after the closings have been unlinked.
            base.OnDeleting();

        }
    }
}
