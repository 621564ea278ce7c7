// Stand-in for the rich-text document server (DevExpress.XtraRichEdit): loads a document's text
// from the formats the program handles and exports it as a plain PDF. A stand-in: formatting is
// dropped, the text is kept (PDF written with PDFsharp).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, Doc, OpenDocument }

    public class RichEditDocumentServer : IDisposable
    {
        // PDFsharp finds no system fonts under Mono; its fail-safe resolver supplies one.
        static RichEditDocumentServer()
        {
            if (PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        public string Text { get; set; } = string.Empty;

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            using (var fs = File.OpenRead(fileName)) LoadDocument(fs, format);
        }

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            byte[] data = ms.ToArray();
            switch (format)
            {
                case DocumentFormat.OpenXml: Text = XmlText(ZipEntry(data, "word/document.xml")); break;
                case DocumentFormat.OpenDocument: Text = XmlText(ZipEntry(data, "content.xml")); break;
                case DocumentFormat.Html:
                case DocumentFormat.Mht:
                case DocumentFormat.WordML: Text = XmlText(Encoding.UTF8.GetString(data)); break;
                case DocumentFormat.Rtf: Text = RtfText(Encoding.Default.GetString(data)); break;
                // Doc bytes are read as text with unprintable runs blanked in this stub, unlike
                // DevExpress, which parses the Word binary format.
                case DocumentFormat.Doc: Text = Regex.Replace(Encoding.Default.GetString(data), @"[^\u0020-\u007E\u00A0-\u00FF\r\n\t]+", " "); break;
                default: Text = Encoding.UTF8.GetString(data); break;
            }
        }

        static string ZipEntry(byte[] data, string name)
        {
            using (var zip = new ZipArchive(new MemoryStream(data)))
            using (var reader = new StreamReader(zip.GetEntry(name).Open()))
                return reader.ReadToEnd();
        }

        static string XmlText(string markup)
        {
            string text = Regex.Replace(markup, @"<(/p|br|/w:p|/text:p)[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(text);
        }

        static string RtfText(string rtf)
        {
            string text = Regex.Replace(rtf, @"\\par[d]?", "\n");
            text = Regex.Replace(text, @"\{\\\*[^{}]*\}|\\[a-z]+-?\d* ?|[{}]", "");
            return text;
        }

        /// <summary>Writes the text as a PDF, one A4 page per screenful of lines.</summary>
        public void ExportToPdf(Stream stream)
        {
            using (var doc = new PdfDocument())
            {
                var font = new XFont("Arial", 10);
                string[] lines = Text.Replace("\r", "").Split('\n');
                int i = 0;
                do
                {
                    PdfPage page = doc.AddPage();
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                        for (double y = 40; y < page.Height.Point - 40 && i < lines.Length; y += 14, i++)
                            g.DrawString(lines[i], font, XBrushes.Black, 40, y);
                } while (i < lines.Length);
                doc.Save(stream, false);
            }
        }

        public void ExportToPdf(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Create)) ExportToPdf(fs);
        }

        public void Dispose() { }
    }
}
