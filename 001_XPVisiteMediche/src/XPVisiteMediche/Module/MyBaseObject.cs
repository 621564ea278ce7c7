/*
 * Base for persistent classes that records when and by whom each new object was created, keeping
 * both values in private persisted fields exposed through read-only, hidden properties.
 */
using System;
using System.Security.Cryptography;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using XPVisiteMediche.Module;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// BaseObject modificato per popolare un campo "createdon" con la data di creazione.
    /// Anche l'utente è per il tracing
    /// https://supportcenter.devexpress.com/ticket/details/t835066/xpobject-global-changes
    /// https://www.devexpress.com/Support/Center/Question/Details/Q518815
    /// </summary>
    [NonPersistent]
    public abstract class MyBaseObject : BaseObject
    {
        public MyBaseObject(Session session)
            : base(session) {
            // The constructor also runs for objects loaded from the database; the stored value
            // then replaces this one.
            this.createdOn = DateTime.Now;
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            this.createdOn = DateTime.Now;
            // Only new objects run AfterConstruction, so the creator is looked up once, as the
            // Lavoratore whose key is the current security user id.
            this._CreatedBy = ((Session)this.Session).GetObjectByKey<Lavoratore>(SecuritySystem.CurrentUserId);
        }

        [Persistent("CreatedOn")]
        [Indexed()]
        private DateTime createdOn;
        [PersistentAlias("createdOn")]
        [Browsable(false)]
        public DateTime CreatedOn {
            get { return createdOn; }
        }
        [PersistentAlias("_CreatedBy")]
        [Browsable(false)]
        public Lavoratore CreatedBy {
            get { return _CreatedBy; }
            internal set { _CreatedBy = value; }
        }
        [Persistent("CreatedBy")]
        private Lavoratore _CreatedBy;
    }
}
