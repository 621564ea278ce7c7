// Stand-in for the spreadsheet workbook (DevExpress.Spreadsheet): loads the cell texts of an
// Excel Open XML workbook and exports them as a plain PDF. A stand-in: formatting is dropped.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, OpenXml, Xlsm, Xls, Csv, Text }

    public partial class Workbook : IDisposable
    {
        readonly StringBuilder text = new StringBuilder();

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            text.Clear();
            // Excel 97-2003 files throw here, unlike DevExpress, which reads them; Csv and Text
            // are still opened as a zip.
            if (format == DocumentFormat.Xls) throw new NotSupportedException("Excel 97-2003 (.xls) workbooks are not read by this stand-in.");
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                XNamespace ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
                var shared = new List<string>();
                ZipArchiveEntry sst = zip.GetEntry("xl/sharedStrings.xml");
                if (sst != null) using (var s = sst.Open()) shared = XDocument.Load(s).Root.Elements(ns + "si").Select(si => string.Concat(si.Descendants(ns + "t").Select(t => t.Value))).ToList();
                foreach (ZipArchiveEntry sheet in zip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/sheet")).OrderBy(e => e.FullName))
                    using (var s = sheet.Open())
                        foreach (XElement row in XDocument.Load(s).Descendants(ns + "row"))
                            text.AppendLine(string.Join("\t", row.Elements(ns + "c").Select(c =>
                            {
                                string v = (string)c.Element(ns + "v") ?? string.Concat(c.Descendants(ns + "t").Select(t => t.Value));
                                return (string)c.Attribute("t") == "s" ? shared[int.Parse(v)] : v;
                            })));
            }
        }

        public void ExportToPdf(Stream stream)
        {
            using (var server = new XtraRichEdit.RichEditDocumentServer { Text = text.ToString() }) server.ExportToPdf(stream);
        }

        public void Dispose() { }
    }
}
