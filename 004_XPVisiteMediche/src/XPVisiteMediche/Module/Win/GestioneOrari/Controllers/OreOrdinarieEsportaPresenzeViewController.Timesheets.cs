using System.Data;
using System.IO;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.Spreadsheet;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    public partial class OreOrdinarieEsportaPresenzeViewController
    {
        /// <summary>The Excel file the attendance of the list is exported to, in the temp folder.</summary>
        public static string FileEsportazione { get { return Path.Combine(CALUtilities.CALHelperClass.CALMyTMPPAth, "Presenze.xlsx"); } }

        /// <summary>Writes worker, day and the chosen hours of every row of the list to the Excel file (all hours when no choice is given).</summary>
        private void Esporta(OreOrdinariePopUpExportExcel scelta)
        {
            var table = new DataTable("Presenze");
            table.Columns.Add("Lavoratore");
            table.Columns.Add("Data", typeof(System.DateTime));
            // Column names other than Lavoratore and Data must match properties of OreOrdinarie,
            // because each row reads them by reflection; a renamed property makes GetProperty
            // return null and the export fails.
            if (scelta == null || scelta.OreStandard) table.Columns.Add("OreStandard", typeof(double));
            // AssenzeeOreLavorate turns on both this column and CausaliAssenze.
            if (scelta == null || scelta.OreLavorate || scelta.AssenzeeOreLavorate) table.Columns.Add("OreLavorateEffettive", typeof(double));
            if (scelta == null || scelta.OreStraordinario) table.Columns.Add("OreStraordinario", typeof(double));
            if (scelta == null || scelta.OreStraordinarioNormalizzate) table.Columns.Add("OreStraordinarioNormalizzate", typeof(double));
            if (scelta == null || scelta.Assenze || scelta.AssenzeeOreLavorate) table.Columns.Add("CausaliAssenze");
            foreach (OreOrdinarie ore in View.CollectionSource.List)
            {
                DataRow row = table.NewRow();
                // A null property value becomes DBNull so the double columns accept it.
                foreach (DataColumn column in table.Columns)
                    row[column] = column.ColumnName == "Lavoratore" ? ore.Lavoratore?.NomeLavoratore : column.ColumnName == "Data" ? ore.DataPrestazione : typeof(OreOrdinarie).GetProperty(column.ColumnName).GetValue(ore) ?? System.DBNull.Value;
                table.Rows.Add(row);
            }
            using (var workbook = new Workbook())
            {
                // Column names are written as a header row from A1.
                workbook.Worksheets[0].Import(table, true, 0, 0);
                // The same file name is used each time, so the previous export is overwritten.
                workbook.SaveDocument(FileEsportazione, DocumentFormat.OpenXml);
            }
        }

        private void EsportaPresenzeAction1_Execute(object sender, SimpleActionExecuteEventArgs e) { Esporta(null); }

        private void EsportaExcelShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) { Esporta((OreOrdinariePopUpExportExcel)e.PopupWindowViewCurrentObject); }

        /// <summary>Shows every day of the list again.</summary>
        private void MostraMeseAction1_Execute(object sender, SimpleActionExecuteEventArgs e) { View.CollectionSource.Criteria.Remove("MostraStraordinari"); View.Refresh(); }

        /// <summary>Shows only the days with overtime.</summary>
        private void MostraStraordinariAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The filter is keyed by name so MostraMeseAction1 can remove only this one and leave
            // other criteria in place.
            View.CollectionSource.Criteria["MostraStraordinari"] = CriteriaOperator.Parse("OreStraordinario > 0");
            View.Refresh();
        }
    }
}
