using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.ExpressApp.Actions;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.Win;
using Xpand.ExpressApp.ImportWizard.Win.Wizard;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Tests
{
    /// <summary>The list views' Excel import wizard.</summary>
    public class ImportWizTests : LoggedOnTests
    {

        public ImportWizTests(AppFixture app) : base(app) { }

        [Fact]
        public void RowsOfTheExcelFileBecomeObjectsOfTheList()
        {
            // The tag suffix is what lets this run's rows be picked out of the list afterwards,
            // among rows that other runs left behind.
            string file = Path.Combine(Path.GetTempPath(), "reparti" + tag + ".xlsx");
            using (var book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add("Reparti");
                sheet.Cell(1, 1).Value = "Nome";
                sheet.Cell(1, 2).Value = "IVAPercentuale";
                sheet.Cell(2, 1).Value = "Cucina " + tag;
                sheet.Cell(2, 2).Value = 22;
                sheet.Cell(3, 1).Value = "Sala " + tag;
                sheet.Cell(3, 2).Value = 10;
                book.SaveAs(file);
            }
            ListView list = app.Navigate("Reparto_ListView");
            // The user picks the file in the wizard and presses OK.
            var timer = new Timer { Interval = 200 };
            // The timer ticks on the message loop while the import action runs, so it can fill in
            // the wizard once the form is open. Until then it retries every 200 ms.
            timer.Tick += (s, e) =>
            {
                ExcelImportWizard wizard = Application.OpenForms.OfType<ExcelImportWizard>().LastOrDefault();
                if (wizard == null) return;
                // Stop first, so a later tick cannot accept a second wizard.
                timer.Stop();
                wizard.FileName = file;
                wizard.AcceptButton.PerformClick();
            };
            timer.Start();
            Assert.True(list.Frame.GetController<ImportWizViewController>().Actions.OfType<SimpleAction>().Single(a => a.Id == "ImportWizard").DoExecute());
            timer.Dispose();
            // Only rows that end with this run's tag count. Ordering by name puts Cucina before
            // Sala, matching the expected arrays.
            Reparto[] imported = list.Objects.Cast<Reparto>().Where(r => r.Nome != null && r.Nome.EndsWith(tag)).OrderBy(r => r.Nome).ToArray();
            Assert.Equal(new[] { "Cucina " + tag, "Sala " + tag }, imported.Select(r => r.Nome));
            // The cells were written as integers, and they come back as decimal values.
            Assert.Equal(new[] { 22m, 10m }, imported.Select(r => r.IVAPercentuale));
        }
    }
}
