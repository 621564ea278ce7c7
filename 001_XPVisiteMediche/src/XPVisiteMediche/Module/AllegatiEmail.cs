/*
 * Stores one email attachment as a persistent object: its name, the owned FileData holding the
 * content, and a link to a RicezioneEmail record. The type's license is checked once in the static
 * constructor. The Save, New and Delete actions are hidden, and list rows turn red when RuleMethod
 * flags the name's extension. File starts null and the Save rule rejects it, so MyCreateFileData
 * must be called before content is stored.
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
    [Appearance("NascondiActionVarie", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "'True' = 'True'", TargetItems = "Save; SaveAndClose; SaveAndNew; New; Delete", AppearanceItemType = "Action")]
    [DefaultProperty("File")]
    public class AllegatiEmail : BaseObject, IApriFile
    {
        static AllegatiEmail()
        {
            // LicenseManager.Validate throws a LicenseException when the checker refuses, so the
            // type cannot be used without a valid license.
            LicenseManager.Validate(typeof(AllegatiEmail));
        }

        public AllegatiEmail(Session session)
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

        private FileData ee;

        /// <summary>
        /// Validation in the Save context fails while File is null.
        /// </summary>
        [RuleRequiredField("My2FileAttachmentBaseRule", "Save", "File should be assigned")]


        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        public FileData File
        {
            get { return ee; }
            set
            {
                ee = value;
            }
        }

        #region CreaFile

        public void MyCreateFileData()
        {
            // The new FileData is created in this object's Session, so it is committed with its
            // owner; Aggregated also ties its deletion to the owner.
            File = new FileData(((PersistentBase)(this)).Session);
        }
        #endregion

        /// <summary>
        /// On a bool method the appearance rule uses the method as its criterion: list rows where
        /// it returns true get a red background and black text.
        /// </summary>
        [Appearance("AllegatoEmailVirus", Context = "ListView", TargetItems = "*", FontColor = "Black", BackColor = "Red", AppearanceItemType = "ViewItem")]

        public bool RuleMethod() 
        {
            // Each check calls the helper again. For a name whose extension the helper returns as
            // exactly ".scr", the first test returns true; any other result falls through to
            // false.
            if (CALHelperClass.CALGetFileExtension(NomeAllegato) == ".scr")
                return true;
            if (CALHelperClass.CALGetFileExtension(NomeAllegato) == ".cpl")
                return true;
            if (CALHelperClass.CALGetFileExtension(NomeAllegato) == ".msc")
                return true;
            if (CALHelperClass.CALGetFileExtension(NomeAllegato) == ".xla")
                return true;
            if (CALHelperClass.CALGetFileExtension(NomeAllegato) == ".shb")
                return true;


            return false;
        }
        private RicezioneEmail _RicezioneEmail;
        /// <summary>
        /// The association name must match the one declared on the RicezioneEmail side for XPO to
        /// pair the two ends.
        /// </summary>
        [Association("AllegatiEmail_RicezioneEmail", typeof(RicezioneEmail))]
        public RicezioneEmail RicezioneEmail
        {
            get { return _RicezioneEmail; }
            set { SetPropertyValue(nameof(RicezioneEmail), ref _RicezioneEmail, value); }
        }

    }
}
