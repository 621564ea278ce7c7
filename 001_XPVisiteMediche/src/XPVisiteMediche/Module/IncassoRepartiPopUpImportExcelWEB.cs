/*
 * Non-persistent popup object whose only data is an uploaded file held in FilePath, for an import
 * step; none of its state is saved to the database.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using XPVisiteMediche.Module.Settings;

namespace XPVisiteMediche.Module {
    [NonPersistent]
    [ImageName("incassirep")]
    [DefaultClassOptions]
    [FileAttachment("FilePath")]
    public class IncassoRepartiPopUpImportExcelWEB : BaseObject {

        public IncassoRepartiPopUpImportExcelWEB(Session session)
            : base(session) {
        }
        /// <summary>
        /// Factory that returns a fresh instance bound to the caller's session, ready to back the
        /// popup view.
        /// </summary>
        public static IncassoRepartiPopUpImportExcelWEB GetInstance(Session session)
        {
            return new IncassoRepartiPopUpImportExcelWEB(session);
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
       
		private FileData _FilePath;
		
        public FileData FilePath
        {
			get {
				return _FilePath;
			}
			set {
				SetPropertyValue<FileData>("FilePath", ref _FilePath, value);
			}
		}
    }
}
