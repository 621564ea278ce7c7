/*
 * Two non-persisted parameter objects hold values typed into pop-up dialogs. The first holds a
 * worker, a start and end date, and a flag. Its worker and dates must be filled in when validation
 * runs in the "DialogOK" context. The second holds a day, a department and a hidden date. Each
 * static GetInstance builds a fresh object in the caller's Session, so whatever reads the values
 * back must use that same instance.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Scheduler;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [NonPersistent]
    public class OreOrdinareImpostaLavoroAltraFiliale : BaseObject {
        public OreOrdinareImpostaLavoroAltraFiliale(Session session) : base(session) { }
        /// <summary>
        /// Returns a new object on every call and never reuses an earlier one, so a value set on
        /// one instance is not seen by the next.
        /// </summary>
        public static OreOrdinareImpostaLavoroAltraFiliale GetInstance(Session session) {
            return new OreOrdinareImpostaLavoroAltraFiliale(session);
        }
        public override void AfterConstruction() {
            base.AfterConstruction(); // Place here your initialization code.
        }

        /// <summary>
        /// The rule is checked only in the "DialogOK" context, so a missing worker blocks
        /// confirming the dialog but not other validation passes.
        /// </summary>
        [RuleRequiredField("RuleRequiredFieldRepLavoratore5", "DialogOK")]
        public Lavoratore Lavoratore {
            get {
                return _Lavoratore;
            }
            set {
                // SetPropertyValue stores the value into the backing field and raises
                // property-change notification, so bound editors and validation see the update.
                SetPropertyValue("Lavoratore", ref _Lavoratore, value);
            }
        }

        /// <summary>
        /// A DateTime is never null, so until the user picks a value the field holds
        /// DateTime.MinValue.
        /// </summary>
        [RuleRequiredField("RuleRequiredFieldDT5", "DialogOK")]
        public DateTime DataInizio {
            get { return _DataInizio; }
            set { SetPropertyValue("DataInizio", ref _DataInizio, value); }
        }

        [RuleRequiredField("RuleRequiredDT6", "DialogOK")]
        public DateTime DataFine {
            get { return _DataFine; }
            set { SetPropertyValue("DataFine", ref _DataFine, value); }
        }

        /// <summary>
        /// Not required: when unset it stays false, and the dialog can still be confirmed.
        /// </summary>
        public Boolean ImpostaLavoroAltraFiliale {
            get {
                return _ImpostaLavoroAltraFiliale;
            }
            set {
                SetPropertyValue("ImpostaLavoroAltraFiliale", ref _ImpostaLavoroAltraFiliale, value);
            }
        }


        bool _ImpostaLavoroAltraFiliale;

        Lavoratore _Lavoratore;
        DateTime _DataFine;
        DateTime _DataInizio;
    }



    [NonPersistent]
    [DefaultClassOptions]
    [ImageName("date_time")]
    public class TabellaOrarioCopiaGiornodaTimbraturePopUp : BaseObject {
        // Fields...
        private DateTime _DataInizioGiorno;
        private Reparto _Reparto;
        private DateTime _DataGiornoHide;


        public TabellaOrarioCopiaGiornodaTimbraturePopUp(Session session) : base(session) { }
        public static TabellaOrarioCopiaGiornodaTimbraturePopUp GetInstance(Session session) {
            return new TabellaOrarioCopiaGiornodaTimbraturePopUp(session);
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        public DateTime DataInizioGiorno {
            get {
                return _DataInizioGiorno;
            }
            set {
                SetPropertyValue("DataInizioGiorno", ref _DataInizioGiorno, value);
            }
        }

        public Reparto Reparto {
            get {
                return _Reparto;
            }
            set {
                SetPropertyValue("Reparto", ref _Reparto, value);
            }
        }

        /// <summary>
        /// Hidden from generated views yet still readable and writable from code, which makes it a
        /// place to carry a date the user should not edit.
        /// </summary>
        [Browsable(false)]
        public DateTime DataGiornoHide {
            get {
                return _DataGiornoHide;
            }
            set {
                SetPropertyValue("DataGiornoHide", ref _DataGiornoHide, value);
            }
        }

    }
}
