/*
 * Stores one career step of a worker: the classification level, weekly hours, whether the hiring
 * is fixed-term with its end date, and a note. It is tied to a Lavoratore through the
 * Carriera-Lavoratori association, and that worker is required on save. Changing the worker, the
 * fixed-term flag or its end date calls UpdateScadenzaContratto(true) on the affected worker. This
 * happens only when the object is neither loading nor saving, so values read from or written to
 * the database trigger no recalculation.
 */
using System;
using System.Security.Cryptography;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("Livello")]
    public class Carriera : DocumentiIntermedio { // Inherit from a different class to implement a default UI (List View and Detail View) for this object.
        public Carriera(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        private Lavoratore _Lavoratore;
        [Association("Carriera-Lavoratori", typeof(Lavoratore))]
        [RuleRequiredField("RuleRequiredField for Carriera.Lavoratore", DefaultContexts.Save)]
        public Lavoratore Lavoratore {
            get {
                return _Lavoratore;
            }
            // When the worker changes, the previous worker's expiry and the new worker's are
            // refreshed.
            set {
                // Captured before SetPropertyValue replaces the field, so the comparison below can
                // tell whether the worker really changed.
                Lavoratore old = _Lavoratore;
                SetPropertyValue("Lavoratore", ref _Lavoratore, value);
                if (!this.IsLoading && !this.IsSaving && old != _Lavoratore) {
                    // A null previous worker means a first assignment, so old takes the new worker
                    // and is refreshed once; the check on the next line then fails and skips a
                    // second call. Trace: null to A refreshes A; A to B refreshes A then B; A to
                    // null refreshes only A.
                    old = old ?? _Lavoratore;
                    old.UpdateScadenzaContratto(true);
                    if (old != _Lavoratore && _Lavoratore != null) _Lavoratore.UpdateScadenzaContratto(true);
                }
            }
        }
        public DateTime DataModifica {
            get {                
                return _DataModifica;
            }
            set {
                SetPropertyValue("DataModifica", ref _DataModifica, value);
            }
        }
        private LivelloInquadramento _Livello;
        private DateTime _DataModifica;
        public LivelloInquadramento Livello {
            get {
                return _Livello;
            }
            set {
                SetPropertyValue("Livello", ref _Livello, value);
            }
        }
        private int _NumeroOreSettimanali;
        public int NumeroOreSettimanali {
            get {
                return _NumeroOreSettimanali;
            }
            set {
                SetPropertyValue("NumeroOreSettimanali", ref _NumeroOreSettimanali, value);
            }
        }
        private bool _AssuntoATempoDeterminato;
        public bool AssuntoATempoDeterminato {
            get {
                return _AssuntoATempoDeterminato;
            }
            set {
                SetPropertyValue("AssuntoATempoDeterminato", ref _AssuntoATempoDeterminato, value);
                // Refreshes the worker's contract expiry only when a worker is already set; with
                // none, the flag is just stored.
                if (!this.IsLoading && !this.IsSaving && this.Lavoratore != null) {
                    this.Lavoratore.UpdateScadenzaContratto(true);
                }
            }
        }
        private DateTime _DataFineAssunzioneATermine;
        public DateTime DataFineAssunzioneATermine {
            get {
                return _DataFineAssunzioneATermine;
            }
            set {
                SetPropertyValue("DataFineAssunzioneATermine", ref _DataFineAssunzioneATermine, value);
                if (!this.IsLoading && !this.IsSaving && this.Lavoratore != null) {
                    this.Lavoratore.UpdateScadenzaContratto(true);
                }
            }
        }
        private String note;
        /// <summary>
        /// Allows notes up to 4096 characters in the database column.
        /// </summary>
        [Size(4096)]
        public String Note {
            get {
                return note;
            }
            set {
                SetPropertyValue("Note", ref note, value);
            }
        }
    }
}
