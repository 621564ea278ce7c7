/*
 * Shows the file attached to the selected AllegatiEmailSpedizione record in a viewer control
 * reached through MasterDetailViewId, and holds a GdPicture imaging object for TWAIN scanning. On
 * activation it creates the imaging object and hooks the view's current-object change. Each change
 * writes the attachment into a temp folder and loads it into MasterDetailViewId.Axcontrol, after
 * closing whatever was shown before. Deleting an object in the view's object space also closes the
 * shown image. Deactivation unhooks the delete handler, closes the TWAIN source and disposes the
 * imaging object, so a fresh one is made on each activation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using GdPicture10;
using CALUtilities;
using LanriVia.Module.BusinessObjects;
using DevExpress.ExpressApp.Win;

namespace XPVisiteMediche.Module.Win {
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public partial class AllegatiEmailSpedizione_ScanViewController : NestedListViewControllerBase {
        /// <summary>
        /// Created in OnActivated and disposed in OnDeactivated, so it is only usable while the
        /// controller is active.
        /// </summary>
        public GdPicture10.GdPictureImaging oGdPictureImaging;
        /// <summary>
        /// Zero means no GdPicture image is held; CloseCurrentImage releases a nonzero ID and
        /// resets it to zero.
        /// </summary>
        private int m_ImageID;
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction ScanPDF;

        public AllegatiEmailSpedizione_ScanViewController() : base() {
            TargetObjectType = typeof(AllegatiEmailSpedizione);
            InitializeComponent();
            // Runs after InitializeComponent because that call creates the components container
            // holding the ScanPDF action.
            RegisterActions(components);
        }

        protected override void OnFrameAssigned() {
            base.OnFrameAssigned();
        }

        protected override void OnActivated() {
            base.OnActivated();
            oGdPictureImaging = new GdPicture10.GdPictureImaging();
            View.CurrentObjectChanged += new EventHandler(this.View_CurrentObjectChanged);
            // Called once by hand so the record already selected when the view opens is displayed
            // without waiting for a selection change.
            View_CurrentObjectChanged(View, new EventArgs());
        }

        private void View_CurrentObjectChanged(object sender, EventArgs e) {
            if (View.CurrentObject != null) {
                if (((AllegatiEmailSpedizione)View.CurrentObject).File != null) {
                    if (MasterDetailViewId != null) {
                        // Closes the previous document first so the viewer never holds two files
                        // at once.
                        CloseCurrentImage();
                        string FileScelto;
                        FileStream fs = null;
                        // Retrieve the filename.
                        FileScelto = Path.Combine(CALHelperClass.CALMyTMPPAth, Path.GetFileName(((AllegatiEmailSpedizione)View.CurrentObject).File.FileName));
                        fs = new FileStream(FileScelto, FileMode.Create, FileAccess.ReadWrite);
                        try {
                            // Save the stream to a file.
                            ((AllegatiEmailSpedizione)View.CurrentObject).File.SaveToStream(fs);
                            fs.Position = 0;
                        } finally {
                            if (fs != null) {
                                // Close this stream.
                                fs.Dispose();
                            }
                        }
                        // The viewer loads from the saved path, so the stream must be closed
                        // before this point.
                        if (File.Exists(FileScelto)) {
                            if (MasterDetailViewId.Axcontrol != null) {
                                MasterDetailViewId.Axcontrol.DisplayFromFile(FileScelto);
                            }
                        }
                    }
                }
            }
        }

        private void CloseCurrentImage() {
            if (m_ImageID != 0) {
                this.oGdPictureImaging.ReleaseGdPictureImage(this.m_ImageID);
                m_ImageID = 0;
            }
            if (MasterDetailViewId != null) {
                if (MasterDetailViewId.Axcontrol != null)
                {
                    // The viewer document is closed only when CurrentPage is above zero.
                    if (MasterDetailViewId.Axcontrol.CurrentPage > 0)
                    {
                        MasterDetailViewId.Axcontrol.CloseDocument();
                    }
                }
            }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Subscribed here rather than in OnActivated; OnDeactivated removes it, and delegate
            // equality lets a new delegate for the same method match the stored one.
            this.View.ObjectSpace.ObjectDeleted += new System.EventHandler<ObjectsManipulatingEventArgs>(this.ObjectSpace_ObjectDeleted);
        }

        private void ObjectSpace_ObjectDeleted(object sender, ObjectsManipulatingEventArgs e) {
            CloseCurrentImage();
        }
        protected override void OnDeactivated()
        {
            if (View != null) {
                this.View.ObjectSpace.ObjectDeleted -= new System.EventHandler<ObjectsManipulatingEventArgs>(this.ObjectSpace_ObjectDeleted);
            }
            oGdPictureImaging.TwainCloseSource();
            if (oGdPictureImaging != null) {
                oGdPictureImaging.Dispose();
            }
            base.OnDeactivated();
        }
        /// <summary>
        /// Settings are applied only once the TWAIN state has reached at least TWAIN_SM_OPEN;
        /// otherwise the method does nothing. Missing ini keys fall back to resolution 150, bit
        /// depth 8, contrast 0, visible UI and shown indicators.
        /// </summary>
        private void InitScanConfig(CALUtilities.IniFile iniFile) {
            if (this.oGdPictureImaging.TwainGetState() >= TwainStatus.TWAIN_SM_OPEN)
            {
                bool autoBrightness = iniFile.GetBool(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_AutoBrightness, true);
                oGdPictureImaging.TwainSetHideUI(iniFile.GetBool(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_AutoFeed_Silent, false));
                oGdPictureImaging.TwainSetIndicators(iniFile.GetBool(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_AutoFeed_ShowIndicators, true));
                oGdPictureImaging.TwainSetResolution(iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_Resolution, 150));
                // The integers read from the ini file are cast straight to the GdPicture enums
                // without a range check.
                oGdPictureImaging.TwainSetPixelType((GdPicture10.TwainPixelType)iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_PixelType, 1));
                oGdPictureImaging.TwainSetPaperSize((GdPicture10.TwainPaperSize)iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_PaperSize, 1));
                oGdPictureImaging.TwainSetContrast(iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_Contrast, 0));
                oGdPictureImaging.TwainSetBitDepth(iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_BitDepth, 8));
                // A manual brightness value is read from the ini file only when auto brightness is
                // turned off.
                if (autoBrightness)
                {
                    this.oGdPictureImaging.TwainSetAutoBrightness(true);
                }
                else
                {
                    this.oGdPictureImaging.TwainSetAutoBrightness(false);
                    this.oGdPictureImaging.TwainSetBrightness(iniFile.GetInt32(CALLocalizzazione.INIFILE_SUPPLIER, CALLocalizzazione.INIFILE_SUPPLIER_KEY_Scanner_Scann_Brightneess, 0));
                }
            }
        }

        protected WinApplication WinApplication
        {
            get
            {
                // The cast throws InvalidCastException if CALHelperClass.CALApplication is not a
                // WinApplication.
                return (WinApplication)CALHelperClass.CALApplication;
            }
        }

        protected override void Dispose(bool disposing) {
            // The components container owns the ScanPDF action, so disposing it also releases that
            // action.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ScanPDF = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ScanPDF
            // 
            this.ScanPDF.Caption = "Scan PDF";
            this.ScanPDF.Category = "Scanning";
            this.ScanPDF.Id = "ScanPDF";
            this.ScanPDF.ToolTip = null;
            this.ScanPDF.ConfirmationMessage = null;
            this.ScanPDF.TargetObjectType = typeof(AllegatiEmailSpedizione);
            this.ScanPDF.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ScanPDF.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ScanPDF.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ScanPDF_Execute);
            // 
            // AllegatiEmailSpedizione_ScanViewController
            // 
            this.TargetObjectType = typeof(AllegatiEmailSpedizione);
            this.Actions.Add(this.ScanPDF);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Nested;
        }

        #endregion
    }
}
