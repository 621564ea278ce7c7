/*
 * Empty abstract base class with only a protected constructor, so it cannot be instantiated
 * directly.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace XPVisiteMediche.Module
{
    public abstract class LongOperationSimple
    {
        protected LongOperationSimple()
        {
        }
    }
}
