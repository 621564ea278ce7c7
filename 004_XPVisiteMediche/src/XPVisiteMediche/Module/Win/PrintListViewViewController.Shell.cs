using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.XtraReports.UI;

namespace XPVisiteMediche.Module.Win {
    public partial class PrintListViewViewController {
        /// <summary>Prints the objects the list shows with the chosen report, in its preview.</summary>
        protected virtual void ShowInReport(SingleChoiceActionExecuteEventArgs e, IReportData reportData) {
            XtraReport report = reportData.LoadReport(View.ObjectSpace);
            report.DataSource = View.CollectionSource.List;
            report.ShowPreview();
        }
    }
}
