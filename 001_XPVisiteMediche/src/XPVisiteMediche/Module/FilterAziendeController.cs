/*
 * Restricts list views of Lavoratore to the company or company group currently held in
 * MyGlobalValues. The constructor aims the controller at Lavoratore list views. OnActivated adds a
 * named criterion to the view's collection source whenever one of the global Guids is set. The
 * company criterion takes precedence: once it is applied, the group criterion is not considered.
 * Static helpers wrap the casts onto the XAF view, type info and criteria APIs that OnActivated
 * uses, and both constructors validate the license.
 */
namespace XPVisiteMediche.Module {
    #region Imports.1329
    
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using XPVisiteMediche.Module;
    #endregion
    
    [LicenseProviderAttribute(typeof(LicenseProviders.LicenseKeyProvider))]
    public class FilterAziendeController : ViewControllerListView {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnActivated() {
            // The base activation runs before any criteria are added.
            base.OnActivated();
            // Guid.Empty means no company is selected, and in that case no company criterion is
            // added.
            if (IsDifferentGuid(MyGlobalValues.CodiceAzienda.Value, System.Guid.Empty)) {
                // Skipped when the view's object type is Aziende or one of Aziende's base types.
                // Criteria is keyed by name, so assigning under the same key replaces an earlier
                // entry rather than stacking filters on reactivation. The Guid is passed as a
                // parse parameter, not formatted into the criteria text.
                if (!GetTypeInfoType(GetObjectTypeInfo(base.View)).IsAssignableFrom(ResolveType3(typeof(Aziende).TypeHandle))) {
                    ((DevExpress.ExpressApp.CollectionSourceBase)(GetCollectionSource(base.View))).Criteria[GetResourceStringById(25792)] = ((DevExpress.Data.Filtering.CriteriaOperator)(ParseCriteria(GetResourceStringById(25816), new object[] {
                                MyGlobalValues.CodiceAzienda.Value}
                            )));
                    // With both Guids set, only the company criterion applies. If the type test
                    // above fails, control falls through to the group check instead.
                    return;
                }
            }
            // Example: an empty CodiceAzienda with a set GruppoAzienda adds only the group
            // criterion, while both empty adds nothing.
            if (IsDifferentGuid(MyGlobalValues.GruppoAzienda.Value, System.Guid.Empty)) {
                // Uses the same type test as the company branch. The criterion key and text come
                // from other resource entries.
                if (!GetTypeInfoType(GetObjectTypeInfo(base.View)).IsAssignableFrom(ResolveType3(typeof(Aziende).TypeHandle))) {
                    ((DevExpress.ExpressApp.CollectionSourceBase)(GetCollectionSource(base.View))).Criteria[GetResourceStringById(25860)] = ((DevExpress.Data.Filtering.CriteriaOperator)(ParseCriteria(GetResourceStringById(25888), new object[] {
                                MyGlobalValues.GruppoAzienda.Value}
                            )));
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FilterAziendeController() {
            // Throws LicenseException on first use of the type if LicenseKeyProvider grants no
            // license.
            ValidateControllerLicenseType(ResolveControllerType(typeof(FilterAziendeController).TypeHandle));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilterAziendeController() {
            // The license call comes before the targeting is configured.
            InitializeLicense();
            // Together these two settings mean XAF activates the controller only for list views
            // whose object type is Lavoratore or derives from it.
            SetTargetViewType(this, DevExpress.ExpressApp.ViewType.ListView);
            SetTargetObjectType(this, typeof(Lavoratore));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLicense() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType3(System.RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }
        
        /// <summary>
        /// The controller argument is cast to ViewController, and this class passes itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTargetObjectType(object controller, System.Type objectType) {
            ((DevExpress.ExpressApp.ViewController)(controller)).TargetObjectType = objectType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTargetViewType(object controller, ViewType viewType) {
            ((DevExpress.ExpressApp.ViewController)(controller)).TargetViewType = viewType;
        }
        
        /// <summary>
        /// Compares by Guid value, so it is true for any Guid other than Guid.Empty when called as
        /// above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDifferentGuid(System.Guid first, System.Guid second) {
            return (first != second);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectTypeInfo(object view) {
            return ((DevExpress.ExpressApp.View)(view)).ObjectTypeInfo;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeInfoType(object typeInfo) {
            return ((DevExpress.ExpressApp.DC.ITypeInfo)(typeInfo)).Type;
        }
        
        /// <summary>
        /// The cast to ListView holds because TargetViewType limits activation to list views.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionSource(object view) {
            return ((DevExpress.ExpressApp.ListView)(view)).CollectionSource;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceStringById(int id) {
            return ((string)(Resources.ResourceStrings.ol99ukmDA(id)));
        }
        
        /// <summary>
        /// CriteriaOperator.Parse fills each ? placeholder in the criteria text from the parameters
        /// array, in order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ParseCriteria(object criteria, object parameters) {
            return DevExpress.Data.Filtering.CriteriaOperator.Parse((string)criteria, (object[])parameters);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveControllerType(System.RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ValidateControllerLicenseType(System.Type type) {
            LicenseManager.Validate(type);
        }
    }
}
