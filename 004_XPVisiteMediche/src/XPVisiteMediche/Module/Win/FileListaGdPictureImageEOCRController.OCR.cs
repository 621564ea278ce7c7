namespace XPVisiteMediche.Module.Win
{
    public partial class FileListaGdPictureImageEOCRController
    {
        /// <summary>Reads the text of the loaded page and shows it in the OCR window, as the archive's attachments do.</summary>
        private void OCR()
        {
            AllegatiArchivioOCRViewController.OCR(Application, Frame, oGdPictureImaging, m_ImageID, ((FileLista)View.CurrentObject).File.FileName);
            m_ImageID = 0;
        }
    }
}
