using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DevExpress.Xpo;

namespace CALUtilities
{
    /// <summary>
    /// Shared helpers of the program: folders, file names, dates, text and encryption. Folders end
    /// with a path separator; each defaults to a folder beside the program unless App.config names
    /// one (appSettings TempFolder, IniFolder, ImagesFolder).
    /// </summary>
    public partial class CALHelperClass
    {
        public static string CALMyTMPPAth = Folder("TempFolder", "Temp");
        public static string CALMyINIPath = Folder("IniFolder", "Ini");
        public static string CALMyImmaginiPath = Folder("ImagesFolder", "Images");
        static int currentWebSession = -1;

        static string Folder(string setting, string name)
        {
            string path = ConfigurationManager.AppSettings[setting];
            if (string.IsNullOrEmpty(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>The web session of this process; 0 or less on the desktop.</summary>
        public static int CALGetCurrentWebSession() { return currentWebSession; }
        public static void CALSetCurrentWebSession(int session) { currentWebSession = session; }

        /// <summary>The session a nested unit of work commits into; any other session is returned as is.</summary>
        public static Session CALRitornaParentSession(Session session)
        {
            while (session is NestedUnitOfWork nested) session = nested.Parent;
            return session;
        }

        /// <summary>Lower-case extension with its dot, e.g. ".pdf".</summary>
        public static string CALGetFileExtension(string fileName)
        {
            return Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
        }

        public static bool CALCompareFileExtension(string fileName, string extension)
        {
            return string.Equals(CALGetFileExtension(fileName).TrimStart('.'), extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase);
        }

        public static string Truncate(string value, int maxLength)
        {
            return value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        public static bool CALFileEsiste(string path) { return File.Exists(path); }

        public static void CALCancellaFileSeEsiste(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        /// <summary>Waits up to ten seconds until the file exists and can be opened exclusively.</summary>
        public static bool WaitForFileReady(string path)
        {
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None)) return true;
                }
                catch (IOException) { System.Threading.Thread.Sleep(200); }
                catch (UnauthorizedAccessException) { System.Threading.Thread.Sleep(200); }
            }
            return false;
        }

        /// <summary>A new file name in the TempDoc folder of the temp folder, with the given extension.</summary>
        public static string CreaTMPFile(IObjectLayer objectLayer, string extension)
        {
            string folder = Path.Combine(CALMyTMPPAth, "TempDoc");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Guid.NewGuid().ToString("N") + "." + extension.TrimStart('.'));
        }

        /// <summary>The file named after a number and a suffix in a folder, e.g. 12 + "_File.zip".</summary>
        public static string CALCostruisciFileNameDaNumero(int number, string suffix, string folder)
        {
            return Path.Combine(folder, number + suffix);
        }

        /// <summary>The message's HTML body, or its plain text as HTML when there is no HTML part.</summary>
        public static string EmailPulisciBody(MailBee.Mime.MailMessage message)
        {
            if (!string.IsNullOrEmpty(message.BodyHtmlText)) return message.BodyHtmlText;
            return System.Net.WebUtility.HtmlEncode(message.BodyPlainText ?? string.Empty).Replace("\n", "<BR>");
        }

        public static double CALDaysBetween(DateTime from, DateTime to) { return (to - from).TotalDays; }
        public static double CALHoursBetween(DateTime from, DateTime to) { return (to - from).TotalHours; }
        public static double CALMinutesBetween(DateTime from, DateTime to) { return (to - from).TotalMinutes; }

        /// <summary>Italian VAT number: 11 digits whose last is the check digit.</summary>
        public static bool ControllaPartitaIva(string partitaIva)
        {
            if (partitaIva == null || partitaIva.Length != 11) return false;
            int sum = 0;
            for (int i = 0; i < 11; i++)
            {
                if (!char.IsDigit(partitaIva[i])) return false;
                int c = partitaIva[i] - '0';
                if (i % 2 == 1) { c *= 2; if (c > 9) c -= 9; }
                sum += c;
            }
            return sum % 10 == 0;
        }

        /// <summary>Italian tax code: 16 characters whose last is the check letter (11 digits are also taken, as a company's).</summary>
        public static bool VerificaCodiceFiscale(string codiceFiscale)
        {
            if (codiceFiscale == null) return false;
            string cf = codiceFiscale.ToUpperInvariant();
            if (cf.Length == 11) return ControllaPartitaIva(cf);
            if (cf.Length != 16) return false;
            int[] odd = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };
            int sum = 0;
            for (int i = 0; i < 15; i++)
            {
                char ch = cf[i];
                int v = char.IsDigit(ch) ? ch - '0' : ch >= 'A' && ch <= 'Z' ? ch - 'A' : -1;
                if (v < 0) return false;
                sum += i % 2 == 0 ? odd[v] : v;
            }
            return cf[15] == (char)('A' + sum % 26);
        }

        static readonly byte[] salt = Encoding.ASCII.GetBytes("CALUtilities.CALHelperClass");

        static SymmetricAlgorithm Cipher()
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes("XPVisiteMediche", salt, 1000))
            {
                aes.Key = kdf.GetBytes(32);
                aes.IV = kdf.GetBytes(16);
            }
            return aes;
        }

        public static byte[] CALEncrypt(string text)
        {
            using (var aes = Cipher())
            using (var enc = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return enc.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public static string CALDecrypt(byte[] data)
        {
            using (var aes = Cipher())
            using (var dec = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>Base64 of CALEncrypt; null stays null, and an empty text (a setting never saved) decrypts to itself.</summary>
        public static string CALEncryptSimple(string text) { return text == null ? null : Convert.ToBase64String(CALEncrypt(text)); }
        public static string CALDecryptSimple(string text) { return string.IsNullOrEmpty(text) ? text : CALDecrypt(Convert.FromBase64String(text)); }
    }
}
