/*
 * Stores one attachment of an ArchivioEmail record as an XPO persistent object: a name, a hidden
 * integer id, a file-system link to the file, and the parent email. Setters go through
 * SetPropertyValue so XPO tracks each change for the next commit. MyCreateFileSystemLinkObject
 * builds the file link in this object's own Session, so both are saved together.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using FileSystemData.BusinessObjects;
using DevExpress.Data.Filtering;
namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.ImageNameAttribute("attachment")]
    [DevExpress.Persistent.Base.FileAttachmentAttribute("File")]
public class AllegatiArchivio : BaseObject, IAllegatiArchivioDoOCR, IApriFile {
        public AllegatiArchivio(Session session)
            : base(session) {
        }
        private int _IDAllegato;
        private string _NomeAllegato;
        /// <summary>
        /// Size(260) limits the name column to 260 characters in the database schema.
        /// </summary>
        [Size(260)]
        public string NomeAllegato {
            get { return _NomeAllegato; }
            set { SetPropertyValue("NomeAllegato", ref _NomeAllegato, value); }
        }
        /// <summary>
        /// Aggregated makes the link object owned by this attachment, so XPO deletes it along with
        /// the attachment. NoForeignKey leaves out the database constraint on the reference column.
        /// </summary>
        [DevExpress.Persistent.Base.ImmediatePostDataAttribute()]
        [DevExpress.Xpo.NoForeignKeyAttribute()]
        [DevExpress.Persistent.Base.ExpandObjectMembersAttribute(DevExpress.Persistent.Base.ExpandObjectMembers.Never)]
        [DevExpress.Xpo.AggregatedAttribute()]
        public FileSystemData.BusinessObjects.FileSystemLinkObject File {
            // There is no backing field here; XPO keeps the value in its own per-object property
            // store.
            get { return GetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File"); }
            set { SetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File", value); }
        }
        public void MyCreateFileSystemLinkObject() {
            this.File = new FileSystemData.BusinessObjects.FileSystemLinkObject(base.Session);
        }
        [Browsable(false)]
        public int IDAllegato {
            get { return _IDAllegato; }
            set { SetPropertyValue("IDAllegato", ref _IDAllegato, value); }
        }
        private ArchivioEmail _ArchivioEmail;
        /// <summary>
        /// XPO pairs this reference with the ArchivioEmail collection that declares the same
        /// association name, so the two names must stay identical.
        /// </summary>
        [Association("AllegatiArchivio_RicezioneEmail", typeof(ArchivioEmail))]
        public ArchivioEmail ArchivioEmail {
            get { return _ArchivioEmail; }
            set { SetPropertyValue<ArchivioEmail>("ArchivioEmail", ref _ArchivioEmail, value); }
        }
    }
}
