using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Helpers;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Stored strings read by the recent-entries editor, one row per entry.
    /// </summary>
    public class MRUEditStrings : BaseObject
    {
        public MRUEditStrings(Session session) : base(session) {}
        /// <summary>
        /// Do not forget to call the base method when overriding to perform additional actions.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        String _Stringa;
        /// <summary>
        /// Size(15) matches NumeroInvioPromemoriaSMS, so every stored entry fits that field.
        /// </summary>
        [Size(15)]
        public String Stringa
        {
            get { return _Stringa; }
            set { SetPropertyValue("Stringa", ref _Stringa, value); }
        }
    }
}
