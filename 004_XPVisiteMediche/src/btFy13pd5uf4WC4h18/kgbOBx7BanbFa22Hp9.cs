// Stand-in for the protection tool's injected string table and crypto factory (not in the first commit).
// Hidden strings are not decoded: every lookup returns an empty string.
namespace btFy13pd5uf4WC4h18
{
    using System.Security.Cryptography;

    internal static class kgbOBx7BanbFa22Hp9
    {
        internal static string ol99ukmDA(int id) { return ""; }

        // New symmetric algorithm (callers set CBC and make encryptors/decryptors).
        internal static object hHpd90tFy() { return Rijndael.Create(); }

        // Digest of a byte array; callers read bytes 3 and 11 of the result.
        internal static object L4h818p6n(object data)
        {
            using (MD5 md5 = MD5.Create()) return md5.ComputeHash((byte[])data);
        }
    }
}
