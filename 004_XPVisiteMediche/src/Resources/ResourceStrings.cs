// Stand-in for the protection tool's injected string table of the 001 module (not in the first commit).
// Hidden strings are not decoded: every lookup returns an empty string.
namespace Resources
{
    using System.Security.Cryptography;

    internal static class ResourceStrings
    {
        internal static string ol99ukmDA(int id) { return ""; }

        internal static string GetString(int id) { return ""; }

        // The same digest as btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.L4h818p6n.
        internal static object Transform(object data) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.L4h818p6n(data); }
    }
}
