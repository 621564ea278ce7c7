/*
 * Defines a kind of training course: a name, length in hours, validity in years or a lifetime
 * flag, a grouping code, and an optional prerequisite course of the same type. Each course also
 * holds a many-to-many style collection of Lavoratore objects for which it is mandatory. The
 * license is checked once per type in the static constructor. Deletion is hidden only in one
 * nested list view reached from a worker.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base.General;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Filtering;
using DevExpress.Persistent.AuditTrail;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.EasyTesting;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;

namespace XPVisiteMediche.Module
{
    [ImageName("BO_Category")]
    [DefaultClassOptions]
    [DefaultProperty("TipoDelCorso")]
    [Appearance("NestedLavoratore3", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "'True' = 'True'", TargetItems = "Delete", AppearanceItemType = "Action", Context = "Lavoratore_CorsiObbligatoriDeiLavoratori_ListView")]
    [LicenseProvider(typeof(License.LicenceChecker))]
    public class TipoCorso : MyFilterGruppoAziendeBaseObject, IFilteringCriterion, IMyRefreshListViewEvent
    {
        static TipoCorso()
        {
            // Throws a LicenseException if the checker refuses, before any instance can be made.
            LicenseManager.Validate(typeof(TipoCorso));
        }

        public TipoCorso(Session session)
          : base(session)
        {
        }
        [Size(90)]
        public string TipoDelCorso
        {
            get { return _TipoDelCorso; }
            // This setter passes the property name as a literal, so renaming the property requires
            // changing the string too.
            set { SetPropertyValue<string>("TipoDelCorso", ref _TipoDelCorso, value); }
        }
        public double DurataInOre
        {
            get { return _DurataInOre; }
            set { SetPropertyValue<double>(nameof(DurataInOre), ref _DurataInOre, value); }
        }
        public double ValiditaInAnni
            {
            get { return _ValiditaInAnni; }
            set { SetPropertyValue<double>(nameof(ValiditaInAnni), ref _ValiditaInAnni, value); }
        }
        public bool ValevoleAVita
            {
            get { return _ValevoleAVita; }
            set { SetPropertyValue<bool>(nameof(ValevoleAVita), ref _ValevoleAVita, value); }
        }
        /// <summary>
        /// Size(10) caps the stored grouping code at ten characters.
        /// </summary>
        [Size(10)]
        public string RaggruppaConCodice
        {
            get { return _RaggruppaConCodice; }
            set { SetPropertyValue<string>(nameof(RaggruppaConCodice), ref _RaggruppaConCodice, value); }
        }
        /// <summary>
        /// A reference to another TipoCorso; nothing here stops a course from naming itself or
        /// forming a cycle.
        /// </summary>
        public TipoCorso CorsoPropedeutico
            {
            get { return _CorsoPropedeutico; }
            set { SetPropertyValue<TipoCorso>(nameof(CorsoPropedeutico), ref _CorsoPropedeutico, value); }
        }

        /// <summary>
        /// NonCloneable keeps the workers list out of copies made by the clone feature, so a cloned
        /// course starts with no mandatory workers.
        /// </summary>
        [Association("CorsiObbligo-Lavoratori", typeof(Lavoratore)), NonCloneable()]
        public XPCollection CorsoObbligatorioPerLavoratore
        {
            // GetCollection loads the associated Lavoratore objects lazily, by the property's
            // name; the string must match the property.
            get { return GetCollection("CorsoObbligatorioPerLavoratore"); }
        }
        private string _TipoDelCorso;
        private double _DurataInOre;
        private double _ValiditaInAnni;
        private bool _ValevoleAVita;
        private string _RaggruppaConCodice;
        private TipoCorso _CorsoPropedeutico;
        /// <summary>
        /// Only calls the base class, so new courses start with zero hours, zero years and
        /// ValevoleAVita false.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}
