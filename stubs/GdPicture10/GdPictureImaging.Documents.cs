// Stand-in for the GdPicture.NET 10 TWAIN acquisition, page cleaning and OCR
// (GdPicture10.GdPictureImaging: TwainAcquirePage, Despeckle, CropBorders, DoOCR). A stand-in: the
// plain source has an empty flatbed, so a page is a blank sheet of the set paper size at the set
// resolution; cleaning works on the image's pixels; the plain OCR engine has no character models,
// so it finds no text in any image.
using System;
using System.Drawing;

namespace GdPicture10
{
    public partial class GdPictureImaging
    {
        /// <summary>Acquires one page from the open source; returns its image id, 0 when no source is open.</summary>
        public int TwainAcquirePage(IntPtr hwnd)
        {
            if (!SourceOpen) { status = GdPictureStatus.GenericError; return 0; }
            double inchesWide = paperSize == TwainPaperSize.USLETTER ? 8.5 : 8.27, inchesHigh = paperSize == TwainPaperSize.USLETTER ? 11 : 11.69;
            int dpi = resolution > 0 ? resolution : 150;
            var page = new Bitmap((int)(inchesWide * dpi), (int)(inchesHigh * dpi));
            page.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(page)) g.Clear(Color.White);
            status = GdPictureStatus.OK;
            return Add(page);
        }

        static bool Dark(Color c) { return c.GetBrightness() < 0.5f; }

        /// <summary>Whitens each dark pixel that has no dark neighbour.</summary>
        public GdPictureStatus Despeckle(int imageId)
        {
            if (!images.TryGetValue(imageId, out Bitmap b)) return status = GdPictureStatus.InvalidParameter;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                {
                    if (!Dark(b.GetPixel(x, y))) continue;
                    bool alone = true;
                    for (int dy = -1; dy <= 1 && alone; dy++)
                        for (int dx = -1; dx <= 1 && alone; dx++)
                            if ((dx != 0 || dy != 0) && x + dx >= 0 && y + dy >= 0 && x + dx < b.Width && y + dy < b.Height && Dark(b.GetPixel(x + dx, y + dy))) alone = false;
                    if (alone) b.SetPixel(x, y, Color.White);
                }
            return status = GdPictureStatus.OK;
        }

        /// <summary>Cuts the edge rows and columns of which at least the given percentage of pixels is dark.</summary>
        public GdPictureStatus CropBorders(int imageId, int percent)
        {
            if (!images.TryGetValue(imageId, out Bitmap b)) return status = GdPictureStatus.InvalidParameter;
            Func<int, int, int, int, bool> border = (x0, y0, w, h) =>
            {
                int dark = 0;
                for (int y = y0; y < y0 + h; y++) for (int x = x0; x < x0 + w; x++) if (Dark(b.GetPixel(x, y))) dark++;
                return dark * 100 >= percent * w * h;
            };
            int left = 0, top = 0, right = b.Width, bottom = b.Height;
            while (left < right - 1 && border(left, top, 1, bottom - top)) left++;
            while (right - 1 > left && border(right - 1, top, 1, bottom - top)) right--;
            while (top < bottom - 1 && border(left, top, right - left, 1)) top++;
            while (bottom - 1 > top && border(left, bottom - 1, right - left, 1)) bottom--;
            images[imageId] = b.Clone(new Rectangle(left, top, right - left, bottom - top), b.PixelFormat);
            b.Dispose();
            return status = GdPictureStatus.OK;
        }

        /// <summary>The text recognised in the image in the given language; null when there is no such image.</summary>
        public string DoOCR(int imageId, string language)
        {
            if (!images.ContainsKey(imageId)) { status = GdPictureStatus.InvalidParameter; return null; }
            status = GdPictureStatus.OK;
            return "";
        }
    }
}
