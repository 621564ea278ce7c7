/*
 * Defines a stored SMS record, derived from MyFilterAziendaBaseObject, that holds a sender number,
 * a recipient number, message text and a send time. A validation rule on the class requires the
 * recipient number to be at least 12 characters long in the InvioSMSAction context. Every property
 * stores its value through XPO's SetPropertyValue, and AfterConstruction sets no defaults of its
 * own. License validation runs in both the static and the instance constructors.
 */
namespace XPVisiteMediche.Module {
    #region Imports
    
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using DevExpress.Xpo.Metadata;
    
    using XPVisiteMediche.Module;
    #endregion
    
    [ImageNameAttribute("sms")]
    [RuleCriteriaAttribute("InvioSMS1", "InvioSMSAction", "Not (Len(NumeroDestinatario)<12)", "Numero troppo corto, aggiungere prefisso internazionale 39 per Italia", SkipNullOrEmptyValues=false)]
    [LicenseProviderAttribute(typeof(LicenseProviders.LicenseKeyProvider))]
    [DefaultClassOptionsAttribute()]
    public class InvioSMS : MyFilterAziendaBaseObject {
        
        private string _MittenteNumero;
        
        /// <summary>
        /// DateTime is not nullable, so the field holds DateTime.MinValue until a value is
        /// assigned.
        /// </summary>
        private System.DateTime _DataSpedizioneSMS;

        private string _TestoMessagio;

        private string _NumeroDestinatario;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InvioSMS(DevExpress.Xpo.Session session) : 
                base(session) {
            // Runs on every construction with a session, including objects XPO builds while
            // loading.
            ValidateLicense();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction() {
            // Nothing is initialised here, so a new record starts with null strings and a send
            // date of DateTime.MinValue.
            base.AfterConstruction();
        }

        public string MittenteNumero {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _MittenteNumero;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // SetPropertyValue stores the value and raises XPO's change notification, so the
                // object is marked modified and bound editors update.
                base.SetPropertyValue<string>(nameof(MittenteNumero), ref _MittenteNumero, value);
            }
        }
        
        public string NumeroDestinatario {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _NumeroDestinatario;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.SetPropertyValue<string>(nameof(NumeroDestinatario), ref _NumeroDestinatario, value);
            }
        }
        
        /// <summary>
        /// Size(150) sets the stored column length to 150 characters. The other string properties
        /// here keep XPO's default size.
        /// </summary>
        [Size(150)]
        public string TestoMessagio {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _TestoMessagio;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.SetPropertyValue<string>(nameof(TestoMessagio), ref _TestoMessagio, value);
            }
        }
        
        public System.DateTime DataSpedizioneSMS {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _DataSpedizioneSMS;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The generic argument is inferred as DateTime from the field's type.
                base.SetPropertyValue(nameof(DataSpedizioneSMS), ref _DataSpedizioneSMS, value);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static InvioSMS() {
            // Throws LicenseException on first use of the type if LicenseKeyProvider grants no
            // license.
            ValidateLicenseType(ResolveType(typeof(InvioSMS).TypeHandle));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateLicense() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType(System.RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateLicenseType(System.Type type) {
            LicenseManager.Validate(type);
        }
    }
}
