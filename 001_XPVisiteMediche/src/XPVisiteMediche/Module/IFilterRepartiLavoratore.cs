/*
 * Exposes a readable and writable Lavoratore reference on implementing types.
 */
using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
    public interface IFilterRepartiLavoratore
    {
        Lavoratore Lavoratore { get; set; }
    }
}
