/*
 * Exposes a readable and writable Conti reference named SoggettoClienteFornit.
 */
using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
    public interface IRicercaClifor
    {
        Conti SoggettoClienteFornit { get; set; }
    }
}
