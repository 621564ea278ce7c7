/*
 * Exposes a readable and writable Reparto reference on implementing types.
 */
using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
    public interface IFilterReparti
    {
        Reparto Reparto { get; set; }
    }
}
