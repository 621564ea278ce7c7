/*
 * Holds the input of a dialog for entering a worker's ordinary hours over eight consecutive days
 * at once: a start date plus seven following days, each paired with an hours value. The object is
 * never stored and is created through GetInstance in the caller's session. The license provider is
 * checked once before the type can be used. The caller sets DataInizio, which fills Data1 to Data7
 * with the next seven days. The hours for each day are then read or edited, and Lavoratore must be
 * filled before the DialogOK validation passes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// NonPersistent keeps XPO from mapping this class to a table, so values entered in the dialog
    /// exist only on the in-memory object.
    /// </summary>
    [DefaultClassOptions] [NonPersistent] [LicenseProvider(typeof(ClWELTERENLicenseProvider))][ImageName("oreordinarie")]
    public class OreOrdinariePopUpInserisciVeloce : BaseObject {


        [MethodImpl(MethodImplOptions.NoInlining)]
        static OreOrdinariePopUpInserisciVeloce() {
            // Runs once before the type is first used; LicenseManager.Validate throws a
            // LicenseException when the provider grants no license, which surfaces as a
            // TypeInitializationException and makes every later use of the type fail too.
            LicenseManager.Validate(typeof(OreOrdinariePopUpInserisciVeloce));
        }

        /// <summary>
        /// Binds the object to the given XPO session; every date starts as DateTime.MinValue and
        /// every hours value as 0 until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OreOrdinariePopUpInserisciVeloce(Session session)
            : base(session) {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OreOrdinariePopUpInserisciVeloce GetInstance(Session session) {
            OreOrdinariePopUpInserisciVeloce parametroPopUp;
            parametroPopUp = new OreOrdinariePopUpInserisciVeloce(session);
            return parametroPopUp;
        }

        /// <summary>
        /// _OreDataInizio pairs with DataInizio, and each _OreDataN pairs with _DataN for N from 1
        /// to 7.
        /// </summary>
        private double _OreDataInizio;
        private double _OreData7;
        private double _OreData6;
        private double _OreData5;
        private double _OreData4;
        private double _OreData3;
        private double _OreData2;
        private double _OreData1;
        private DateTime _Data7;
        private DateTime _Data6;
        private DateTime _Data5;
        private DateTime _Data4;
        private DateTime _Data3;
        private DateTime _Data2;
        private DateTime _Data1;

        /// <summary>
        /// The rule is checked only in the DialogOK validation context, so Lavoratore may stay null
        /// while the dialog is being filled but must be set before it is confirmed.
        /// </summary>
        [RuleRequiredField("RuleRequiredFieldLavoratore2", "DialogOK")]
        public Lavoratore Lavoratore {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Lavoratore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value);
            }
        }

        private Lavoratore _Lavoratore;
        private DateTime _DataInizio;
        public DateTime DataInizio {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _DataInizio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("DataInizio", ref _DataInizio, value);
                // The derived days are skipped while XPO loads or saves the object; outside those
                // phases the cascade runs on every assignment, even one that repeats the current
                // value, so Data1 to Data7 are reset each time.
                if (IsLoading || IsSaving) return;
                // Each DataN is DataInizio plus N days with the same time of day: a start on a
                // Monday gives Data1 on Tuesday and Data7 on the next Monday, eight days in all.
                // Any manual change to a DataN is overwritten when DataInizio is set again, and
                // AddDays throws ArgumentOutOfRangeException if a result passes DateTime.MaxValue.
                Data1 = value.AddDays(1);
                Data2 = value.AddDays(2);
                Data3 = value.AddDays(3);
                Data4 = value.AddDays(4);
                Data5 = value.AddDays(5);
                Data6 = value.AddDays(6);
                Data7 = value.AddDays(7);
            }
        }

        /// <summary>
        /// Hours for DataInizio itself; like every OreDataN it is a plain double with no range
        /// check and no link to its date.
        /// </summary>
        public double OreDataInizio {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreDataInizio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreDataInizio", ref _OreDataInizio, value);
            }
        }
        /// <summary>
        /// Setting a DataN directly moves neither DataInizio nor the other days; the link runs only
        /// from DataInizio outward.
        /// </summary>
        public DateTime Data1  {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data1", ref _Data1, value);
            }
        }
        public double OreData1  {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData1", ref _OreData1, value);
            }
        }
        public DateTime Data2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data2", ref _Data2, value);
            }
        }
        public double OreData2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData2", ref _OreData2, value);
            }
        }
        public DateTime Data3 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data3", ref _Data3, value);
            }
        }
        public double OreData3 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData3", ref _OreData3, value);
            }
        }
        public DateTime Data4 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data4", ref _Data4, value);
            }
        }
        public double OreData4 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData4", ref _OreData4, value);
            }
        }
        public DateTime Data5 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data5", ref _Data5, value);
            }
        }
        public double OreData5 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData5", ref _OreData5, value);
            }
        }
        public DateTime Data6 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data6;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data6", ref _Data6, value);
            }
        }
        public double OreData6 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData6;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData6", ref _OreData6, value);
            }
        }
        public DateTime Data7 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _Data7;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue("Data7", ref _Data7, value);
            }
        }
        public double OreData7 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _OreData7;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetPropertyValue<double>("OreData7", ref _OreData7, value);
            }
        }
    }
}
