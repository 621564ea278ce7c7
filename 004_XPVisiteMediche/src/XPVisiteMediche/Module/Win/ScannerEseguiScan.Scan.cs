using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using FileSystemData.BusinessObjects;
using GdPicture10;

namespace XPVisiteMediche.Module.Win
{
    public partial class ScannerEseguiScan
    {
        /// <summary>
        /// Opens the scanner's source with the saved scanner settings, acquires one page and keeps it
        /// in the file store as a PDF; null when the source gives no page.
        /// </summary>
        public object ScanPagina(IObjectSpace objectSpace)
        {
            ConfiguraScanner conf = ConfiguraScanner.GetInstance(((XPObjectSpace)objectSpace).Session);
            oGdPictureImaging.TwainSelectSource(IntPtr.Zero);
            oGdPictureImaging.TwainSetHideUI(conf.HideUI);
            oGdPictureImaging.TwainSetIndicators(conf.SetIndicators);
            oGdPictureImaging.TwainSetResolution(conf.Resolution);
            oGdPictureImaging.TwainSetPixelType(conf.PixelType);
            oGdPictureImaging.TwainSetPaperSize(conf.PaperSize);
            oGdPictureImaging.TwainSetContrast(conf.TwainSetContrast);
            oGdPictureImaging.TwainSetBitDepth(conf.BitDepth);
            oGdPictureImaging.TwainSetAutoBrightness(conf.SetAutoBrightness);
            // A fixed brightness is sent only when automatic brightness is off.
            if (!conf.SetAutoBrightness)
                oGdPictureImaging.TwainSetBrightness(conf.TwainSetBrightness);
            ImageID = oGdPictureImaging.TwainAcquirePage(IntPtr.Zero);
            // The source is closed before the result is checked, so it is closed even when no page
            // came.
            oGdPictureImaging.TwainCloseSource();
            if (ImageID == 0)
                return null;
            // Deleted in the finally block once its content is in the store object.
            string pdf = CALHelperClass.CreaTMPFile(((XPObjectSpace)objectSpace).Session.ObjectLayer, "pdf");
            try
            {
                oGdPictureImaging.SaveAsPDF(ImageID, pdf, false, "", "", "", "", "");
                oGdPictureImaging.ReleaseGdPictureImage(ImageID);
                // Created in the caller's object space and not committed here.
                FileSystemStoreObject oFSO = objectSpace.CreateObject<FileSystemStoreObject>();
                using (FileStream fs = new FileStream(pdf, FileMode.Open, FileAccess.Read))
                    oFSO.LoadFromStream(String.Format("Scansione{0:yyyyMMdd_HHmmss}.pdf", DateTime.Now), fs);
                return oFSO;
            }
            finally
            {
                CALHelperClass.CALCancellaFileSeEsiste(pdf);
            }
        }
    }
}
