/*
 * A persistent XPO record holding one text description of a work environment, which is the value
 * shown when the record is picked from a list. It links many-to-many with checklist records
 * through a shared association name, and XPO keeps both sides of that link in step.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

using System.ComponentModel;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("DescrizioneAmbiente")]

    public class AmbientiDiLavoroCheckList : BaseObject {
        private string _DescrizioneAmbiente;
        public AmbientiDiLavoroCheckList(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        public string DescrizioneAmbiente
        {
            get
            {
                return _DescrizioneAmbiente;
            }
            set
            {
                SetPropertyValue("DescrizioneAmbiente", ref _DescrizioneAmbiente, value);
            }
        }
        /// <summary>
        /// Hidden from the UI, so links are edited from the checklist side; XPO pairs it with
        /// AmbientiDiLavoro by the shared association name.
        /// </summary>
        [Browsable(false)]
        [Association("AmbientiLavoro_CheckList", typeof(CheckListManualeHACCPonLine))]
        public XPCollection CheckList { get { return GetCollection("CheckList"); } }
    }
}
