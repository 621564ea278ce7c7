using System.IO;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace FileSystemData.BusinessObjects
{
    /// <summary>
    /// A file kept outside the store: the row keeps only the file name and the full path of the file
    /// it links to; the bytes are read from and written to that path.
    /// </summary>
    public class FileSystemLinkObject : BaseObject, IFileData
    {
        string fileName = "";
        string fullName;

        public FileSystemLinkObject(Session session) : base(session) { }

        [Size(260)]
        public string FileName { get { return fileName; } set { SetPropertyValue("FileName", ref fileName, value); } }

        [Size(SizeAttribute.Unlimited)]
        public string FullName { get { return fullName; } set { SetPropertyValue("FullName", ref fullName, value); } }

        public int Size { get { return File.Exists(FullName) ? (int)new FileInfo(FullName).Length : 0; } }

        /// <summary>Writes the stream to the linked path (a file of that name in the temp folder when none is linked yet).</summary>
        public void LoadFromStream(string fileName, Stream stream)
        {
            FileName = fileName;
            if (string.IsNullOrEmpty(FullName)) FullName = Path.Combine(CALUtilities.CALHelperClass.CALMyTMPPAth, Path.GetFileName(fileName));
            Directory.CreateDirectory(Path.GetDirectoryName(FullName));
            using (var fs = new FileStream(FullName, FileMode.Create, FileAccess.Write)) stream.CopyTo(fs);
        }

        public void SaveToStream(Stream stream)
        {
            using (var fs = File.OpenRead(FullName)) fs.CopyTo(stream);
        }

        public void Clear()
        {
            FileName = "";
            FullName = null;
        }

        public override string ToString() { return FileName; }
    }
}
