namespace VALMENEXUtilities
{
    /// <summary>The same INI reader as CALUtilities.IniFile, under the name the scanner settings use.</summary>
    public class IniFile : CALUtilities.IniFile
    {
        public IniFile(string path) : base(path) { }
    }

}
