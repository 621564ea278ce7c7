using System;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    public abstract partial class MyFilterGruppoAziendeBaseObjectHCategory
    {
        /// <summary>
        /// The Persistent names fix the columns, so renaming a field leaves its column as it is.
        /// </summary>
        [Persistent("CreatedBy")]
        private Lavoratore _CreatedBy;
        [Persistent("CreatedOn")]
        private DateTime createdOn;
        [Persistent("CodiceGruppo")]
        private GruppoAziende _CodiceGruppo;

        protected MyFilterGruppoAziendeBaseObjectHCategory(Session session) : base(session) { }
    }
}
