/*
 * Stamps each new record with the company it belongs to, that company's group, the creating worker
 * and a creation time, so derived business objects can be filtered by company. Each constructor
 * looks up the company by its Guid key in the object's own session and then copies the company's
 * GruppoAzienda into the group field. The company and worker come either from constructor
 * arguments or, in the one-argument constructor, from the shared MyGlobalValues holders, which the
 * two-argument constructor also writes. Objects read back from the database skip this setup and
 * keep their stored values.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// Because the class is abstract and non-persistent, it gets no table of its own, and the
    /// mapped fields below are stored with each concrete descendant.
    /// </summary>
    [DevExpress.Xpo.NonPersistent]
    public abstract class MyFilterAziendaBaseObject : DevExpress.Persistent.BaseImpl.BaseObject {
        [DevExpress.Xpo.Indexed]
        private Aziende _CodiceAzienda;
        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Persistent("CodiceGruppo")]
        private GruppoAziende _CodiceGruppo;

        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Persistent("CreatedOn")]
        private DateTime createdOn = DateTime.Now;
        [DevExpress.Xpo.Persistent("CreatedBy")]
        private Lavoratore _CreatedBy;
        [DevExpress.Xpo.PersistentAlias("createdOn")]
        [Browsable(false)]
        public DateTime CreatedOn {
            get { return createdOn; }
        }

        [DevExpress.Xpo.PersistentAlias("_CreatedBy")]
        [Browsable(false)]
        public Lavoratore CreatedBy {
            get { return _CreatedBy; }
            // Because the setter is internal, code outside this assembly can read the creator but
            // cannot reassign it.
            internal set { _CreatedBy = value; }
        }

        [Browsable(false)]
        // Nascosto a tutti
        public Aziende CodiceAzienda {
            get { return _CodiceAzienda; }
            set { _CodiceAzienda = value; }
        }
        [DevExpress.Xpo.PersistentAlias("_CodiceGruppo")]
        [Browsable(false)]
        // Nascosto a tutti
        public GruppoAziende CodiceGruppo {
            get { return _CodiceGruppo; }
            set { _CodiceGruppo = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MyFilterAziendaBaseObject(DevExpress.Xpo.Session session, Guid currentUserOID, Guid codiceAzienda)
            : base(session)
        {
            // IsLoading is true while the session fills the object from a stored row, so the
            // lookups are skipped then and cannot overwrite loaded values.
            if (!this.IsLoading)
            {
                // Here the worker key comes straight from the caller rather than from
                // MyGlobalValues.
                _CreatedBy = Session.GetObjectByKey<Lavoratore>(currentUserOID);

                // In questo costruttore aggiungo il parametro CodiceAzienda
                _CodiceAzienda = Session.GetObjectByKey<Aziende>(codiceAzienda);

                #region %%>> riempimento dell'azienda/gruppo cliccato
                // The group is copied only when the company was found; otherwise _CodiceGruppo
                // keeps its previous value.
                if (_CodiceAzienda != null)
                {
                    this._CodiceGruppo = _CodiceAzienda.GruppoAzienda;
                }
                #endregion
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MyFilterAziendaBaseObject(DevExpress.Xpo.Session session, Guid codiceAzienda)
            : base(session)
        {
            // This assignment runs before the IsLoading test, so the shared company key is set
            // even on load, and objects later built with the one-argument constructor pick up this
            // company.
            MyGlobalValues.CodiceAzienda.Value = codiceAzienda;
            if (!this.IsLoading)
            {
                // In questo costruttore aggiungo il parametro CodiceAzienda
                _CodiceAzienda = Session.GetObjectByKey<Aziende>(codiceAzienda);

                #region %%>> riempimento dell'azienda/gruppo cliccato
                if (_CodiceAzienda != null)
                {
                    this._CodiceGruppo = _CodiceAzienda.GruppoAzienda;
                }
                #endregion
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MyFilterAziendaBaseObject(DevExpress.Xpo.Session session) : base(session)
        {
            if (!this.IsLoading)
            {
                // Guid.Empty is treated as unset, so the lookup is skipped and CreatedBy stays
                // unassigned.
                if (MyGlobalValues.CurrentUserOID.Value != Guid.Empty)
                {
                    _CreatedBy = Session.GetObjectByKey<Lavoratore>(MyGlobalValues.CurrentUserOID.Value);
                }
                // If the global key holds a company key K, the company with key K is loaded and
                // its group is copied below; with Guid.Empty both fields stay unassigned.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                {
                    _CodiceAzienda = Session.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                }
                #region %%>> riempimento dell'azienda/gruppo cliccato
                if (_CodiceAzienda != null)
                {
                    this._CodiceGruppo = _CodiceAzienda.GruppoAzienda;
                }
                #endregion
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // This resets the creation time after the base setup, and loaded objects never reach
            // it, so they keep their stored time.
            createdOn = DateTime.Now;
            // Place here your initialization code.
        }
    }
}
