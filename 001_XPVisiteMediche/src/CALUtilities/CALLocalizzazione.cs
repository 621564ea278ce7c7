namespace CALUtilities
{
    /// <summary>The INI section and keys of the scanner settings: those that ConfiguraScannerController
    /// writes and ConfiguraScanner.GetInstance reads ([SCANNER] of OCXZoom.ini).</summary>
    public static class CALLocalizzazione
    {
        /// <summary>
        /// Renaming any of these values orphans settings already saved in existing INI files, which
        /// then fall back to their defaults.
        /// </summary>
        public const string INIFILE_SUPPLIER = "SCANNER";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_AutoBrightness = "SetAutoBrightness";
        public const string INIFILE_SUPPLIER_KEY_Scanner_AutoFeed_Silent = "HideUI";
        public const string INIFILE_SUPPLIER_KEY_Scanner_AutoFeed_ShowIndicators = "SetIndicators";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_Resolution = "Resolution";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_PixelType = "PixelType";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_PaperSize = "PaperSize";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_Contrast = "TwainSetContrast";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_BitDepth = "BitDepth";
        public const string INIFILE_SUPPLIER_KEY_Scanner_Scann_Brightneess = "TwainSetBrightness";
    }
}
