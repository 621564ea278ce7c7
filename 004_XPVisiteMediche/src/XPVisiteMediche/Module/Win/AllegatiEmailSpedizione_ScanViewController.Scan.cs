using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using CALUtilities;

namespace XPVisiteMediche.Module.Win
{
    public partial class AllegatiEmailSpedizione_ScanViewController
    {
        /// <summary>
        /// Opens the scanner's source with the scanner settings, acquires one page and adds it as a PDF
        /// attachment of the e-mail; nothing when the source gives no page.
        /// </summary>
        private void ScanPDF_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            oGdPictureImaging.TwainSelectSource(IntPtr.Zero);
            InitScanConfig(new IniFile(Path.Combine(CALHelperClass.CALMyINIPath, "OCXZoom.ini")));
            int imageID = oGdPictureImaging.TwainAcquirePage(IntPtr.Zero);
            // The source is closed before the check, so it is released whether or not a page came
            // back; an id of 0 means no page.
            oGdPictureImaging.TwainCloseSource();
            if (imageID == 0)
                return;
            // The temporary PDF is deleted in the finally block even when saving or loading fails.
            string pdf = CALHelperClass.CreaTMPFile(((XPObjectSpace)ObjectSpace).Session.ObjectLayer, "pdf");
            try
            {
                oGdPictureImaging.SaveAsPDF(imageID, pdf, false, "", "", "", "", "");
                oGdPictureImaging.ReleaseGdPictureImage(imageID);
                AllegatiEmailSpedizione allegato = ObjectSpace.CreateObject<AllegatiEmailSpedizione>();
                allegato.NomeAllegato = String.Format("Scansione{0:yyyyMMdd_HHmmss}.pdf", DateTime.Now);
                allegato.MyCreateFileData();
                // The stream is closed here, before the finally block deletes the file.
                using (FileStream fs = new FileStream(pdf, FileMode.Open, FileAccess.Read))
                    allegato.File.LoadFromStream(allegato.NomeAllegato, fs);
                ((DevExpress.ExpressApp.ListView)View).CollectionSource.Add(allegato);
                View.CurrentObject = allegato;
            }
            finally
            {
                CALHelperClass.CALCancellaFileSeEsiste(pdf);
            }
        }
    }
}
