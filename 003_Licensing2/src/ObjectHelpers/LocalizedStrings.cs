using System.Security.Cryptography;

namespace ObjectHelpers
{
    /// <summary>
    /// The obfuscator's hidden-string table and factories of the licence part. The table is not
    /// shipped, so every lookup gives an empty string; nothing is decoded.
    /// </summary>
    internal static class LocalizedStrings
    {
        internal static object ol99ukmDA(int id)
        {
            return "";
        }

        internal static object GetString(int id)
        {
            return "";
        }

        /// <summary>The symmetric algorithm of the licence cipher (the readable twin FileCipher uses Rijndael).</summary>
        internal static object hHpd90tFy()
        {
            return Rijndael.Create();
        }

        /// <summary>The 16-byte hash of the machine-code texts.</summary>
        internal static object L4h818p6n(object bytes)
        {
            using (MD5 md5 = MD5.Create())
                return md5.ComputeHash((byte[])bytes);
        }
    }
}
