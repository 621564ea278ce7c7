/*
 * Exposes a readable and writable PianoDeiConti reference named MovimentoSuConto.
 */
using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
        public interface IPianoDeicontiRicercaConto
        {
            PianoDeiConti MovimentoSuConto { get; set; }
        }
    
}
