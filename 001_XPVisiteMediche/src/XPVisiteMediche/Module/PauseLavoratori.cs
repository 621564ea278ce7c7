/*
 * Stores a worker's break start as a persistent record that links one Lavoratore to an InizioPausa
 * date and time. It inherits its company-related behaviour from MyFilterAziendaBaseObject.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions] [LicenseProvider(typeof(ClWELTERENLicenseProvider))][ImageName("pausa")]
    public class PauseLavoratori : MyFilterAziendaBaseObject{
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PauseLavoratori() {
            LicenseManager.Validate(typeof(PauseLavoratori));
        }

        /// <summary>
        /// Hands the current user's OID and the company code on to the base class; the one-argument
        /// constructor passes only the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PauseLavoratori(Session session,Guid currentUserOID, Guid codiceAzienda)
            : base(session, currentUserOID, codiceAzienda) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PauseLavoratori(Session session) : base(session){
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// "{0:f}" displays the long date with short time, while the "G" mask edits general date
        /// with long time, so seconds can be typed but are not shown.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:f}")]
        [ModelDefault("EditMask", "G")]
        public DateTime InizioPausa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _InizioPausa; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetPropertyValue(nameof(InizioPausa), ref _InizioPausa, value); }
        }
        private Lavoratore _Lavoratore;
        public Lavoratore Lavoratore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Lavoratore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue<Lavoratore>(nameof(Lavoratore), ref _Lavoratore, value);
            }
        }

        private DateTime _InizioPausa;
}
}
