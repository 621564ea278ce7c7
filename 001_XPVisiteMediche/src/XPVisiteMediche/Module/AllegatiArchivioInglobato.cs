/*
 * Holds one attachment of an ArchivioEmail record, with the same members as AllegatiArchivio but
 * joined through the separate association "AllegatiArchivioInglobato_RicezioneEmail", so these
 * attachments form their own collection. The owned FileSystemLinkObject holds the file.
 * SetPropertyValue records each change for XPO.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using FileSystemData.BusinessObjects;
using DevExpress.Data.Filtering;
namespace XPVisiteMediche.Module
{
    [DevExpress.Persistent.Base.ImageNameAttribute("attachment")]
    [DevExpress.Persistent.Base.FileAttachmentAttribute("File")]
public class AllegatiArchivioInglobato: BaseObject, IAllegatiArchivioDoOCR, IApriFile
    {
        public AllegatiArchivioInglobato(Session session)
            : base(session)
        {
        }
        private int _IDAllegato;
        private string _NomeAllegato;
        [Size(260)]
        public string NomeAllegato
        {
            get { return _NomeAllegato; }
            set { SetPropertyValue("NomeAllegato", ref _NomeAllegato, value); }
        }
        /// <summary>
        /// ImmediatePostData sends a new file link from the editor straight away, so dependent UI
        /// updates before saving. ExpandObjectMembers.Never keeps the link's inner fields from
        /// appearing as separate columns.
        /// </summary>
        [DevExpress.Persistent.Base.ImmediatePostDataAttribute()]
        [DevExpress.Persistent.Base.ExpandObjectMembersAttribute(DevExpress.Persistent.Base.ExpandObjectMembers.Never)]
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.NoForeignKeyAttribute()]
        public FileSystemData.BusinessObjects.FileSystemLinkObject File
        {
            get { return GetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File"); }
            set { SetPropertyValue<FileSystemData.BusinessObjects.FileSystemLinkObject>("File", value); }
        }
        
        /// <summary>
        /// Any previous link is replaced. Creating the new one in base.Session matters because XPO
        /// rejects references between objects from different sessions.
        /// </summary>
        public void MyCreateFileSystemLinkObject()
        {
            this.File = new FileSystemData.BusinessObjects.FileSystemLinkObject(base.Session);
        }
        /// <summary>
        /// Browsable(false) hides this id from views. It is a plain int that defaults to 0 and is
        /// separate from the Oid key that BaseObject supplies.
        /// </summary>
        [Browsable(false)]
        public int IDAllegato
        {
            get { return _IDAllegato; }
            set { SetPropertyValue("IDAllegato", ref _IDAllegato, value); }
        }
        private ArchivioEmail _ArchivioEmail;
        /// <summary>
        /// This name must match the one on the ArchivioEmail side. Reusing AllegatiArchivio's name
        /// would merge the two collections.
        /// </summary>
        [Association("AllegatiArchivioInglobato_RicezioneEmail", typeof(ArchivioEmail))]
        public ArchivioEmail ArchivioEmail
        {
            get { return _ArchivioEmail; }
            set { SetPropertyValue<ArchivioEmail>("ArchivioEmail", ref _ArchivioEmail, value); }
        }
    }
}
