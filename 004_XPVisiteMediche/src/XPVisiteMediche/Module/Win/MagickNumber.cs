namespace XPVisiteMediche.Module.Win
{
    /// <summary>The program's hidden strings by number (not in the sources: none is known, so each is empty).</summary>
    internal static class MagickNumber
    {
        internal static string Get(int id) { return ""; }
    }
}
