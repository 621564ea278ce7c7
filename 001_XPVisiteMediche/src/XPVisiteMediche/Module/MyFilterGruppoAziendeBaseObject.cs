/*
 * Gives derived records a company group, a creator and a creation time, filled in once when a new
 * object is constructed. The constructor sets nothing itself; AfterConstruction reads the
 * logged-in user from SecuritySystem.CurrentUserId and the group key from
 * MyGlobalValues.GruppoAzienda and resolves both in the object's session. Unlike the company-based
 * base class, the group here is shown in views and can be edited, and UtilizzaSempre adds a flag.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
    [DevExpress.Xpo.NonPersistent]
    public abstract class MyFilterGruppoAziendeBaseObject : DevExpress.Persistent.BaseImpl.BaseObject {
        private bool _UtilizzaSempre;
        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Persistent("CodiceGruppo1")]
        private GruppoAziende _CodiceGruppo;

        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Persistent("CreatedOn")]
        private DateTime createdOn = DateTime.Now;
        [DevExpress.Xpo.Persistent("CreatedBy")]
        private Lavoratore _CreatedBy;
        [DevExpress.Xpo.PersistentAlias("createdOn")]
        [Browsable(false)]
        public DateTime CreatedOn
        {
            get { return createdOn; }
        }

        [DevExpress.Xpo.PersistentAlias("_CreatedBy")]
        [Browsable(false)]
        public Lavoratore CreatedBy
        {
            get { return _CreatedBy; }
            internal set { _CreatedBy = value; }
        }


        [DevExpress.Xpo.PersistentAlias("_CodiceGruppo")]
        public GruppoAziende CodiceGruppo
        {
            get { return _CodiceGruppo; }
            set { _CodiceGruppo = value; }
        }
        public bool UtilizzaSempre
        {
            get { return _UtilizzaSempre; }
            // This setter goes through SetPropertyValue, so changes raise notifications, unlike
            // the direct field writes of CodiceGruppo.
            set { SetPropertyValue<bool>(nameof(UtilizzaSempre), ref _UtilizzaSempre, value); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MyFilterGruppoAziendeBaseObject(DevExpress.Xpo.Session session) : base(session)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            createdOn = DateTime.Now;
            // This needs a logged-in user and a set group key at creation time, and the lookup
            // results are written to the fields directly.
            _CreatedBy = Session.GetObjectByKey<Lavoratore>(SecuritySystem.CurrentUserId);
            _CodiceGruppo = Session.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
        }
    }
}
