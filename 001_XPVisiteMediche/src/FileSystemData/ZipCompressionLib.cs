using System.IO;
using System.IO.Compression;

namespace FileSystemData
{
    /// <summary>Compresses one file into a zip next to it and reads a zip's first entry back.</summary>
    public static class ZipCompressionLib
    {
        /// <summary>Writes the file into a zip of the same name with ".zip" added; returns the zip's path.</summary>
        public static string Compress(string path)
        {
            string zipPath = path + ".zip";
            if (File.Exists(zipPath)) File.Delete(zipPath);
            using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(path, Path.GetFileName(path));
            return zipPath;
        }

        /// <summary>Copies the first entry of the zip into the stream.</summary>
        public static void Decompress(string zipPath, Stream output)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            using (Stream entry = zip.Entries[0].Open())
                entry.CopyTo(output);
        }
    }
}
