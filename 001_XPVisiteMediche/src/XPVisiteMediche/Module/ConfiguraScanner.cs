/*
 * Holds the scanner settings as an in-memory XPO object, filled from the SCANNER section of an INI
 * file. GetInstance is the entry point: it builds the object on the given session and sets every
 * property from its own key, with the third argument of each read as its default. Every setter
 * goes through SetPropertyValue, so each change raises XPO's property-changed notification for
 * bound editors.
 */
namespace XPVisiteMediche.Module
{
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using DevExpress.Data;

    /// <summary>
    /// NonPersistent means XPO maps no table for this class, so these values live only in memory
    /// and in the INI file.
    /// </summary>
    [DevExpress.Xpo.NonPersistent]
    public class ConfiguraScanner : BaseObject
    {
        /// <summary>
        /// Builds a new object on every call and caches nothing, so two calls give two independent
        /// instances, each showing the file as it was when read.
        /// </summary>
        public static ConfiguraScanner GetInstance(DevExpress.Xpo.Session session)
        {
            // The same file, section and keys that ConfiguraScannerController writes on save.
            VALMENEXUtilities.IniFile myConfig = new VALMENEXUtilities.IniFile(System.IO.Path.Combine(VALMENEXHelperClass.VALMENEXMyINIPath, "OCXZoom.ini"));
            // The session is only needed by the BaseObject constructor; the object is never stored
            // through it.
            ConfiguraScanner conf = new ConfiguraScanner(session);
            conf.Resolution = myConfig.GetInt32(@"SCANNER", "Resolution", 150);
            conf.HideUI = myConfig.GetBool(@"SCANNER", "HideUI", false);
            conf.CropBlackBorders = myConfig.GetBool(@"SCANNER", "CropBlackBorders", false);
            conf.ValueCropBlackBorders = myConfig.GetInt32(@"SCANNER", "ValueCropBlackBorders", 98);
            conf.TwainSetContrast = myConfig.GetInt32(@"SCANNER", "TwainSetContrast", 0);
            conf.TwainSetBrightness = myConfig.GetInt32(@"SCANNER", "TwainSetBrightness", 0);
            conf.BitDepth= myConfig.GetInt32(@"SCANNER", "BitDepth", 8);

            conf.SetAutoBrightness = myConfig.GetBool(@"SCANNER", "SetAutoBrightness", true);
            conf.SetIndicators = myConfig.GetBool(@"SCANNER", "SetIndicators", true);
            // The stored integer is cast straight to the GdPicture10 enums, so the file holds the
            // numeric enum value rather than its name; both default to 1.
            conf.PixelType= (GdPicture10.TwainPixelType)myConfig.GetInt32(@"SCANNER", "PixelType", 1);
            conf.PaperSize = (GdPicture10.TwainPaperSize)myConfig.GetInt32(@"SCANNER", "PaperSize", 1);

            // As above, the image type is kept in the file as the integer value of
            // TipoImmagineScanner, defaulting to 1.
            conf.TipoImmagine = (TipoImmagineScanner) myConfig.GetInt32(@"SCANNER", "TipoImmagine", 1);

            conf.CompressioneJPG_1_100 = myConfig.GetInt32(@"SCANNER", "CompressioneJPG_1_100", 90);
            conf.CompressioneJPG2000_1_512 = myConfig.GetInt32(@"SCANNER", "CompressioneJPG2000_1_512", 16);

            conf.EseguiOCRsuPDF = myConfig.GetBool(@"SCANNER", "EseguiOCRsuPDF",false);
            // The fallback is " " padded on the left to 34 characters, which gives a string of 34
            // spaces.
            conf.DizionarioOCR= myConfig.GetString(@"SCANNER", "DizionarioOCR"," ".PadLeft(34));

   
            return conf;
        }
        /// <summary>
        /// Being protected internal, the constructor can't be called from outside this assembly
        /// except by derived types, so other callers go through GetInstance.
        /// </summary>
        protected internal ConfiguraScanner(DevExpress.Xpo.Session session)
            : base(session)
        {
        }

