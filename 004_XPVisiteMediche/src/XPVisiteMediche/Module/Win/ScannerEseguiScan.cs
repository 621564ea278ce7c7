/*
 * Wraps a GdPicture imaging object for TWAIN document scanning as a licensed component. The static
 * constructor validates the license once for the type, each instance creates its own imaging
 * object, and Dispose releases it. The static InitScanConfig copies settings from the "scan"
 * section of an ini file onto whatever imaging object it is given, so it can configure an object
 * other than this instance's own.
 */
using System;
using System.ComponentModel;
using System.Data;
using GdPicture10;
using CALUtilities;
using DevExpress.ExpressApp.Win;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

namespace XPVisiteMediche.Module.Win {
  /// <summary>
  /// Classe per la scansione dei documenti
  /// </summary>
  [LicenseProvider(typeof(Devkit_COM_v10_LicenseProvider))]
  public partial class ScannerEseguiScan : IDisposable
  {
    GdPictureImaging oGdPictureImaging;
    private int ImageID;

    /// <summary>
    /// Validazione licenza della classe
    /// </summary>
    static ScannerEseguiScan() {
      // Runs before the type is first used; if validation fails, LicenseManager throws and the
      // type cannot be used.
      LicenseManager.Validate(typeof(ScannerEseguiScan));
    }

    /// <summary>
    /// Distruttore classe
    /// </summary>
    public void Dispose() {
      if (oGdPictureImaging != null)
        oGdPictureImaging.Dispose();
      // Cleared after disposal so that a second Dispose call does nothing.
      oGdPictureImaging = null;
    }

    /// <summary>
    /// Costruttore classe 
    /// </summary>
    public ScannerEseguiScan() {
      // Gdpicturei imaging per scanner
      oGdPictureImaging = new GdPictureImaging();
    }

    /// <summary>
    /// Applicazione Windows
    /// </summary>
    protected WinApplication WinApplication
    {
      get
      {
        // The cast throws InvalidCastException if the shared application is not a WinApplication.
        return (WinApplication)CALHelperClass.CALApplication;
      }
    }

    /// <summary>
    /// Inizializza la configurazione dello scanner leggendo il file di configurazione
    /// </summary>
    /// <param name="iniFile">File di configurazione</param>
    /// <param name="ogdPictureImaging">Scanner</param>
    public static void InitScanConfig(IniFile iniFile, GdPictureImaging ogdPictureImaging) {
      // Returns without changing anything while the TWAIN state is below TWAIN_SM_OPEN, so the
      // caller must open the source manager first.
      if (ogdPictureImaging.TwainGetState() < TwainStatus.TWAIN_SM_OPEN)
        return;
      bool boolShowUI = iniFile.GetBool("scan", "showUI", true);
      ogdPictureImaging.TwainSetHideUI(iniFile.GetBool("scan", "hideUI", false));
      ogdPictureImaging.TwainSetIndicators(iniFile.GetBool("scan", "showIndicators", true));
      ogdPictureImaging.TwainSetResolution(iniFile.GetInt32("scan", "resolution", 150));
      ogdPictureImaging.TwainSetPixelType((TwainPixelType)iniFile.GetInt32("scan", "pixelsType", 1));
      ogdPictureImaging.TwainSetPaperSize((TwainPaperSize)iniFile.GetInt32("scan", "paperSize", 1));
      ogdPictureImaging.TwainSetContrast(iniFile.GetInt32("scan", "contrast", 0));
      ogdPictureImaging.TwainSetBitDepth(iniFile.GetInt32("scan", "bitDepth", 8));
      // When showUI is true (the default), brightness is automatic; otherwise a fixed brightness
      // is read from the autoBrightness key, which defaults to 0.
      if (boolShowUI) {
        ogdPictureImaging.TwainSetAutoBrightness(true);
      }
      else {
        ogdPictureImaging.TwainSetAutoBrightness(false);
        ogdPictureImaging.TwainSetBrightness(iniFile.GetInt32("scan", "autoBrightness", 0));
      }
   }
  }
}
