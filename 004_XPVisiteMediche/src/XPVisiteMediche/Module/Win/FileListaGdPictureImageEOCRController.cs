/*
 * Shows the file of the current FileLista record of a nested list view in the viewer held by
 * MasterDetailViewId, and runs OCR on it on request. Once the view controls exist, it subscribes
 * to current-object changes and handles the current record at once. Each change exports the stored
 * file to a new temporary copy and displays it. The OCR action turns the copy, or the viewer's
 * current PDF page, into an image whose id is kept in m_ImageID, then calls OCR. Deactivation
 * releases the image and the imaging object and deletes the copy.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.XtraBars.Navigation;
using DevExpress.ExpressApp.Win;

using DevExpress.ExpressApp.Xpo;
using FileSystemData.BusinessObjects;
using System;
using System.ComponentModel;
using XPVisiteMediche.Module;
using System.IO;
using DevExpress.XtraEditors;
using System.Management;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using GdPicture10;
using CALUtilities;
using System.Reflection;

namespace XPVisiteMediche.Module.Win {
    public partial class FileListaGdPictureImageEOCRController : NestedListViewControllerBase
    {
        /// <summary>
        /// Path of the temporary copy now on display, shared by the change handler, the OCR action
        /// and deactivation, each of which reads or deletes it.
        /// </summary>
        String tempFileName;
        GdPictureImaging oGdPictureImaging;
        /// <summary>
        /// Zero means no image is held; a nonzero id must be released through oGdPictureImaging
        /// before it is replaced or the controller is deactivated.
        /// </summary>
        private int m_ImageID = 0;
        private IniFile iniFile;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.SimpleAction EseguiOCRAction;

        public FileListaGdPictureImageEOCRController()
        {
            InitializeComponent();
            // EseguiOCRAction is created in InitializeComponent, so that call must come first for
            // the action to be registered.
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            oGdPictureImaging = new GdPictureImaging();
            iniFile = new IniFile(CALHelperClass.CALMyINIPath + @"GdPicture.INI");
            View.CurrentObjectChanged += View_CurrentObjectChanged;
            // The event fires only on later changes, so a direct call shows the record that is
            // already current when the controls appear.
            View_CurrentObjectChanged(View, new EventArgs());
        }

        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            // -- se è stata definita l'immagine
            if ((FileLista)View.CurrentObject != null && ((FileLista)View.CurrentObject).File != null && MasterDetailViewId != null)
            {
                CloseCurrentImage();

                // Removing the previous copy before a new name is made leaves at most one
                // temporary file per controller.
                if (tempFileName != null)
                    File.Delete(tempFileName);

                // The name is always built from "pdfOCR.pdf", even for image files, so the OCR
                // action checks the record's original file name to choose between the PDF and
                // image paths.
                tempFileName = CALHelperClass.UniqueFileNameBreve("pdfOCR.pdf", CALHelperClass.CALMyTMPPAth);

                // If the stored file is missing, nothing is exported and the existence check below
                // leaves the viewer closed.
                if (File.Exists(((FileLista)View.CurrentObject).File.RealFileName))
                  ((FileLista)View.CurrentObject).File.ExportFile(tempFileName);

                if (File.Exists(tempFileName))
                    MasterDetailViewId.Axcontrol.DisplayFromFile(tempFileName);
            }
        }

        private void CloseCurrentImage()
        {
            // Closes the viewer only when CurrentPage is above zero, which the code treats as a
            // document being open.
            if (m_ImageID != 0)
            {
                oGdPictureImaging.ReleaseGdPictureImage(m_ImageID);
                m_ImageID = 0;
            }
            if (MasterDetailViewId != null)
                if (MasterDetailViewId.Axcontrol != null)
                    if (MasterDetailViewId.Axcontrol.CurrentPage > 0)
                        MasterDetailViewId.Axcontrol.CloseDocument();
        }

        protected override void OnDeactivated()
        {
            if (View != null)
                View.CurrentObjectChanged -= new System.EventHandler(View_CurrentObjectChanged);
            CloseCurrentImage();
            // -- Utilizzato per liberarsi della risorse utilizzate da OCR
            if (oGdPictureImaging != null)
                oGdPictureImaging.Dispose();
            base.OnDeactivated();

            if (tempFileName != null)
                File.Delete(tempFileName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EseguiOCRAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // EseguiOCRAction
            // 
            this.EseguiOCRAction.Caption = "Esegui OCR";
            this.EseguiOCRAction.Category = "Edit";
            this.EseguiOCRAction.ConfirmationMessage = null;
            this.EseguiOCRAction.Id = "EseguiOCRAction";
            this.EseguiOCRAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.EseguiOCRAction.TargetObjectType = typeof(FileLista);
            this.EseguiOCRAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Nested;
            this.EseguiOCRAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.EseguiOCRAction.ToolTip = "Esegui OCR";
            this.EseguiOCRAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.EseguiOCRAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.EseguiOCRAction_Execute);
            // 
            // FileListaGdPictureImageEOCRController
            // 
            this.TargetObjectType = typeof(FileLista);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Nested;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }

        // -- OCR nuovo metodo di eccesso OCR
        private void EseguiOCRAction_Execute(object sender, SimpleActionExecuteEventArgs  e)
        {
            GdPicturePDF oGdPicturePDF;

            // Releasing here keeps repeated OCR runs from holding earlier images.
            if (m_ImageID != 0)
            {
                oGdPictureImaging.ReleaseGdPictureImage(m_ImageID);
                m_ImageID = 0;
            }

            if (File.Exists(tempFileName))
            {
                if (CALHelperClass.CALCompareFileExtension(((FileLista)View.CurrentObject).File.RealFileName, "PDF"))
                {
                    oGdPicturePDF = new GdPicturePDF();
                    if (oGdPicturePDF.LoadFromFile(tempFileName, false) == GdPictureStatus.OK)
                    {
                        // With a page shown, that page is rendered; otherwise the PDF's default
                        // selected page is.
                        if (MasterDetailViewId.Axcontrol.CurrentPage > 0)
                            oGdPicturePDF.SelectPage(MasterDetailViewId.Axcontrol.CurrentPage);
                        // Renders at 200 DPI; a returned id of 0 signals failure.
                        m_ImageID = oGdPicturePDF.RenderPageToGdPictureImageEx(200, true);
                        if (m_ImageID == 0)
                            XtraMessageBox.Show("Error with the load of the file " + oGdPicturePDF.GetStat().ToString());
                        // The rendered image outlives the PDF document and is released later
                        // through m_ImageID.
                        oGdPicturePDF.CloseDocument();
                    }
                }
                else
                {
                    m_ImageID = oGdPictureImaging.CreateGdPictureImageFromFile(tempFileName);
                    if (m_ImageID == 0)
                        XtraMessageBox.Show("Error with the load of the file " + oGdPictureImaging.GetStat().ToString());
                }

                if (m_ImageID != 0)
                {
                    this.OCR();
                }
            }
        }

        protected DevExpress.ExpressApp.Win.WinApplication WinApplication
        {
            // The cast throws if the running application is not a WinApplication.
            get { return (DevExpress.ExpressApp.Win.WinApplication)this.Application; }
        }
    }
}
