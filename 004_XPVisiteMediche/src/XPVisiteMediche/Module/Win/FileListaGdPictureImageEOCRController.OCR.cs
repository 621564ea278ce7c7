using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module.Win
{
    public partial class FileListaGdPictureImageEOCRController
    {
        /// <summary>
        /// Reads the text of the loaded page in the OCR language of the scanner settings and shows
        /// it, with the file it came from, in the OCR window.
        /// </summary>
        private void OCR()
        {
            IObjectSpace os = Application.CreateObjectSpace();
            OCRPopUp risultato = os.CreateObject<OCRPopUp>();
            risultato.NomeFileDaCaricare = ((FileLista)View.CurrentObject).File.FileName;
            risultato.Documento = oGdPictureImaging.DoOCR(m_ImageID, ConfiguraScanner.GetInstance(((XPObjectSpace)os).Session).DizionarioOCR);
            oGdPictureImaging.ReleaseGdPictureImage(m_ImageID);
            m_ImageID = 0;
            ShowViewParameters svp = new ShowViewParameters(Application.CreateDetailView(os, risultato));
            svp.TargetWindow = TargetWindow.NewModalWindow;
            Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(Frame, null));
        }
    }
}
