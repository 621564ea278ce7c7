/*
 * Adds scanned pages to a nested list of FileLista objects and replaces the file of the selected
 * one. One action creates a new FileLista around the FileSystemStoreObject returned by a
 * ScannerEseguiScan helper. A second overwrites the current row's file and commits it. A GdPicture
 * imaging object is created on each activation and closed and disposed on deactivation.
 * InitScanConfig applies that object's TWAIN settings from the "Scanner" section of an IniFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Utils;
using System.Data;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using GdPicture10;
using CALUtilities;
using System.Runtime.CompilerServices;
using DevExpress.ExpressApp.Win.Utils;
using FileSystemData.BusinessObjects;
using DevExpress.XtraEditors;

namespace XPVisiteMediche.Module.Win
{
    // For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
    public partial class ScanPaginaController : NestedListViewControllerBase 
    {
        public ScanPaginaController()
        {
            // InitializeComponent must run first, because it creates the components container and
            // the actions that RegisterActions then receives.
            InitializeComponent();
            RegisterActions(components);
        }

        private System.ComponentModel.IContainer components;
        SimpleAction ScanPaginaAction;
        SimpleAction SostituisciPaginaAction;
        SimpleAction ScanPDFAction1;
        /// <summary>
        /// Exists only between OnActivated and OnDeactivated; InitScanConfig reads and configures
        /// this instance.
        /// </summary>
        public GdPicture10.GdPictureImaging oGdPictureImaging;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScanPaginaAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            {
                var withBlock = new ScannerEseguiScan();
                try
                {
                    // The scan receives this controller's ObjectSpace, so the new FileLista and
                    // its file share one object space. A null result leaves the list unchanged.
                    FileSystemStoreObject oFSO = (FileSystemStoreObject)withBlock.ScanPagina(this.ObjectSpace);
                    if (oFSO != null)
                    {
                        FileLista oNewFile;
                        oNewFile = ObjectSpace.CreateObject<FileLista>();
                        oNewFile.File = oFSO;

                        ((DevExpress.ExpressApp.ListView)this.View).CollectionSource.Add(oNewFile);
                        // Making the new object current selects the added row in the list view.
                        this.View.CurrentObject = oNewFile;
                    }

                }
                finally
                {
                    // The finally block disposes the scanner helper even when ScanPagina throws.
                    if (withBlock != null)
                        ((IDisposable)withBlock).Dispose();
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SostituisciPaginaAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var CollezioneAttachment = (CollectionSourceBase)((DevExpress.ExpressApp.ListView)this.View).CollectionSource;

            // An empty list shows a message and starts no scan.
            if (CollezioneAttachment.List.Count > 0)
            {
                using (var withBlock = new ScannerEseguiScan())
                {
                    FileSystemStoreObject oFSO = (FileSystemStoreObject)withBlock.ScanPagina(this.ObjectSpace);
                    if (oFSO != null)
                    {
                        FileLista oNewFile;
                        // This action adds no row. It overwrites the File of the row that is
                        // current in the view.
                        oNewFile = (FileLista)this.View.CurrentObject;
                        oNewFile.File = oFSO;
                        oNewFile.Save();

                        // Salvataggio dello stesso nella collezione attachment del padre 
                        CollezioneAttachment.ObjectSpace.CommitChanges();

                        // The refresh runs after the commit, so the view reloads the saved state.
                        ObjectSpace.Refresh();
                    }
                }
            }
            else
            {
                MessageBox.Show("Selezionare come minimo un file!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActivated()
        {
            base.OnActivated();
            // A new imaging object is created on every activation, so nothing carries over between
            // views.
            oGdPictureImaging = new GdPicture10.GdPictureImaging();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDeactivated()
        {
            // The TWAIN source is closed before the imaging object is disposed.
            oGdPictureImaging.TwainCloseSource();
            if (oGdPictureImaging != null)
            {
                oGdPictureImaging.Dispose();
            }
            base.OnDeactivated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitScanConfig(IniFile iniFile)
        {
            // All settings are skipped unless the TWAIN state is at least 3. Each value falls back
            // to its default when the ini key is absent, for example a resolution of 150 and a bit
            // depth of 8.
            if ((int)oGdPictureImaging.TwainGetState() >= 3)
            {
                bool luminositaAutomatica = iniFile.GetBool("Scanner", "FronteRetro", true);

                // Abilita l'interfaccia grafica
                oGdPictureImaging.TwainSetHideUI(iniFile.GetBool("Scanner", "UIEnabled", false));

                // Imposta la visualizzazione dei Led sull'interfaccia di scanning
                oGdPictureImaging.TwainSetIndicators(iniFile.GetBool("Scanner", "VisLed", true));

                // Imposta la risoluzione dell'immagine scannerizzata
                oGdPictureImaging.TwainSetResolution(iniFile.GetInt32("Scanner", "Risoluzione", 150));

                // Imposta il tipo di pixel dell'immagine scannerizzata
                oGdPictureImaging.TwainSetPixelType((TwainPixelType)iniFile.GetInt32("Scanner", "TipoPixel", 1));

                // Imposta la dimensione della carta se caricata nello scanner
                oGdPictureImaging.TwainSetPaperSize((TwainPaperSize)iniFile.GetInt32("Scanner", "DimensioniCarta", 1));

                // Imposta il contrasto
                oGdPictureImaging.TwainSetContrast(iniFile.GetInt32("Scanner", "Contrasto", 0));

                // Imposta i bit per canale
                oGdPictureImaging.TwainSetBitDepth(iniFile.GetInt32("Scanner", "BitPerCanale", 8));

                // With the default flag of true, brightness is automatic and the "Luminosita" key
                // is never read. Only a false flag applies that fixed value, which defaults to 0.
                if (luminositaAutomatica)
                    oGdPictureImaging.TwainSetAutoBrightness(true);
                else
                {
                    oGdPictureImaging.TwainSetAutoBrightness(false);

                    oGdPictureImaging.TwainSetBrightness(iniFile.GetInt32("Scanner", "Luminosita", 0));
                }
            }
        }

        /// <summary>
        /// Casts the shared CALHelperClass.CALApplication, so it fails if that object is not a
        /// WinApplication.
        /// </summary>
        protected WinApplication WinApplication { get { return (WinApplication)CALHelperClass.CALApplication; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the three actions created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three actions in the "Edit" category, each limited to FileLista list views, and
        /// wires each one to its Execute handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ScanPaginaAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.SostituisciPaginaAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ScanPDFAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ScanPaginaAction
            // 
            this.ScanPaginaAction.Caption = "Scanner";
            this.ScanPaginaAction.Category = "Edit";
            this.ScanPaginaAction.ConfirmationMessage = null;
            this.ScanPaginaAction.Id = "ScanPaginaAction";
            this.ScanPaginaAction.TargetObjectType = typeof(FileLista);
            this.ScanPaginaAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ScanPaginaAction.ToolTip = null;
            this.ScanPaginaAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ScanPaginaAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ScanPaginaAction_Execute);
            // 
            // SostituisciPaginaAction
            // 
            this.SostituisciPaginaAction.Caption = "Acquisisci pagina";
            this.SostituisciPaginaAction.Category = "Edit";
            this.SostituisciPaginaAction.ConfirmationMessage = null;
            this.SostituisciPaginaAction.Id = "SostituisciPaginaAction";
            this.SostituisciPaginaAction.TargetObjectType = typeof(FileLista);
            this.SostituisciPaginaAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.SostituisciPaginaAction.ToolTip = null;
            this.SostituisciPaginaAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.SostituisciPaginaAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.SostituisciPaginaAction_Execute);
            // 
            // ScanPDFAction1
            // 
            this.ScanPDFAction1.Caption = "Rimuovi decorazioni";
            this.ScanPDFAction1.Category = "Edit";
            this.ScanPDFAction1.ConfirmationMessage = null;
            this.ScanPDFAction1.Id = "ScanPDFAction1";
            this.ScanPDFAction1.TargetObjectType = typeof(FileLista);
            this.ScanPDFAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.ScanPDFAction1.ToolTip = "Rimuove le decorazioni della scansione eliminando le macchie e le bordature";
            this.ScanPDFAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ScanPDFAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ScanPDFAction1_Execute);
            // 
            // ScanPaginaController
            // 
            this.Actions.Add(this.ScanPaginaAction);
            this.Actions.Add(this.SostituisciPaginaAction);
            this.Actions.Add(this.ScanPDFAction1);
            this.TargetObjectType = typeof(FileLista);

        }
    }
}
