/*
 * Adds two popup actions to list views of IncassiReparti. The import action shows a detail view
 * for choosing a file. It then reads the workbook's second worksheet row by row and creates one
 * IncassiReparti for each qualifying row in a fresh object space, committing them all at once
 * before refreshing this view. The other action opens a detail view for a period parameter object
 * built the same way.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System;
using DevExpress.ExpressApp.Win;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System.Data.SqlClient;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.Win.GestioneOrari
{
	public partial class IncassiRepartiPopUpInportExcelViewController : ViewController
	{
		public IncassiRepartiPopUpInportExcelViewController()
		{
			InitializeComponent();
			// Registers the designer-created actions with this controller so they show in the list
			// view's toolbar.
			RegisterActions(components);
		}
		protected override void OnActivated()
		{
			base.OnActivated();
		}
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
		}
		protected override void OnDeactivated()
		{
			base.OnDeactivated();
		}
		private void ImportExcelPopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			// The popup gets its own object space, and GetInstance receives that space's XPO
			// session, so the cast fails on a non-XPO object space.
			e.View = Application.CreateDetailView(objectSpace, Application.FindDetailViewId(typeof(IncassoRepartiPopUpImportExcel)), true, IncassoRepartiPopUpImportExcel.GetInstance(((XPObjectSpace)(objectSpace)).Session));
		}
		private void ImportExcelPopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			IObjectSpace objectSpace = Application.CreateObjectSpace();
			try
			{
				Session session = ((XPObjectSpace)(objectSpace)).Session;
				{
					DevExpress.Spreadsheet.Workbook wb = new DevExpress.Spreadsheet.Workbook();
					// The path comes from the popup's current object, and the file is always
					// loaded in the legacy Xls format.
					wb.LoadDocument(((IncassoRepartiPopUpImportExcel)e.PopupWindowViewCurrentObject).PathFileExcel, DevExpress.Spreadsheet.DocumentFormat.Xls);
					// Worksheets are zero-based, so index 1 is the second sheet.
					DevExpress.Spreadsheet.Worksheet worksheet = wb.Worksheets[1];
					int righeScartate = 0;
					int riga = 0;
					// Parsed dates not later than this threshold are left out of DataIncasso.
					DateTime dateTime = new DateTime(1900, 2, 5, 10, 35, 25, 450);
					// Scanning stops after 15 consecutive non-qualifying rows, and each imported
					// row resets the count. If the last data row is 40, rows 41 to 55 are read and
					// the loop ends.
					while (righeScartate < 15)
					{
						DevExpress.Spreadsheet.Cell cell = worksheet.Cells[riga, 0];
						if (cell.Value.TextValue != null && cell.Value.TextValue.Trim().Length == 10)
						{
							IncassiReparti lavori = objectSpace.CreateObject<IncassiReparti>();
							// Ten-character text that is not in dd/MM/yyyy format throws here,
							// before anything is committed.
							DateTime date = DateTime.ParseExact(cell.Value.TextValue.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
							if (date > dateTime)
							{
								lavori.DataIncasso = date;
							}
							cell = worksheet.Cells[riga, 2];
							// A numeric code cell has no TextValue, so its ToString form is used.
							lavori.CodiceReparto = (cell.Value.TextValue ?? cell.Value.ToString()).Trim();
							// When no RaccordoReparti matches, the record keeps the code but no
							// RepartoEsterno link.
							RaccordoReparti _raccReparto = session.FindObject<RaccordoReparti>(new BinaryOperator("RepartoEsterno", lavori.CodiceReparto));
							if (_raccReparto != null)
							{
								lavori.RepartoEsterno = _raccReparto;
							}
							cell = worksheet.Cells[riga, 6];
							lavori.Incasso = Convert.ToDecimal(cell.Value.NumericValue);
							cell = worksheet.Cells[riga, 10];
							lavori.NumeroClienti = Convert.ToDecimal(cell.Value.NumericValue);
							cell = worksheet.Cells[riga, 14];
							lavori.NumeroPezzi = Convert.ToDecimal(cell.Value.NumericValue);
							lavori.Save();
							righeScartate = 0;
						}
						else
						{
							righeScartate++;
						}
						riga++;
					}
					// Commits once, after the loop, then refreshes this view's object space so the
					// list shows the new rows.
					objectSpace.CommitChanges();
					View.ObjectSpace.Refresh();
					View.Refresh();
				}
			}
			finally
			{
				if (objectSpace != null)
				{
					// Runs whether or not the import threw.
					objectSpace.Dispose();
				}
			}
		}
		private void CancellaPeriodoPopupWindowShowAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			IObjectSpace os = Application.CreateObjectSpace();
			e.View = Application.CreateDetailView(os, Application.FindDetailViewId(typeof(IncassoRepartiPopUpCancellaPerioodo)), true, IncassoRepartiPopUpCancellaPerioodo.GetInstance(((XPObjectSpace)(os)).Session));
		}
		protected DevExpress.ExpressApp.Win.WinApplication WinApplication
		{
			get
			{
				// A direct cast, so it throws InvalidCastException when the application is not a
				// WinApplication.
				return (DevExpress.ExpressApp.Win.WinApplication)Application;
			}
		}
	}
}
