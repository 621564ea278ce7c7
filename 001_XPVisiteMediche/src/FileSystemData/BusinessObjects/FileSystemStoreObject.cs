using System;
using System.Configuration;
using System.IO;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace FileSystemData.BusinessObjects
{
    /// <summary>
    /// A stored file whose bytes live in the file store folder (appSettings FileStoreFolder, by
    /// default "FileData" beside the program), one file per object named after its key; the row
    /// keeps the file name and size. New content is written to the folder when the object is saved.
    /// </summary>
    public class FileSystemStoreObject : BaseObject, IFileData
    {
        public static string FileSystemStoreLocation = ConfigurationManager.AppSettings["FileStoreFolder"]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileData");
        string fileName = "";
        int size;
        byte[] pending;

        public FileSystemStoreObject(Session session) : base(session) { }

        [Size(260)]
        public string FileName { get { return fileName; } set { SetPropertyValue("FileName", ref fileName, value); } }

        public int Size { get { return size; } private set { SetPropertyValue("Size", ref size, value); } }

        /// <summary>Where the bytes are kept.</summary>
        [NonPersistent]
        public string RealFileName { get { return Path.Combine(FileSystemStoreLocation, Oid.ToString("N") + Path.GetExtension(FileName)); } }

        public void LoadFromStream(string fileName, Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            pending = ms.ToArray();
            FileName = fileName;
            Size = pending.Length;
        }

        public void SaveToStream(Stream stream)
        {
            if (pending != null) stream.Write(pending, 0, pending.Length);
            else if (File.Exists(RealFileName)) using (var fs = File.OpenRead(RealFileName)) fs.CopyTo(stream);
            stream.Flush();
        }

        /// <summary>Writes the file's content to the given path.</summary>
        public void ExportFile(string path)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) SaveToStream(fs);
        }

        public void Clear()
        {
            pending = new byte[0];
            FileName = "";
            Size = 0;
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            if (pending == null) return;
            Directory.CreateDirectory(FileSystemStoreLocation);
            File.WriteAllBytes(RealFileName, pending);
            pending = null;
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (File.Exists(RealFileName)) File.Delete(RealFileName);
        }

        public override string ToString() { return FileName; }
    }
}
