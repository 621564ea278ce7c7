// Stand-in for the report library's printing (DevExpress.XtraReports.UI.XtraReport: DataSource,
// DisplayName, CreateDocument, ShowPreview). A stand-in: the document is plain text, a line a row of
// the data source with the values of the layout's bindings separated by tabs; the preview is a
// plain window (not modal) holding that text.
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        public object DataSource { get; set; }
        public string DisplayName { get; set; }

        /// <summary>The printed document.</summary>
        public string CreateDocument()
        {
            var bindings = Layout.Select(l => l.Substring(l.IndexOf('=') + 1)).Select(e => new ExpressionEvaluator(null, CriteriaOperator.Parse(e.StartsWith("[") ? e : "[" + e + "]"))).ToList();
            var rows = ((IEnumerable)DataSource ?? new object[0]).Cast<object>();
            return string.Join("\r\n", rows.Select(r => string.Join("\t", bindings.Select(b => b.Evaluate(r)))));
        }

        public void ShowPreview()
        {
            var form = new Form { Text = DisplayName };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = CreateDocument() });
            form.Show();
        }
    }
}
