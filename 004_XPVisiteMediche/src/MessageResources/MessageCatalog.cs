// Stand-in for the protection tool's injected string table of the Configuration copy (not in the first commit).
// Hidden strings are not decoded: every lookup returns an empty string.
namespace MessageResources
{
    internal static class MessageCatalog
    {
        internal static string ol99ukmDA(int id) { return ""; }

        internal static string GetString(int id) { return ""; }
    }
}
