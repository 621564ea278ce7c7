/*
 * Limits list views of MyFilterGruppoAziendeBaseObject to the company group held in
 * MyGlobalValues.GruppoAzienda. When the controller activates, it writes a named criterion into
 * the view's collection source, and with no group chosen the list stays unfiltered.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using BelbenoFramework.Module;

namespace XPVisiteMediche.Module
{
    [System.ComponentModel.LicenseProviderAttribute(typeof(LicenseProviders.LicenseKeyProvider))]
    public class FilterGruppiAziendeController : ViewController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FilterGruppiAziendeController()
        {
            // Runs once, before the type is first used; LicenseManager.Validate throws if no valid
            // license is granted for this type.
            LicenseManager.Validate(typeof(FilterGruppiAziendeController));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilterGruppiAziendeController()
        {
            TargetObjectType = typeof(MyFilterGruppoAziendeBaseObject);
            TargetViewType = ViewType.ListView;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnActivated()
        {
            base.OnActivated();
            // Guid.Empty means no group is chosen. The fixed key "Filter" replaces any earlier
            // entry under that key instead of adding another.
            if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
            {
                ((ListView) View).CollectionSource.Criteria["Filter"] =
                    CriteriaOperator.Parse("CodiceGruppo = ?", MyGlobalValues.GruppoAzienda.Value);
            }
        }
    }
}
