using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using FileSystemData.BusinessObjects;
using GdPicture10;

namespace XPVisiteMediche.Module.Win
{
    public partial class ScanPaginaController
    {
        /// <summary>
        /// Cleans the current page: removes the specks and, when the scanner settings ask for it,
        /// the black borders (ValueCropBlackBorders: the share of dark pixels that makes a border);
        /// the cleaned page replaces the file as a PDF and is saved.
        /// </summary>
        private void ScanPDFAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            FileLista riga = (FileLista)View.CurrentObject;
            if (riga == null || riga.File == null)
                return;
            ConfiguraScanner conf = ConfiguraScanner.GetInstance(((XPObjectSpace)ObjectSpace).Session);
            // The stored file is copied to a temporary path, which the finally block deletes on
            // every exit, the early return included.
            string file = CALHelperClass.UniqueFileNameBreve(riga.File.FileName, CALHelperClass.CALMyTMPPAth);
            riga.File.ExportFile(file);
            try
            {
                int imageId;
                if (CALHelperClass.CALCompareFileExtension(file, ".pdf"))
                {
                    GdPicturePDF pdf = new GdPicturePDF();
                    pdf.LoadFromFile(file, false);
                    // Rendered at the resolution set in the scanner settings.
                    imageId = pdf.RenderPageToGdPictureImageEx(conf.Resolution, true);
                    pdf.CloseDocument();
                }
                else
                    imageId = oGdPictureImaging.CreateGdPictureImageFromFile(file);
                // 0 means no image was made, and the row is left unchanged.
                if (imageId == 0)
                    return;
                oGdPictureImaging.Despeckle(imageId);
                if (conf.CropBlackBorders)
                    oGdPictureImaging.CropBorders(imageId, conf.ValueCropBlackBorders);
                // Overwrites the temporary file with the cleaned page, so the new store object is
                // read from the same path.
                oGdPictureImaging.SaveAsPDF(imageId, file, false, "", "", "", "", "");
                oGdPictureImaging.ReleaseGdPictureImage(imageId);
                FileSystemStoreObject pagina = ObjectSpace.CreateObject<FileSystemStoreObject>();
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    pagina.LoadFromStream(Path.ChangeExtension(riga.File.FileName, ".pdf"), fs);
                riga.File = pagina;
                riga.Save();
                ObjectSpace.CommitChanges();
            }
            finally
            {
                CALHelperClass.CALCancellaFileSeEsiste(file);
            }
        }
    }
}
