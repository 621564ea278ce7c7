using System;
using System.IO;
using DevExpress.Xpo;

namespace CALUtilities
{
    /// <summary>The helpers of the e-mail work: joined paths, unique file names and a number unique in the database.</summary>
    public partial class CALHelperClass
    {
        public static string UnisciPatheFileName(string folder, string fileName) { return Path.Combine(folder, fileName); }

        /// <summary>
        /// A file name not yet used in the folder. A template that is only an extension (".eml") gives a
        /// new name with it; otherwise the template is the name's start, where #DOCPATH-DATA# is the
        /// folder and {REGISTROPROTOCOLLO} the year's register (a subfolder, made when missing), and a
        /// number is added to it.
        /// </summary>
        public static object UniqueFileName(string template, string folder)
        {
            if (template.StartsWith(".")) return Path.Combine(folder, Guid.NewGuid().ToString("N") + template);
            string start = template.Replace("#DOCPATH-DATA#", CALRimuoviPathSeparator(folder)).Replace("{REGISTROPROTOCOLLO}", DateTime.Today.Year.ToString())
                .Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(start)) start = Path.Combine(folder, start);
            Directory.CreateDirectory(Path.GetDirectoryName(start));
            int n = 1;
            while (File.Exists(start + n)) n++;
            return start + n;
        }

        /// <summary>A number no other call has had from this database (its "CALUniqueTMPInt" sequence).</summary>
        public static int CALUniqueTMPInt(IObjectLayer objectLayer)
        {
            return FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue(objectLayer, "CALUniqueTMPInt");
        }
    }
}
