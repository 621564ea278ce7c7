/*
 * Holds a start and end time together with their normalized counterparts for a non-persistent
 * dialog created through GetInstance. The hidden flags OraInizioPresente and OraFinePresente drive
 * the two Appearance rules, which color each normalized time blue in the detail view when its flag
 * is true. Nothing here computes the normalized times or reads ForzaModifica, so the code that
 * opens the dialog must fill those values and set the flags.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions] [NonPersistent] [LicenseProvider(typeof(ClWELTERENLicenseProvider))][ImageName("registra")]
    [Appearance("OraInizio", AppearanceItemType = "ViewItem", TargetItems = "OraInizioNormalizzata", Context = "DetailView", Criteria = "OraInizioPresente = true", FontColor = "Blue")]
    [Appearance("OraFine", AppearanceItemType = "ViewItem", TargetItems = "OraFineNormalizzata", Context = "DetailView", Criteria = "OraFinePresente = true", FontColor = "Blue")]

	public class PopUpNormalizzaData : BaseObject
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PopUpNormalizzaData() {
            LicenseManager.Validate(typeof(PopUpNormalizzaData));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PopUpNormalizzaData(Session session) : base(session){}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Returns a new instance on each call; all times start as DateTime.MinValue and both flags
        /// as false, so neither normalized time is colored until the caller sets a flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PopUpNormalizzaData GetInstance(Session session) {
            PopUpNormalizzaData parametroPopUp;
            parametroPopUp = new PopUpNormalizzaData(session);
            return parametroPopUp;
        }


        private DateTime _OraInizio;
        /// <summary>
        /// The editor is named by its full type name as a string and resolved through the
        /// application model, so it must exist in the Windows module; HH:mm shows 24-hour time
        /// while the stored DateTime still carries a date part.
        /// </summary>
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("DisplayFormat", "HH:mm")]
        [ModelDefault("EditMask", "HH:mm")]
        public DateTime OraInizio {
            get { return _OraInizio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue(nameof(OraInizio), ref _OraInizio, value); }
        }
        private DateTime _OraFine;
        [ModelDefault("DisplayFormat", "HH:mm")]
        [ModelDefault("EditMask", "HH:mm")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        public DateTime OraFine {
            get { return _OraFine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue(nameof(OraFine), ref _OraFine, value); }
        }

        private DateTime _OraInizioNormalizzata;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "HH:mm")]
        [ModelDefault("DisplayFormat", "HH:mm")]
        public DateTime OraInizioNormalizzata {
            get { return _OraInizioNormalizzata; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue(nameof(OraInizioNormalizzata), ref _OraInizioNormalizzata, value); }
        }
        private DateTime _OraFineNormalizzata;
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor")]
        [ModelDefault("EditMask", "HH:mm")]
        [ModelDefault("DisplayFormat", "HH:mm")]
        public DateTime OraFineNormalizzata {
            get { return _OraFineNormalizzata; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue(nameof(OraFineNormalizzata), ref _OraFineNormalizzata, value); }
        }
        private bool _ForzaModifica;
        public bool ForzaModifica {
            get { return _ForzaModifica; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue<bool>(nameof(ForzaModifica), ref _ForzaModifica, value); }
        }

        private bool _OraInizioPresente;
        /// <summary>
        /// Browsable(false) hides the flag from views, yet the Appearance criteria still read it.
        /// </summary>
        [Browsable(false)]
        public bool OraInizioPresente {
            get { return _OraInizioPresente; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue<bool>(nameof(OraInizioPresente), ref _OraInizioPresente, value); }
        }
        private bool _OraFinePresente;
        [Browsable(false)]
        public bool OraFinePresente {
            get { return _OraFinePresente; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue<bool>(nameof(OraFinePresente), ref _OraFinePresente, value); }
        }
    }
}
