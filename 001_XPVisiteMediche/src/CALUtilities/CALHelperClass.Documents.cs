namespace CALUtilities
{
    public partial class CALHelperClass
    {
        /// <summary>The folder of the survey images, as the global settings keep it ([GENERAL] of SyvoLia.ini).</summary>
        public static string CALMyImmaginiRilieviPath { get { return new IniFile(CALMyINIPath + "SyvoLia.ini").GetString("GENERAL", "CartellaImmaginiRilievi", ""); } }

        /// <summary>A path in the folder for a new file of the given name: the name itself, or the name with a number added when taken.</summary>
        public static string UniqueFileNameBreve(string fileName, string folder)
        {
            string path = System.IO.Path.Combine(folder, fileName);
            for (int i = 1; System.IO.File.Exists(path); i++)
                path = System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(fileName) + i + System.IO.Path.GetExtension(fileName));
            return path;
        }
    }
}
