// Stand-in for the GdPicture.NET 10 document viewer control (GdPicture10.GdViewer). A stand-in: a
// plain picture box that shows an image file, or the first page of a PDF as GdPicturePDF renders it.
using System.Windows.Forms;

namespace GdPicture10
{
    public enum ViewerDocumentAlignment { DocumentAlignmentMiddleCenter }

    public class GdViewer : PictureBox
    {
        public ViewerDocumentAlignment DocumentAlignment { get; set; }

        /// <summary>The page shown, from 1; 0 when no document is shown.</summary>
        public int CurrentPage { get; private set; }

        /// <summary>The picture is scaled to the control, keeping its proportions.</summary>
        public void SetZoomWidthViewer() { SizeMode = PictureBoxSizeMode.Zoom; }

        public GdPictureStatus DisplayFromFile(string path)
        {
            CloseDocument();
            int id;
            using (var pdf = new GdPicturePDF())
                id = pdf.LoadFromFile(path, false) == GdPictureStatus.OK ? pdf.RenderPageToGdPictureImageEx(96, false) : new GdPictureImaging().CreateGdPictureImageFromFile(path);
            if (id == 0) return GdPictureStatus.GenericError;
            Image = GdPictureImaging.Take(id);
            CurrentPage = 1;
            return GdPictureStatus.OK;
        }

        public GdPictureStatus CloseDocument()
        {
            Image?.Dispose();
            Image = null;
            CurrentPage = 0;
            return GdPictureStatus.OK;
        }
    }
}
