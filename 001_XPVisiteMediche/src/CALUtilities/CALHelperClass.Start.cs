using System.IO;
using DevExpress.ExpressApp.Win;

namespace CALUtilities
{
    /// <summary>The helpers of the program's start: the running application and the temp subfolders.</summary>
    public partial class CALHelperClass
    {
        public static WinApplication CALApplication;
        /// <summary>Subfolders of the temp folder, set by the start.</summary>
        public static string CALmyEmailTMPPath;
        public static string CALmyDataPath;

        public static bool CALDirectoryEsiste(string path) { return Directory.Exists(path); }

        /// <summary>Creates the folder of the given name inside the parent folder.</summary>
        public static void CALCreateDirectory(string name, string parentPath) { Directory.CreateDirectory(Path.Combine(parentPath, name)); }

        /// <summary>The path without its trailing separator.</summary>
        public static string CALRimuoviPathSeparator(string path) { return path.TrimEnd('\\', '/'); }
    }
}
