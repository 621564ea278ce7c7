using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    public partial class ProduttivitaRepartiPopUpDateIntervalloViewController
    {
        /// <summary>One ProduttivitaReparti per department for the period: takings of its linked
        /// departments, hours worked there and takings per hour.</summary>
        private void DateInputPopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            var periodo = (ProduttivitaRepartiPopUpDateIntervallo)e.PopupWindowViewCurrentObject;
            DataInizio = periodo.DataInizio.Date;
            DataFine = periodo.DataFine.Date;
            using (IObjectSpace os = Application.CreateObjectSpace())
            {
                foreach (Reparto reparto in os.GetObjects<Reparto>())
                {
                    ProduttivitaReparti produttivita = os.CreateObject<ProduttivitaReparti>();
                    produttivita.Reparto = reparto;
                    produttivita.DataCalcolo = DataFine;
                    // The upper bound is midnight after DataFine, exclusive, so the whole last day
                    // counts whatever the time of day. Takings are matched through
                    // RepartoEsterno.RepartoCollegato.
                    produttivita.IncassoIvato = os.GetObjects<IncassiReparti>(CriteriaOperator.Parse("RepartoEsterno.RepartoCollegato = ? And DataIncasso >= ? And DataIncasso < ?", reparto, DataInizio, DataFine.AddDays(1))).Sum(i => i.Incasso);
                    // Days with no hours count as 0.
                    produttivita.OreLavorate = (decimal)os.GetObjects<PresenzeGiorno>(CriteriaOperator.Parse("Reparto = ? And DataPrestazione >= ? And DataPrestazione < ?", reparto, DataInizio, DataFine.AddDays(1))).Sum(p => p.OreLavorate ?? 0);
                    // With no hours the rate is 0 instead of a division by zero; for example, 1200
                    // taken over 40 hours gives 30.
                    produttivita.ProduttivitaOraria = produttivita.OreLavorate == 0 ? 0 : produttivita.IncassoIvato / produttivita.OreLavorate;
                }
                // All departments are saved in one commit, and each run adds a new row per
                // department.
                os.CommitChanges();
            }
            // The rows were saved in a separate object space, so the view reloads to show them.
            View.ObjectSpace.Refresh();
        }
    }
}
