/*
 * Holds an Excel file path typed into a popup. NonPersistent keeps it out of the database.
 * GetInstance creates a fresh instance on the supplied session.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.ImageName("incassirep")]
    [DefaultClassOptions()]
[NonPersistent]
public class IncassoRepartiPopUpImportExcel : BaseObject {
		public IncassoRepartiPopUpImportExcel(Session session) : base(session) {
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		/// <summary>
		/// Allows a path of up to 300 characters. The editor is chosen by the type name given as
		/// text, so renaming that class breaks the binding.
		/// </summary>
		[Size(300)]
		[ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.MyCustomFileFolderEditor")]
		public string PathFileExcel {
			get { return _PathFileExcel; }
			set { SetPropertyValue(nameof(PathFileExcel), ref _PathFileExcel, value); }
		}
		private string _PathFileExcel;

		public static IncassoRepartiPopUpImportExcel GetInstance(Session session) {
			return new IncassoRepartiPopUpImportExcel(session);
		}
	}

}
