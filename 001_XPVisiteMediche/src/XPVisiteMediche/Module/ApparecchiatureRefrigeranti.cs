/*
 * A persistent XPO record describing refrigeration equipment: type, model, count, notes and an
 * optional work environment. Each new instance takes its SessioneWeb number from CALHelperClass
 * when it is created. Records loaded from the database keep the value they were saved with. The
 * record links many-to-many with checklist records through an association name that both sides
 * share. Every setter goes through SetPropertyValue, so each change raises a notification and
 * marks the object modified for the next commit.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

using System.ComponentModel;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// TipoApparecchiatura is the value shown when the record appears in lookups and captions.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("TipoApparecchiatura")]
    public class ApparecchiatureRefrigeranti : MyFilterAziendaBaseObject, IUtenteEsternoWebFilter {
        private int _NumeroDiAttrezzature;
        private string _Note;
        private string _ModelloApparecchiatura;
        private string _TipoApparecchiatura;

        /// <summary>
        /// Filled once in AfterConstruction and stored with the record; nothing in this class
        /// changes it afterwards.
        /// </summary>
        private int _SessioneWeb;

        private AmbientiDiLavoroCheckList _AmbienteDiLavoro;

        public ApparecchiatureRefrigeranti(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // XPO calls AfterConstruction only for newly created objects, so the session number is
            // set at creation and is not refreshed on reload.
            SessioneWeb = CALHelperClass.CALGetCurrentWebSession();
        }
        public int SessioneWeb
        {
            get
            {
                return _SessioneWeb;
            }
            set
            {
                SetPropertyValue("SessioneWeb", ref _SessioneWeb, value);
            }
        }
        public string TipoApparecchiatura
        {
            get
            {
                return _TipoApparecchiatura;
            }
            set
            {
                SetPropertyValue("TipoApparecchiatura", ref _TipoApparecchiatura, value);
            }
        }
        public string ModelloApparecchiatura
        {
            get
            {
                return _ModelloApparecchiatura;
            }
            set
            {
                SetPropertyValue("ModelloApparecchiatura", ref _ModelloApparecchiatura, value);
            }
        }
        /// <summary>
        /// A plain reference with no association, so environments keep no back-collection of
        /// equipment, and null means no environment was chosen.
        /// </summary>
        public AmbientiDiLavoroCheckList AmbienteDiLavoro
        {
            get
            {
                return _AmbienteDiLavoro;
            }
            set
            {
                SetPropertyValue("AmbienteDiLavoro", ref _AmbienteDiLavoro, value);
            }
        }
        /// <summary>
        /// Widens the stored column to 250 characters; without it, XPO gives string properties a
        /// smaller default length.
        /// </summary>
        [Size(250)]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue("Note", ref _Note, value);
            }
        }
        /// <summary>
        /// Both ends are collections with the same association name, so XPO models this as
        /// many-to-many with an intermediate table; the collection is hidden in the UI.
        /// </summary>
        [Browsable(false)]
        [Association("ApparecchiatureRefrigeranti_CheckList", typeof(CheckListManualeHACCPonLine))]
        public XPCollection CheckList { get { return GetCollection("CheckList"); } }
        public int NumeroDiAttrezzature
        {
            get
            {
                return _NumeroDiAttrezzature;
            }
            set
            {
                SetPropertyValue("NumeroDiAttrezzature", ref _NumeroDiAttrezzature, value);
            }
        }
    }
}
