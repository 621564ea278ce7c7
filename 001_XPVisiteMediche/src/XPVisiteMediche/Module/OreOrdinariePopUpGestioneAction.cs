/*
 * Non-persistent XAF object behind a popup dialog that collects a Lavoratore, a
 * DataInizio–DataFine range and one double for each weekday. Choosing a Lavoratore fills the seven
 * weekday values from that Lavoratore, and the user may then edit them. When validation runs for
 * the DialogOK context, the Lavoratore and both dates are required. The hidden GiorniTraDate
 * property raises a warning rather than an error when the range is longer than 35 days. Nothing
 * here stores the values anywhere; the object lives only in its Session.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using BasicExeMethod;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.StateMachine;
using FileSystemData;
using System.Web;
using Humanizer;
using BelbenoFramework.Module;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("oreordinarie")]
    [NonPersistent]
    public class OreOrdinariePopUpGestioneAction : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public OreOrdinariePopUpGestioneAction(Session session)
            : base(session) {
        }
        public static OreOrdinariePopUpGestioneAction GetInstance(Session session)
        {
            return new OreOrdinariePopUpGestioneAction(session);
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [RuleRequiredField("RuleRequiredFieldLavoratore1", "DialogOK")]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set
            {
                SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value);
                // SetPropertyValue runs first so that the Lavoratore getter here returns the new
                // value. The copy is skipped while XPO loads or saves and when the value is null,
                // so clearing Lavoratore keeps the last weekday figures. Each non-null assignment
                // overwrites any edits the user made to them.
                if (!IsLoading && !IsSaving && Lavoratore != null) {
                    Domenica = Lavoratore.Domenica;
                    Lunedi = Lavoratore.Lunedi;
                    Martedi = Lavoratore.Martedi;
                    Mercoledi = Lavoratore.Mercoledi;
                    Giovedi = Lavoratore.Giovedi;
                    Venerdi = Lavoratore.Venerdi;
                    Sabato = Lavoratore.Sabato;
                }
            }
        }
        /// <summary>
        /// The rule fires when GiorniTraDate is false, and as a Warning the user can confirm and go
        /// on. SkipNullOrEmptyValues = false keeps it active even with default dates, and
        /// UsedProperties attaches the message to both date editors.
        /// </summary>
        [RuleFromBoolProperty("WarningGiorni35", "DialogOK", "Confermi periodo maggiore di 35 giorni ?", SkipNullOrEmptyValues = false, UsedProperties = "DataInizio,DataFine", ResultType = ValidationResultType.Warning)]
        [Browsable(false),NonPersistent]
        public bool GiorniTraDate {
            get {
                // Example: a CALDaysBetween result of 36 returns false and raises the warning,
                // while exactly 35 returns true, so the limit is inclusive. How the days are
                // counted is up to CALHelperClass.CALDaysBetween.
                if (CALHelperClass.CALDaysBetween(DataInizio, DataFine) > 35) return false; else return true;
            }
        }
        [RuleRequiredField("RuleRequiredFieldDI1", "DialogOK")]
        public DateTime DataInizio {
            get { return _DataInizio; }
            set { SetPropertyValue<DateTime>("DataInizio", ref _DataInizio, value); }
        }
        [RuleRequiredField("RuleRequiredFieldDF1", "DialogOK")]
        public DateTime DataFine {
            get { return _DataFine; }
            set { SetPropertyValue<DateTime>("DataFine", ref _DataFine, value); }
        }
        public double Lunedi
        {
            get { return _Lunedi; }
            set { SetPropertyValue<double>("Lunedi", ref _Lunedi, value); }
        }
        public double Martedi
        {
            get { return _Martedi; }
            set { SetPropertyValue<double>("Martedi", ref _Martedi, value); }
        }
        public double Mercoledi
        {
            get { return _Mercoledi; }
            set { SetPropertyValue<double>("Mercoledi", ref _Mercoledi, value); }
        }
        public double Giovedi
        {
            get { return _Giovedi; }
            set { SetPropertyValue<double>("Giovedi", ref _Giovedi, value); }
        }
        public double Venerdi
        {
            get { return _Venerdi; }
            set { SetPropertyValue<double>("Venerdi", ref _Venerdi, value); }
        }
        public double Sabato
        {
            get { return _Sabato; }
            set { SetPropertyValue<double>("Sabato", ref _Sabato, value); }
        }
        public double Domenica
        {
            get { return _Domenica; }
            set { SetPropertyValue<double>("Domenica", ref _Domenica, value); }
        }

        Lavoratore _Lavoratore;
        DateTime _DataFine;
        DateTime _DataInizio;
        double _Domenica;
        double _Sabato;
        double _Venerdi;
        double _Giovedi;
        double _Mercoledi;
        double _Martedi;
        double _Lunedi;
    }
}
