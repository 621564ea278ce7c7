using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using GdPicture10;

namespace XPVisiteMediche.Module.Win
{
    public partial class AllegatiArchivioOCRViewController
    {
        private void OCR()
        {
            OCR(Application, Frame, oGdPictureImaging, m_ImageID, tempFileName);
            m_ImageID = 0;
        }

        /// <summary>
        /// Reads the text of the loaded image in the OCR language of the scanner settings, releases
        /// the image and shows the text, with the file it came from, in the OCR window.
        /// </summary>
        internal static void OCR(XafApplication application, Frame frame, GdPictureImaging imaging, int imageId, string fileName)
        {
            IObjectSpace os = application.CreateObjectSpace();
            OCRPopUp risultato = os.CreateObject<OCRPopUp>();
            risultato.NomeFileDaCaricare = fileName;
            risultato.Documento = imaging.DoOCR(imageId, ConfiguraScanner.GetInstance(((XPObjectSpace)os).Session).DizionarioOCR);
            imaging.ReleaseGdPictureImage(imageId);
            ShowViewParameters svp = new ShowViewParameters(application.CreateDetailView(os, risultato));
            svp.TargetWindow = TargetWindow.NewModalWindow;
            application.ShowViewStrategy.ShowView(svp, new ShowViewSource(frame, null));
        }
    }
}
