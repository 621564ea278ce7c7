// Stand-in for the application framework's stored reports (DevExpress.Persistent.BaseImpl.ReportDataV2,
// DevExpress.ExpressApp.ReportsV2.ReportDataProvider) and the report library's layout and binding
// converter (DevExpress.XtraReports.UI.XtraReport, DevExpress.XtraReports.Import.BindingsConverter).
// A stand-in: a report's layout is its list of data bindings, stored as text lines in the record;
// old-style bindings ("Control.Property=DataMember") convert to expression bindings ("[DataMember]").
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public class ReportDataV2 : BaseObject
    {
        string displayName;
        bool isPredefined;
        byte[] content;
        public ReportDataV2(Session session) : base(session) { }
        public string DisplayName { get { return displayName; } set { SetPropertyValue("DisplayName", ref displayName, value); } }
        public bool IsPredefined { get { return isPredefined; } set { SetPropertyValue("IsPredefined", ref isPredefined, value); } }
        public byte[] Content { get { return content; } set { SetPropertyValue("Content", ref content, value); } }
    }
}

namespace DevExpress.ExpressApp.ReportsV2
{
    public class ReportStorageBase
    {
        public object LoadReport(ReportDataV2 data)
        {
            var report = new XtraReport();
            if (data.Content != null) report.Layout.AddRange(Encoding.UTF8.GetString(data.Content).Split('\n').Where(l => l.Length > 0));
            return report;
        }
        public void SaveReport(ReportDataV2 data, XtraReport report) { data.Content = Encoding.UTF8.GetBytes(string.Join("\n", report.Layout)); }
    }

    public static class ReportDataProvider
    {
        public static ReportStorageBase ReportsStorage { get; } = new ReportStorageBase();
    }
}

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        /// <summary>The bindings, one a line: "Control.Property=DataMember" (old style) or "Control.Property=[Expression]".</summary>
        public List<string> Layout { get; } = new List<string>();
    }
}

namespace DevExpress.XtraReports.Import
{
    public class BindingsConverter
    {
        readonly XtraReport report;
        public BindingsConverter(XtraReport report) { this.report = report; }
        static bool IsOld(string line) { int eq = line.IndexOf('='); return eq > 0 && !line.Substring(eq + 1).StartsWith("["); }
        public bool CanConvert() { return report.Layout.Any(IsOld); }
        public void Convert()
        {
            for (int i = 0; i < report.Layout.Count; i++)
                if (IsOld(report.Layout[i])) { int eq = report.Layout[i].IndexOf('='); report.Layout[i] = report.Layout[i].Substring(0, eq + 1) + "[" + report.Layout[i].Substring(eq + 1) + "]"; }
        }
    }
}
