/*
 * Manages scanner settings in detail views of ConfiguraScanner objects. When the view is
 * activated, the controller creates a GdPicture imaging object, switches off the frame's New
 * action under a named key, and subscribes to the view's commit. Each commit copies the current
 * object's settings into the SCANNER section of an INI file. The action opens TWAIN source
 * selection through the imaging object. Deactivation undoes all of this in reverse: the source is
 * closed and disposed, the commit handler is removed, and the New action's key is cleared.
 */
using System;
using Humanizer;
using MailBee.Mime;
using System.Web;
using FileSystemData;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Localization;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.SystemModule;
using System.Dynamic;
using CALHelperNetStandard;
using GdPicture10;
using CALUtilities;
using System.Reflection;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Exceptions;

namespace XPVisiteMediche.Module
{
    public partial class ConfiguraScannerController : ViewController
    {
        private const string IniFileName = "OCXZoom.ini";
        private const string TwainSection = "SCANNER";
        /// <summary>
        /// Key for this controller's entry in the New action's Active list. The same key must be
        /// passed to SetItemValue and RemoveItem so that deactivation removes exactly the entry
        /// that activation added.
        /// </summary>
        private const string NewObjectActiveKey = "ModelValidatorRule";
        private const string KeyResolution = "Resolution";
        private const string KeyHideUI = "HideUI";
        private const string KeyCropBlackBorders = "CropBlackBorders";
        private const string KeyValueCropBlackBorders = "ValueCropBlackBorders";
        private const string KeyTwainSetContrast = "TwainSetContrast";
        private const string KeyTwainSetBrightness = "TwainSetBrightness";
        private const string KeyBitDepth = "BitDepth";
        private const string KeySetAutoBrightness = "SetAutoBrightness";
        private const string KeySetIndicators = "SetIndicators";
        private const string KeyPixelType = "PixelType";
        private const string KeyPaperSize = "PaperSize";
        private const string KeyTipoImmagine = "TipoImmagine";
        private const string KeyCompressioneJPG = "CompressioneJPG_1_100";
        private const string KeyCompressioneJPG2000 = "CompressioneJPG2000_1_512";
        private const string KeyEseguiOCRsuPDF = "EseguiOCRsuPDF";
        private const string KeyDizionarioOCR = "DizionarioOCR";

        /// <summary>
        /// Created in OnActivated and disposed in OnDeactivated. The source selection action relies
        /// on it existing between those two calls.
        /// </summary>
        public GdPicture10.GdPictureImaging oGdPictureImaging;

        private global::DevExpress.ExpressApp.SystemModule.NewObjectViewController controller;
        public ConfiguraScannerController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            oGdPictureImaging = new global::GdPicture10.GdPictureImaging();
            base.OnActivated();
        }
        private void ConfiguraScannerController_Activated(object sender, EventArgs e)
        {
            controller = Frame.GetController<NewObjectViewController>();
            if (controller != null)
            {
                // For a view of ConfiguraScanner, or of a base type of it, IsAssignableFrom is
                // true. The negation stores false, which hides New. For an unrelated type, true is
                // stored and New stays available.
                controller.NewObjectAction.Active.SetItemValue(NewObjectActiveKey, !View.ObjectTypeInfo.Type.IsAssignableFrom(typeof(global::XPVisiteMediche.Module.ConfiguraScanner)));
            }
            // Paired with the unsubscription in OnDeactivated. Without that removal, each
            // activation would add another handler and the INI file would be written several times
            // per commit.
            View.ObjectSpace.Committing += ObjectSpace_Committing;
        }
        private void ObjectSpace_Committing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The file name is appended directly to the configured directory string, with no
            // separator inserted.
            CALUtilities.IniFile objIni = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + IniFileName);
            // Values are written as soon as the commit starts, before the object is saved. The INI
            // file therefore holds them even if the save does not complete.
            objIni.WriteValue(TwainSection, KeyResolution, ((ConfiguraScanner)View.CurrentObject).Resolution);
            objIni.WriteValue(TwainSection, KeyHideUI, ((ConfiguraScanner)View.CurrentObject).HideUI);
            objIni.WriteValue(TwainSection, KeyCropBlackBorders, ((ConfiguraScanner)View.CurrentObject).CropBlackBorders);
            objIni.WriteValue(TwainSection, KeyValueCropBlackBorders, ((ConfiguraScanner)View.CurrentObject).ValueCropBlackBorders);
            objIni.WriteValue(TwainSection, KeyTwainSetContrast, ((ConfiguraScanner)View.CurrentObject).TwainSetContrast);
            objIni.WriteValue(TwainSection, KeyTwainSetBrightness, ((ConfiguraScanner)View.CurrentObject).TwainSetBrightness);
            objIni.WriteValue(TwainSection, KeyBitDepth, ((ConfiguraScanner)View.CurrentObject).BitDepth);
            objIni.WriteValue(TwainSection, KeySetAutoBrightness, ((ConfiguraScanner)View.CurrentObject).SetAutoBrightness);
            objIni.WriteValue(TwainSection, KeySetIndicators, ((ConfiguraScanner)View.CurrentObject).SetIndicators);
            // Enums are stored as their integer values. Reordering or renumbering the PixelType,
            // PaperSize or TipoImmagine members would change how existing INI entries are read.
            objIni.WriteValue(TwainSection, KeyPixelType, ((int)((ConfiguraScanner)View.CurrentObject).PixelType));
            objIni.WriteValue(TwainSection, KeyPaperSize, ((int)((ConfiguraScanner)View.CurrentObject).PaperSize));
            objIni.WriteValue(TwainSection, KeyTipoImmagine, ((int)((ConfiguraScanner)View.CurrentObject).TipoImmagine));
            objIni.WriteValue(TwainSection, KeyCompressioneJPG, ((ConfiguraScanner)View.CurrentObject).CompressioneJPG_1_100);
            objIni.WriteValue(TwainSection, KeyCompressioneJPG2000, ((ConfiguraScanner)View.CurrentObject).CompressioneJPG2000_1_512);
            objIni.WriteValue(TwainSection, KeyEseguiOCRsuPDF, ((ConfiguraScanner)View.CurrentObject).EseguiOCRsuPDF);
            objIni.WriteValue(TwainSection, KeyDizionarioOCR, ((ConfiguraScanner)View.CurrentObject).DizionarioOCR);
        }
        private void SceltaSorgenteAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // No owner window handle is passed to the TWAIN source selection.
            oGdPictureImaging.TwainSelectSource(IntPtr.Zero);
        }
        protected override void OnDeactivated()
        {
            // The source is closed before the imaging object is disposed.
            if (oGdPictureImaging != null)
            {
                oGdPictureImaging.TwainCloseSource();
                oGdPictureImaging.Dispose();
            }
            View.ObjectSpace.Committing -= ObjectSpace_Committing;
            base.OnDeactivated();
            if (controller != null)
            {
                // Removing the keyed entry restores the New action's availability in other views
                // of the same frame.
                controller.NewObjectAction.Active.RemoveItem(NewObjectActiveKey);
            }
            controller = null;
        }
    }
}
