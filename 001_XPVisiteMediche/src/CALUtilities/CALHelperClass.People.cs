namespace CALUtilities
{
    public partial class CALHelperClass
    {
        /// <summary>The program's settings file, as the global settings save it (SyvoLia.ini in the INI folder).</summary>
        public static IniFile CALIniFile { get { return new IniFile(CALMyINIPath + "SyvoLia.ini"); } }
        /// <summary>The section of that file holding the monitoring and alarm switches.</summary>
        public static string CALIniFileSection = "MONITORAGGIO";
    }
}
