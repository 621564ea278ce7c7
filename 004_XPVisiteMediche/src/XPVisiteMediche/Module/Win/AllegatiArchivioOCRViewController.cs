using System;
using System.Windows.Forms;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win;
using GdPicture10;

namespace XPVisiteMediche.Module.Win {
    /// <summary>
    /// List view controller that runs OCR on the file of the selected archived attachment.
    /// </summary>
    public partial class AllegatiArchivioOCRViewController : ViewControllerListView {
		private String tempFileName;
		private GdPictureImaging oGdPictureImaging;
		private Int32 m_ImageID = 0;
		CALUtilities.IniFile iniFile;

		/// <summary>
		/// Initializes a new instance of the AllegatiArchivioOCRViewController class.
		/// </summary>
		public AllegatiArchivioOCRViewController()
			: base() {
			InitializeComponent();
			// Target required Views (via the TargetXXX properties) and create their Actions.
			RegisterActions(components);
			TargetObjectType = typeof(IAllegatiArchivioDoOCR);
		}
    /// <summary>
    /// Gets the WinApplication.
    /// </summary>
		protected new WinApplication WinApplication {
			get { return (WinApplication)Application; }
		}
    /// <summary>
    /// Called when activated.
    /// </summary>
		protected override void OnActivated() {
			// A nonzero m_ImageID means an image from an earlier run is still held, so it is
			// released and the id reset before the view is reused.
			if (m_ImageID != 0)
			{
				oGdPictureImaging.ReleaseGdPictureImage(m_ImageID);
				m_ImageID = 0;
			}
			base.OnActivated();
		}
		/// <summary>
		/// Called when view contrls are created.
		/// </summary>
		protected override void OnViewControlsCreated() {
      base.OnViewControlsCreated();
		}
    /// <summary>
    /// Called when deative.
    /// </summary>
		protected override void OnDeactivated() {
			// Execute creates the imaging object, so it stays null until the action has run at
			// least once.
			if (oGdPictureImaging != null)
			{
				oGdPictureImaging.Dispose();
			}
			base.OnDeactivated();
		}
    /// <summary>
    /// Disposes the specified disposing.
    /// </summary>
    /// <param name="disposing">if set to <c>true</c>, releases the components.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void EseguiOCRAction2_Execute(object sender, SimpleActionExecuteEventArgs e) {
			oGdPictureImaging = new GdPictureImaging();
			iniFile = new CALUtilities.IniFile((string) CALHelperClass.CALMyINIPath);
			IAllegatiArchivioDoOCR oAllegatoObject = (IAllegatiArchivioDoOCR) View.CurrentObject;
			tempFileName = (string) oAllegatoObject.File.FullName;
			if (System.IO.File.Exists(tempFileName))
			{
				
				// PDFs cannot be loaded as images directly, so the page is rendered to a GdPicture
				// image first; the same m_ImageID then feeds OCR for both paths.
				if (CALHelperClass.CALCompareFileExtension(tempFileName, "PDF"))
				{//PDF...serve prima una conversione
					GdPicture10.GdPicturePDF oGdPicturePDF = new GdPicture10.GdPicturePDF();
					if (oGdPicturePDF.LoadFromFile(tempFileName, false) ==  GdPicture10.GdPictureStatus.OK)
					{
						// Renders at 200 DPI; a return of 0 means no image was produced and the
						// status is shown to the user.
						m_ImageID =  oGdPicturePDF.RenderPageToGdPictureImageEx(200, true);
						if (m_ImageID == 0)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("Non è stato possibile estrarre il testo...si prog. di nuovo estraendo l'immagine tramide la procedura dedicata da 'PDF24' e successivamente eseguendo sull'immagine ottenuta l'Estrazione OCR" + oGdPicturePDF.GetStat().ToString());
						}
						// The PDF document is closed here whether or not rendering succeeded,
						// while the rendered image stays alive under m_ImageID.
						oGdPicturePDF.CloseDocument();
					}
				}
				else
				{
					m_ImageID = oGdPictureImaging.CreateGdPictureImageFromFile(tempFileName);
					if (m_ImageID == 0)
					{
						DevExpress.XtraEditors.XtraMessageBox.Show("Non è stato possibile aprire il file...verificare il formato" + oGdPictureImaging.GetStat().ToString());
					}
				}
				// OCR consumes m_ImageID, so the method returns here and the imaging object is
				// kept for it.
				if (m_ImageID != 0)
				{//ok...allora proseguo con la procedura di estrazione testo
					OCR();
					return;
				}
          // Reached only when loading or rendering failed, so the imaging object is disposed.
          if (oGdPictureImaging != null)
          {
            oGdPictureImaging.Dispose();
          }
			}
		}
  }
}
