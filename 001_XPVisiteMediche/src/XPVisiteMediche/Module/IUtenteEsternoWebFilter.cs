/*
 * Exposes a readable and writable integer SessioneWeb on implementing types.
 */
using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
    public interface IUtenteEsternoWebFilter
    {
        int SessioneWeb { get; set; }
    }
}
