namespace XPVisiteMediche.Module
{
    /// <summary>The program's shared helpers (CALUtilities.CALHelperClass), as the module's files name them.</summary>
    public class CALHelperClass : CALUtilities.CALHelperClass { }

    public class VALMENEXHelperClass
    {
        /// <summary>The INI folder, without the trailing separator.</summary>
        public static string VALMENEXMyINIPath { get { return CALUtilities.CALHelperClass.CALMyINIPath.TrimEnd('\\', '/'); } }
    }
}
