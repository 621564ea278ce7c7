/*
 * Persists one attachment of an outgoing email: the file content, its name, and a link back to the
 * owning EmailSpedizione. The AllegatiEmail collection on EmailSpedizione is the other end of the
 * same association. The file is held through FileData, which is also the property shown by default
 * for the object.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using BelbenoFramework.Module;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
namespace XPVisiteMediche.Module
{
    /// <summary>
    /// The Appearance criteria compares two equal constants, so Save, SaveAndClose, SaveAndNew and
    /// New are hidden whenever this object is shown. FileAttachment points the attachment features
    /// at the File property.
    /// </summary>
    [FileAttachment("File")]
    [DeferredDeletion(false)]
    [Appearance("NascondiActionVarie", AppearanceItemType = "Action", TargetItems =
"Save; SaveAndClose; SaveAndNew; New", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide,
Criteria = "'True' = 'True'")]
    [DefaultProperty("File")]
    public class AllegatiEmailSpedizione : BaseObject, IConfiguraScanner,IApriFile
    {
        public AllegatiEmailSpedizione(Session session)
            : base(session)
        {
        }

        string _NomeAllegato;
        [Size(260)]
        public string NomeAllegato
        {
            get { return _NomeAllegato; }
            set
            {
                // The 260 limit matches the Size(260) column; truncating before SetPropertyValue
                // means the stored and notified value is the shortened one.
                value = (string)CALHelperClass.Truncate((string)value, 260);
                SetPropertyValue<string>("NomeAllegato", ref _NomeAllegato, value);
            }
        }
        [NonPersistent]
        public int Dimensioni
        {
            // Reports File.Size, or 0 when no file is attached; it is not stored, so it is
            // computed on each read.
            get { if (File != null) { return File.Size; } return 0; }
        }

        FileData ed;
        [Aggregated(), ExpandObjectMembers(ExpandObjectMembers.Never)]
        [NonPersistent]
        [RuleRequiredField("MyFileAttachmentBaseRule", DefaultContexts.Save, "File should be assigned")]
        public FileData File
        {
            // Backed by a plain field rather than SetPropertyValue, so assigning it raises no
            // property-change notification; saving fails validation while it is null.
            get { return ed; }
            set { ed = value; }
        }

        public void MyCreateFileData()
        {
            // Creates an empty FileData in this object's own Session, so it belongs to the same
            // unit of work as the attachment.
            File = new FileData(this.Session);
        }

        EmailSpedizione _EmailSpedizione;
        [Association("AllegatiEmail_EmailSpedizione", typeof(EmailSpedizione))]
        public EmailSpedizione EmailSpedizione
        {
            get { return _EmailSpedizione; }
            set { SetPropertyValue<EmailSpedizione>("EmailSpedizione", ref _EmailSpedizione, value); }
        }
    }

}