        private int _Resolution;
        private Boolean _HideUI;
        private GdPicture10.TwainPixelType _PixelType;
        private int _BitDepth;
        private GdPicture10.TwainPaperSize _PaperSize;
        private int _TwainSetBrightness;
        private int _TwainSetContrast;
        private int _ValueCropBlackBorders;
        private bool _CropBlackBorders;
        private bool _SetAutoBrightness;
        private bool _SetIndicators;

        /// <summary>
        /// Each setter passes its property name as a string to SetPropertyValue; that string must
        /// match the property name, or the change notification reaches bound editors under the
        /// wrong name.
        /// </summary>
        public int Resolution
        {   get{return _Resolution ;}    set{SetPropertyValue("Resolution", ref _Resolution , value);}}

        public GdPicture10.TwainPaperSize PaperSize
        { get { return _PaperSize; } set { SetPropertyValue("PaperSize", ref _PaperSize, value); } }

        public GdPicture10.TwainPixelType PixelType
        { get { return _PixelType; } set { SetPropertyValue("PixelType", ref _PixelType, value); } }
        public int BitDepth
        {
            get { return _BitDepth; }
            set { SetPropertyValue("BitDepth", ref _BitDepth, value); }
        }

        public bool HideUI { get { return _HideUI; } set { SetPropertyValue("HideUI", ref _HideUI, value); } }
        public bool CropBlackBorders { get { return _CropBlackBorders; } set { SetPropertyValue("CropBlackBorders", ref _CropBlackBorders, value); } }
        public int ValueCropBlackBorders { get { return _ValueCropBlackBorders; } set { SetPropertyValue("ValueCropBlackBorders", ref _ValueCropBlackBorders, value); } }
        public int TwainSetContrast
        {
            get { return _TwainSetContrast; }
            set { SetPropertyValue("TwainSetContrast", ref _TwainSetContrast, value); }
        }

        public int TwainSetBrightness
        {
            get { return _TwainSetBrightness; }
            set { SetPropertyValue("TwainSetBrightness", ref _TwainSetBrightness, value); }
        }

        public bool SetIndicators { get { return _SetIndicators; } set { SetPropertyValue("SetIndicators", ref _SetIndicators, value); } }
        public bool SetAutoBrightness { get { return _SetAutoBrightness; } set { SetPropertyValue("SetAutoBrightness", ref _SetAutoBrightness, value); } }

        public TipoImmagineScanner TipoImmagine
        { get { return _TipoImmagine; } set { SetPropertyValue("TipoImmagine", ref _TipoImmagine, value); } }
        [ToolTip("Attiva OCR su file PDF con inserimento caratteri non visibili nella pagina digitalizzata")]
        public Boolean EseguiOCRsuPDF
        { get { return _EseguiOCRsuPDF; } set { SetPropertyValue("EseguiOCRsuPDF", ref _EseguiOCRsuPDF, value); } }
        /// <summary>
        /// Size(3) declares a maximum length of three characters for this value, matching
        /// three-letter language codes.
        /// </summary>
        [ToolTip("Immetti nome linguaggio es. ita italiano slv sloveno")]
        [Size(3)]
        public string DizionarioOCR
        { get { return _DizionarioOCR; } set { SetPropertyValue("DizionarioOCR", ref _DizionarioOCR, value); } }
        [ToolTip("Valori compressione compresi tra 1 Min qualità e 100 Massimae qualità - valore suggerito 90")]
        public int CompressioneJPG_1_100
        { get { return _CompressioneJPG_1_100; } set { SetPropertyValue("CompressioneJPG_1_100", ref _CompressioneJPG_1_100, value); } }
        [ToolTip("Valori compressione compresi tra 1 Max qualita e 512 minore qualità - valore suggerito 16")]
        public int CompressioneJPG2000_1_512
        { get { return _CompressioneJPG2000_1_512; } set { SetPropertyValue("CompressioneJPG2000_1_512", ref _CompressioneJPG2000_1_512, value); } }

        /// <summary>
        /// Backing fields for the image-format and OCR properties above; they hold their type
        /// defaults until GetInstance assigns them.
        /// </summary>
        private string _DizionarioOCR;
        private int _CompressioneJPG2000_1_512;
        private int _CompressioneJPG_1_100;
        private TipoImmagineScanner _TipoImmagine;
        private Boolean _EseguiOCRsuPDF;
    }
}
