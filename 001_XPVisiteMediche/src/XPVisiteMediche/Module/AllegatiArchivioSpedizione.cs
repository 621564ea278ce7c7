/*
 * Persists one attachment of a sent-mail record (ArchivioEmailSpedite) as an XPO object: name,
 * hidden integer id, owned file-system link, and parent reference. It has the same shape as the
 * received-mail attachments, but its association name ties it only to ArchivioEmailSpedite. Every
 * setter goes through SetPropertyValue so XPO tracks the change.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// FileAttachment("File") points XAF's file open and save actions at the File property below.
    /// </summary>
    [DevExpress.Persistent.Base.ImageNameAttribute("attachment")]
    [DevExpress.Persistent.Base.FileAttachmentAttribute("File")]
public class AllegatiArchivioSpedizione : BaseObject, IAllegatiArchivioDoOCR, IApriFile {
        public AllegatiArchivioSpedizione(Session session)
            : base(session) {
        }
        private int _IDAllegato;
        private string _NomeAllegato;
        [Size(260)]
        public string NomeAllegato {
            get { return _NomeAllegato; }
            set { SetPropertyValue("NomeAllegato", ref _NomeAllegato, value); }
        }
        /// <summary>
        /// Never-expand, no database foreign key, immediate posting, and ownership together mean
        /// the link is edited as a single value, and XPO deletes it together with this attachment.
        /// </summary>
        [DevExpress.Persistent.Base.ExpandObjectMembersAttribute(DevExpress.Persistent.Base.ExpandObjectMembers.Never)]
        [DevExpress.Xpo.NoForeignKeyAttribute()]
        [DevExpress.Persistent.Base.ImmediatePostDataAttribute()]
        [DevExpress.Xpo.AggregatedAttribute()]
        public FileSystemData.BusinessObjects.FileSystemLinkObject File {
            get { return GetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File"); }
            set { SetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File", value); }
        }
        public void MyCreateFileSystemLinkObject() {
            // The link is created in the same Session as this attachment, so one commit saves
            // both.
            this.File = new FileSystemData.BusinessObjects.FileSystemLinkObject(base.Session);
        }
        /// <summary>
        /// This id is hidden from views and is not the record key, which is the inherited Oid. It
        /// starts at 0 until something assigns it.
        /// </summary>
        [Browsable(false)]
        public int IDAllegato {
            get { return _IDAllegato; }
            set { SetPropertyValue("IDAllegato", ref _IDAllegato, value); }
        }
        private ArchivioEmailSpedite _ArchivioEmailSpedite;
        /// <summary>
        /// XPO pairs this reference with the ArchivioEmailSpedite collection that declares this
        /// exact association name.
        /// </summary>
        [Association("AllegatiArchivio_ArchivioEmailSpedite", typeof(ArchivioEmailSpedite))]
        public ArchivioEmailSpedite ArchivioEmailSpedite {
            get { return _ArchivioEmailSpedite; }
            set { SetPropertyValue<ArchivioEmailSpedite>("ArchivioEmailSpedite", ref _ArchivioEmailSpedite, value); }
        }
    }
}
