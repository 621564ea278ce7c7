/*
 * Defines a stored appointment type, derived from Appuntamenti, that links to a Corso through an
 * XPO association. When a Corso is assigned to an object that is still new in its session, and XPO
 * is neither loading nor saving it, the setter adds that Corso's Lavoratore to the inherited
 * Lavoratori collection. Construction sets a fixed marker value and resets the start and end
 * times. Both the static and the instance constructors run license checks. The static helpers
 * below are thin casts onto the XPO members that the setter reads.
 */
namespace XPVisiteMediche.Module {
    #region Imports.1
    
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Metadata;
    
    using XPVisiteMediche.Module;
    #endregion
    
    [DefaultClassOptionsAttribute()]
    [LicenseProviderAttribute(typeof(LicenseProviders.LicenseKeyProvider))]
    public class DataCorsoLavoratore : Appuntamenti {
        
        /// <summary>
        /// Backing field for Corso. It is written only through SetPropertyValue, so XPO sees every
        /// change.
        /// </summary>
        private Corso _Corso;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataCorsoLavoratore(DevExpress.Xpo.Session session) : 
                base(session) {
            // Runs for every instance built with a session, including those XPO creates when it
            // loads records, not only for newly created ones.
            InitializeLicense();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction() {
            // Assigned before base.AfterConstruction, so the base code already sees this value
            // when it runs.
            OggettoCollegato1 = 2;
            base.AfterConstruction();
            // Set after the base call, so any start or end time the base assigns is replaced by
            // DateTime.MinValue. XPO calls AfterConstruction only for newly created objects, never
            // for loaded ones.
            StartOn = DateTime.MinValue;
            EndOn = DateTime.MinValue;
        }

        /// <summary>
        /// Marks this property as one end of the named XPO association with Corso. The opposite end
        /// must declare the same association name.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("DataCorso-Corso", typeof(Corso))]
        public Corso Corso {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _Corso;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The value is stored first, so the checks below read the new _Corso. The property
                // name passed to SetPropertyValue comes from the resource table.
                base.SetPropertyValue<Corso>((string)GetResourceString(22138), ref _Corso, value);
                // Returns early while XPO fills fields from the database or saves, so loading an
                // existing record never alters Lavoratori.
                if (IsPersistentLoading(this)) {
                    return;
                }
                if (IsPersistentSaving(this)) {
                    return;
                }
                // Clearing the course neither adds to nor removes from Lavoratori.
                if (_Corso == null) {
                    return;
                }
                // Only objects not yet saved get the worker added. Reassigning Corso on a stored
                // object leaves Lavoratori as it is.
                if (!IsNewObject2(GetSession(this), this)) {
                    return;
                }
                // Each assignment that passes the checks calls Add once. Setting Corso again on a
                // new object therefore calls Add again, with the newly chosen course's worker.
                Lavoratori.Add((Lavoratore)GetLavoratore(this.Corso));
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DataCorsoLavoratore() {
            // LicenseManager.Validate throws LicenseException when LicenseKeyProvider grants no
            // license, so the failure surfaces the first time the type is touched.
            ValidateLicenseType(ResolveType(typeof(DataCorsoLavoratore).TypeHandle));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLicense() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id) {
            return Resources.ResourceStrings.ol99ukmDA(id);
        }

        /// <summary>
        /// These helpers cast their object argument to the XPO type they read. Passing any other
        /// type throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPersistentLoading(object obj) {
            return ((DevExpress.Xpo.PersistentBase)obj).IsLoading;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPersistentSaving(object obj) {
            return ((DevExpress.Xpo.PersistentBase)obj).IsSaving;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSession(object obj) {
            return ((DevExpress.Xpo.PersistentBase)obj).Session;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNewObject2(object session, object obj) {
            return ((DevExpress.Xpo.Session)session).IsNewObject(obj);
        }

        /// <summary>
        /// Returns the Corso's Lavoratore as object. The setter casts it back to Lavoratore before
        /// adding it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLavoratore(object corso) {
            return ((Corso)corso).Lavoratore;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType(System.RuntimeTypeHandle handle) {
            return System.Type.GetTypeFromHandle(handle);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateLicenseType(System.Type type) {
            LicenseManager.Validate(type);
        }
    }
}
