/*
 * Non-persistent XAF object behind a popup dialog of export options, with one bool flag for each
 * kind of data: Assenze, AssenzeeOreLavorate, OreLavorate, OreStandard, OreStraordinario and
 * OreStraordinarioNormalizzate. The class only stores the choices and reads none of them itself.
 * No validation rule requires a flag or limits how many may be set together, so any combination,
 * including none at all, reaches the code that reads the object.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using BasicExeMethod;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.StateMachine;
using FileSystemData;
using System.Web;
using Humanizer;
using BelbenoFramework.Module;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("oreordinarie")]
    [NonPersistent]
    public class OreOrdinariePopUpExportExcel : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public OreOrdinariePopUpExportExcel(Session session)
            : base(session) {
        }
        /// <summary>
        /// Returns a new instance in the given Session with every flag false; the caller owns it.
        /// </summary>
        public static OreOrdinariePopUpExportExcel GetInstance(Session session)
        {
            return new OreOrdinariePopUpExportExcel(session);
        }
        /// <summary>
        /// Sets no defaults, so the dialog opens with every flag false and nothing selected.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        public bool Assenze
        {
            get { return _Assenze; }
            set { SetPropertyValue<bool>("Assenze", ref _Assenze, value); }
        }
        public bool AssenzeeOreLavorate
        {
            get { return _AssenzeeOreLavorate; }
            set { SetPropertyValue<bool>("AssenzeeOreLavorate", ref _AssenzeeOreLavorate, value); }
        }
        public bool OreLavorate
        {
            get { return _OreLavorate; }
            set { SetPropertyValue<bool>("OreLavorate", ref _OreLavorate, value); }
        }
        public bool OreStandard
        {
            get { return _OreStandard; }
            set { SetPropertyValue<bool>("OreStandard", ref _OreStandard, value); }
        }
        public bool OreStraordinario
        {
            get { return _OreStraordinario; }
            set { SetPropertyValue<bool>("OreStraordinario", ref _OreStraordinario, value); }
        }
        public bool OreStraordinarioNormalizzate
        {
            get { return _OreStraordinarioNormalizzate; }
            set { SetPropertyValue<bool>("OreStraordinarioNormalizzate", ref _OreStraordinarioNormalizzate, value); }
        }

        /// <summary>
        /// Backing fields, changed only through SetPropertyValue so that the dialog's editors are
        /// notified of each change.
        /// </summary>
        bool _OreStraordinarioNormalizzate;
        bool _OreStraordinario;
        bool _OreStandard;
        bool _OreLavorate;
        bool _AssenzeeOreLavorate;
        bool _Assenze;
    }
}
