namespace Startup
{
    /// <summary>
    /// The obfuscator's runtime primer, called from the licence part's static constructors.
    /// Nothing is left for it to prepare here, so it does nothing (and never throws).
    /// </summary>
    internal static class Bootstrapper
    {
        internal static void Prime()
        {
        }
    }
}
