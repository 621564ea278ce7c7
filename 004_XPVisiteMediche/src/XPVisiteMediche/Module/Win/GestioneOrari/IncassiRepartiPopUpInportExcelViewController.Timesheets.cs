using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module.Win.GestioneOrari
{
	public partial class IncassiRepartiPopUpInportExcelViewController
	{
		/// <summary>Deletes the department takings dated from DataInizio to DataFine (whole days).</summary>
		private void CancellaPeriodoPopupWindowShowAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			var periodo = (IncassoRepartiPopUpCancellaPerioodo)e.PopupWindowViewCurrentObject;
			using (IObjectSpace objectSpace = Application.CreateObjectSpace())
			{
				// Time parts are dropped and the bound is midnight after DataFine, exclusive, so
				// whole days are deleted.
				foreach (IncassiReparti incasso in objectSpace.GetObjects<IncassiReparti>(CriteriaOperator.Parse("DataIncasso >= ? And DataIncasso < ?", periodo.DataInizio.Date, periodo.DataFine.Date.AddDays(1))))
					objectSpace.Delete(incasso);
				objectSpace.CommitChanges();
			}
			// The deletion went through a separate object space, so the view reloads.
			View.ObjectSpace.Refresh();
		}
	}
}
