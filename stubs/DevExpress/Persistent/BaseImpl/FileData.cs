// Stand-in for the application framework's persistent file attachment (DevExpress.Persistent.BaseImpl.FileData).
// A stand-in: the file's name and bytes are stored in the object's own row.
using System.IO;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public class FileData : BaseObject, IFileData
    {
        string fileName = "";
        byte[] content;
        int size;
        public FileData(Session session) : base(session) { }

        [Size(260)]
        public string FileName { get { return fileName; } set { SetPropertyValue("FileName", ref fileName, value); } }
        public int Size { get { return size; } private set { SetPropertyValue("Size", ref size, value); } }
        [Size(SizeAttribute.Unlimited)]
        public byte[] Content
        {
            get { return content; }
            set { SetPropertyValue("Content", ref content, value); Size = value == null ? 0 : value.Length; }
        }

        public void LoadFromStream(string fileName, Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            FileName = fileName;
            Content = ms.ToArray();
        }

        public void SaveToStream(Stream stream)
        {
            if (content != null) stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        public void Clear() { Content = null; FileName = ""; }
        public override string ToString() { return FileName; }
    }
}
