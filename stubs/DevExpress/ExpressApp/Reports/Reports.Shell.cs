// Stand-in for the application framework's stored list reports (DevExpress.ExpressApp.Reports:
// IReportData, InplaceReportCacheController; DevExpress.Persistent.BaseImpl.ReportData). A stand-in:
// a report is a record naming the class it prints and its layout, one data binding a line
// ("Control.Property=DataMember" or "Control.Property=[Expression]").
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;

namespace DevExpress.ExpressApp.Reports
{
    public interface IReportData
    {
        string ReportName { get; }
        XtraReport LoadReport(IObjectSpace objectSpace);
    }

    public static class InplaceReportCacheController
    {
        /// <summary>The stored reports made for the type or one of its base classes.</summary>
        public static List<IReportData> GetReportDataList(Frame frame, Type type)
        {
            var reports = frame.View.ObjectSpace.GetObjects<DevExpress.Persistent.BaseImpl.ReportData>();
            var result = new List<IReportData>();
            for (Type t = type; t != null; t = t.BaseType) result.AddRange(reports.Where(r => r.DataTypeName == t.FullName));
            return result;
        }
    }
}

namespace DevExpress.Persistent.BaseImpl
{
    public class ReportData : BaseObject, IReportData
    {
        string reportName, dataTypeName, content;
        public ReportData(Session session) : base(session) { }
        public string ReportName { get { return reportName; } set { SetPropertyValue("ReportName", ref reportName, value); } }
        public string DataTypeName { get { return dataTypeName; } set { SetPropertyValue("DataTypeName", ref dataTypeName, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string Content { get { return content; } set { SetPropertyValue("Content", ref content, value); } }
        public XtraReport LoadReport(IObjectSpace objectSpace)
        {
            var report = new XtraReport { DisplayName = ReportName };
            report.Layout.AddRange((Content ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
            return report;
        }
    }
}
