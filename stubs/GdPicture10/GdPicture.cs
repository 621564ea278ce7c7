// Stand-in for the GdPicture.NET 10 imaging and PDF classes (GdPicture10): PDF documents that are
// made, loaded, merged page by page, read for text and saved; images opened from files and saved
// as one-page PDFs; the TWAIN scanner's source and settings. A stand-in: PDFs are written with
// PDFsharp and read with PdfPig; a page is rendered from its embedded images only (text and vector
// drawing are not drawn); the scanner is a plain one with no device behind it.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace GdPicture10
{
    public enum GdPictureStatus { OK = 0, GenericError = 1, InvalidParameter = 2, FileNotFound = 10 }
    public enum TwainStatus { TWAIN_PRESESSION = 1, TWAIN_SM_OPEN = 3 }
    public enum TwainPixelType { TWPT_BW = 0, TWPT_GRAY = 1, TWPT_RGB = 2 }
    public enum TwainPaperSize { NONE = 0, A4 = 1, USLETTER = 3 }

    public class GdPicturePDF : IDisposable
    {
        PdfDocument document;
        byte[] data;
        int selectedPage = 1;
        GdPictureStatus status = GdPictureStatus.OK;

        public GdPictureStatus GetStat() { return status; }

        public GdPictureStatus NewPDF(bool pdfA) { document = new PdfDocument(); data = null; selectedPage = 1; return status = GdPictureStatus.OK; }

        public GdPictureStatus LoadFromFile(string path, bool loadInMemory)
        {
            if (!File.Exists(path)) return status = GdPictureStatus.FileNotFound;
            return Load(File.ReadAllBytes(path));
        }

        /// <summary>Reads the whole stream, from its start, as one PDF.</summary>
        public GdPictureStatus LoadFromStream(Stream stream)
        {
            var copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            return Load(copy.ToArray());
        }

        GdPictureStatus Load(byte[] bytes)
        {
            try { document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import); data = bytes; selectedPage = 1; return status = GdPictureStatus.OK; }
            catch (Exception) { document = null; data = null; return status = GdPictureStatus.GenericError; }
        }

        public int GetPageCount() { return document == null ? 0 : document.PageCount; }

        /// <summary>Appends page pageNo (from 1) of a loaded source document.</summary>
        public GdPictureStatus ClonePage(GdPicturePDF source, int pageNo)
        {
            if (document == null || pageNo < 1 || pageNo > source.GetPageCount()) return status = GdPictureStatus.InvalidParameter;
            document.AddPage(source.document.Pages[pageNo - 1]);
            return status = GdPictureStatus.OK;
        }

        public GdPictureStatus SelectPage(int pageNo)
        {
            if (pageNo < 1 || pageNo > GetPageCount()) return status = GdPictureStatus.InvalidParameter;
            selectedPage = pageNo;
            return status = GdPictureStatus.OK;
        }

        /// <summary>The text of the selected page of a loaded document.</summary>
        public string GetPageText()
        {
            if (data == null) { status = GdPictureStatus.InvalidParameter; return string.Empty; }
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(data)) { status = GdPictureStatus.OK; return pdf.GetPage(selectedPage).Text; }
        }

        /// <summary>Draws the selected page's embedded images (a scanned page) on white at dpi; returns the new image id, 0 on failure.</summary>
        public int RenderPageToGdPictureImageEx(int dpi, bool renderFormFields)
        {
            if (data == null) { status = GdPictureStatus.InvalidParameter; return 0; }
            try
            {
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(data))
                {
                    var page = pdf.GetPage(selectedPage);
                    float k = dpi / 72f;
                    var bitmap = new Bitmap(Math.Max(1, (int)(page.Width * k)), Math.Max(1, (int)(page.Height * k)));
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        foreach (var image in page.GetImages())
                        {
                            byte[] bytes = image.TryGetPng(out byte[] png) ? png : image.RawBytes.ToArray();
                            var b = image.BoundingBox;
                            using (var picture = Image.FromStream(new MemoryStream(bytes)))
                                g.DrawImage(picture, (float)(b.Left * k), (float)((page.Height - b.Top) * k), (float)(b.Width * k), (float)(b.Height * k));
                        }
                    }
                    status = GdPictureStatus.OK;
                    return GdPictureImaging.Add(bitmap);
                }
            }
            catch (Exception) { status = GdPictureStatus.GenericError; return 0; }
        }

        /// <summary>Writes the document to path; a document with no page is not written.</summary>
        public GdPictureStatus SaveToFileInc(string path)
        {
            if (document == null || document.PageCount == 0) return status = GdPictureStatus.GenericError;
            document.Save(path);
            return status = GdPictureStatus.OK;
        }

        public GdPictureStatus CloseDocument() { document = null; data = null; return status = GdPictureStatus.OK; }
        public void Dispose() { CloseDocument(); }
    }

    public partial class GdPictureImaging : IDisposable
    {
        // Image ids are shared by every imaging and PDF object of the process (a rendered PDF page is released through an imaging object).
        static readonly ConcurrentDictionary<int, Bitmap> images = new ConcurrentDictionary<int, Bitmap>();
        static int lastId;
        GdPictureStatus status = GdPictureStatus.OK;
        TwainStatus twainState = TwainStatus.TWAIN_PRESESSION;
        bool hideUI, indicators, autoBrightness;
        int resolution, contrast, bitDepth, brightness;
        TwainPixelType pixelType;
        TwainPaperSize paperSize;

        internal static int Add(Bitmap bitmap) { int id = Interlocked.Increment(ref lastId); images[id] = bitmap; return id; }
        internal static Bitmap Take(int id) { images.TryRemove(id, out Bitmap bitmap); return bitmap; }

        public GdPictureStatus GetStat() { return status; }

        /// <summary>Opens an image file into memory; returns its id, 0 when it can't be read.</summary>
        public int CreateGdPictureImageFromFile(string path)
        {
            try
            {
                using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)))) { status = GdPictureStatus.OK; return Add(new Bitmap(image)); }
            }
            catch (Exception) { status = GdPictureStatus.GenericError; return 0; }
        }

        /// <summary>Writes the image as a one-page PDF of the image's size.</summary>
        public GdPictureStatus SaveAsPDF(int imageId, string path, bool pdfA, string title, string author, string subject, string keywords, string creator)
        {
            if (!images.TryGetValue(imageId, out Bitmap bitmap)) return status = GdPictureStatus.InvalidParameter;
            var png = new MemoryStream();
            bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;
            using (var doc = new PdfDocument())
            using (XImage image = XImage.FromStream(png))
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(image.PointWidth);
                page.Height = XUnit.FromPoint(image.PointHeight);
                using (XGraphics g = XGraphics.FromPdfPage(page)) g.DrawImage(image, 0, 0, image.PointWidth, image.PointHeight);
                doc.Info.Title = title;
                doc.Info.Author = author;
                doc.Info.Subject = subject;
                doc.Info.Keywords = keywords;
                doc.Info.Creator = creator;
                doc.Save(path);
            }
            return status = GdPictureStatus.OK;
        }

        public GdPictureStatus ReleaseGdPictureImage(int imageId)
        {
            Bitmap bitmap = Take(imageId);
            if (bitmap == null) return status = GdPictureStatus.InvalidParameter;
            bitmap.Dispose();
            return status = GdPictureStatus.OK;
        }

        /// <summary>No dialog: the one plain source is taken and the source manager is open.</summary>
        public bool TwainSelectSource(IntPtr hwnd) { twainState = TwainStatus.TWAIN_SM_OPEN; return true; }
        public TwainStatus TwainGetState() { return twainState; }
        public bool TwainCloseSource() { twainState = TwainStatus.TWAIN_PRESESSION; return true; }

        // The settings are kept as set; each says whether a source was open to take it.
        public bool TwainSetHideUI(bool value) { hideUI = value; return SourceOpen; }
        public bool TwainSetIndicators(bool value) { indicators = value; return SourceOpen; }
        public bool TwainSetResolution(int value) { resolution = value; return SourceOpen; }
        public bool TwainSetPixelType(TwainPixelType value) { pixelType = value; return SourceOpen; }
        public bool TwainSetPaperSize(TwainPaperSize value) { paperSize = value; return SourceOpen; }
        public bool TwainSetContrast(int value) { contrast = value; return SourceOpen; }
        public bool TwainSetBitDepth(int value) { bitDepth = value; return SourceOpen; }
        public bool TwainSetAutoBrightness(bool value) { autoBrightness = value; return SourceOpen; }
        public bool TwainSetBrightness(int value) { brightness = value; return SourceOpen; }
        bool SourceOpen { get { return twainState >= TwainStatus.TWAIN_SM_OPEN; } }

        public void Dispose() { TwainCloseSource(); }
    }
}
