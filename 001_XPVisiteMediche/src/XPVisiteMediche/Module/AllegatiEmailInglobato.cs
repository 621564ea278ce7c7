/*
 * Stores an attachment from a received email in its own class, alongside AllegatiEmail. It has the
 * same shape: a name, an owned FileData and a link to RicezioneEmail. It has the same static
 * license check and hidden actions, but no red highlighting by extension. Callers create the file
 * with MyCreateFileData before saving, because the Save rule rejects a null File.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module
{
    [DevExpress.Persistent.Base.FileAttachment("File")]
    [DevExpress.Persistent.Base.ImageName("attachment")]
    [LicenseProvider(typeof(License.LicenceChecker))]
    [Appearance("NascondiActionVarie", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "'True' = 'True'", TargetItems = "Save; SaveAndClose; SaveAndNew; New; Delete ", AppearanceItemType = "Action")]
    [DefaultProperty("File")]
    public class AllegatiEmailInglobato : BaseObject, IApriFile
    {
        static AllegatiEmailInglobato()
        {
            LicenseManager.Validate(typeof(AllegatiEmailInglobato));
        }

        public AllegatiEmailInglobato(Session session)
          : base(session)
        {
        }
        private string _NomeAllegato;
        [Size(300)]
        public string NomeAllegato
        {
            get { return _NomeAllegato; }
            set { SetPropertyValue(nameof(NomeAllegato), ref _NomeAllegato, value); }
        }
        private FileData ef;

        /// <summary>
        /// The rule name differs from the one on AllegatiEmail, so the two validation rules stay
        /// distinct.
        /// </summary>
        [RuleRequiredField("My1FileAttachmentBaseRule", "Save", "File should be assigned")]
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        public FileData File
        {
            get { return ef; }
            set
            {
                ef = value;
            }
        }
        #region CreaFile
        public void MyCreateFileData()
        {
            // The FileData shares this object's Session, so it is saved in the same unit of work
            // as its owner.
            File = new FileData(((PersistentBase)(this)).Session);
        }
        #endregion

        private RicezioneEmail _RicezioneEmail;
        /// <summary>
        /// This association is separate from AllegatiEmail's, so a RicezioneEmail keeps the two
        /// attachment kinds in different collections.
        /// </summary>
        [Association("AllegatiEmailInglobato_RicezioneEmail", typeof(RicezioneEmail))]
        public RicezioneEmail RicezioneEmail
        {
            get { return _RicezioneEmail; }
            set { SetPropertyValue(nameof(RicezioneEmail), ref _RicezioneEmail, value); }
        }

    }
}
