/*
 * Adds a persistent hierarchical category with no extra members. DefaultClassOptions makes it
 * available in the application's navigation and views.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    public class TipiDocumento : HCategory
    {
        /// <summary>
        /// XPO builds persistent objects through this session constructor, both when loading and
        /// when creating.
        /// </summary>
        public TipiDocumento(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
