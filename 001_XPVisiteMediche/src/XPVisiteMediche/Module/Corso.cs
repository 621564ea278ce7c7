/*
 * Holds one course record for a worker, stored through XPO, with its type, state, completion date,
 * certificate document, expiry and a lifelong-validity flag. Setting the worker, course type,
 * state, expiry or lifelong flag calls UpdateCorsoScadenzaAttestato(true) on the linked worker,
 * but not while the object is being loaded or saved. Save-time rules tie the completion date,
 * expiry and lifelong flag to the state 'Eseguito'. The class also supplies the state machine that
 * drives StatoCorso.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.StateMachine;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [DefaultProperty("TipoCorso")]
    [ModelDefault("Caption", "Corsi")]
    [RuleCriteria("", DefaultContexts.Save, "ScadenzaAttestato == null", "Se attestato valevole a vita la scadeza non deve essere presente, cancella la scadenza", TargetCriteria = "ValevoleAVita=true")]
    public class Corso : MyFilterAziendaBaseObject, IStateMachineProvider,IMyRefreshListViewEvent, IFilteringCriterion
    {
        AulaCorsi _AulaCorsoFrequentata;
        bool _ValevoleAVita;
        DateTime _ScadenzaAttestato;
        StatoCorso _StatoCorso;
        TipoCorso _TipoCorso;
        Lavoratore _Lavoratore;
        string note;
        DateTime _DataEsecuzioneCorso;
        Documenti _Attestato;
        public Corso(Session session)
            : base(session)
        {
            
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [Association("Corsi-Lavoratori", typeof(Lavoratore))]
        [RuleRequiredField("RuleRequiredField for Corso.Lavoratore", DefaultContexts.Save)]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set
            {
                // The old worker is captured before the assignment, because afterwards the field
                // already holds the new one.
                Lavoratore temp = _Lavoratore;
                SetPropertyValue("Lavoratore", ref _Lavoratore, value);

                // Values set by the persistence layer while reading or writing do not trigger the
                // worker refresh.
                if (IsLoading || IsSaving)
                    return;

                // Assigning the same worker again changes nothing, so no refresh is made.
                if (temp == _Lavoratore)
                    return;

                // The previous worker and the new one are both refreshed.
                if (temp != null)
                    temp.UpdateCorsoScadenzaAttestato(true);
                if (_Lavoratore != null)
                    _Lavoratore.UpdateCorsoScadenzaAttestato(true);
            }
        }
        public IList<IStateMachine> GetStateMachines()
        {
            // Each call builds a new list with one state machine, created with a null argument.
            return new List<IStateMachine> { new StatoCorsoStateMachine(null) };
        }
        [RuleRequiredField("RuleRequiredField for Corso.TipoCorso", DefaultContexts.Save)]
        public TipoCorso TipoCorso
        {
            get { return _TipoCorso; }
            set
            {
                SetPropertyValue("TipoCorso", ref _TipoCorso, value);

                if (IsLoading || IsSaving)
                    return;

                // Only the current worker is refreshed, because a type change leaves the worker
                // unchanged.
                if (this.Lavoratore != null)
                    this.Lavoratore.UpdateCorsoScadenzaAttestato(true);
            }
        }
        public StatoCorso StatoCorso
        {
            get { return _StatoCorso; }
            set
            {
                // Both branches assign the value, and only the branch outside load and save goes
                // on to refresh the worker.
                if (IsLoading || IsSaving)
                {
                    SetPropertyValue("StatoCorso", ref _StatoCorso, value);
                    return;
                }

                SetPropertyValue("StatoCorso", ref _StatoCorso, value);

                if (this.Lavoratore != null)
                    this.Lavoratore.UpdateCorsoScadenzaAttestato(true);
            }
        }
        public Documenti Attestato
        {
            get { return _Attestato; }
            set { SetPropertyValue("Attestato", ref _Attestato, value); }
        }
        /// <summary>
        /// The completion date is required only once the state is 'Eseguito', so a planned course
        /// can be saved without it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Corso.DataEsecuzioneCorso", DefaultContexts.Save,TargetCriteria = "StatoCorso = 'Eseguito'")]
        public DateTime DataEsecuzioneCorso
        {
            get { return _DataEsecuzioneCorso; }
            set { SetPropertyValue("DataEsecuzioneCorso", ref _DataEsecuzioneCorso, value); }
        }

        /// <summary>
        /// An executed course needs an expiry unless it is valid for life, which complements the
        /// rule on the class.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Corso.ScadenzaAttestato", DefaultContexts.Save, TargetCriteria = "StatoCorso = 'Eseguito' && ValevoleAVita!=true")]
        public DateTime ScadenzaAttestato
        {
            get { return _ScadenzaAttestato; }
            set
            {
                SetPropertyValue("ScadenzaAttestato", ref _ScadenzaAttestato, value);

                if (IsLoading || IsSaving)
                    return;

                if (this.Lavoratore != null)
                    this.Lavoratore.UpdateCorsoScadenzaAttestato(true);
            }
        }
        /// <summary>
        /// This rule checks the flag only for an executed course that has no expiry, the opposite
        /// case to the ScadenzaAttestato rule.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Corso.ValevoleAvita", DefaultContexts.Save, TargetCriteria = "StatoCorso = 'Eseguito' && ScadenzaAttestato==null")]
        public bool ValevoleAVita
        {
            get { return _ValevoleAVita; }
            set
            {
                if (IsLoading || IsSaving)
                {
                    SetPropertyValue("ValevoleAVita", ref _ValevoleAVita, value);
                    return;
                }

                SetPropertyValue("ValevoleAVita", ref _ValevoleAVita, value);

                if (this.Lavoratore != null)
                    this.Lavoratore.UpdateCorsoScadenzaAttestato(true);
            }
        }
        /// <summary>
        /// The field is always shown disabled, so users cannot edit it in the UI and only code sets
        /// it.
        /// </summary>
        [Appearance("AulaCorsiFrequentata", Enabled = false)]
        public AulaCorsi AulaCorsoFrequentata
        {
            get { return _AulaCorsoFrequentata; }
            set { SetPropertyValue("AulaCorsoFrequentata", ref _AulaCorsoFrequentata, value); }
        }
        [Size(4096)]
        public string Note
        {
            get { return note; }
            set { SetPropertyValue("Note", ref note, value); }
        }

        /// <summary>
        /// The dates are aggregated, so they belong to this course and are deleted with it, and
        /// they are hidden from the UI.
        /// </summary>
        [Association("DataCorso-Corso", typeof(DataCorsoLavoratore))]
        [Browsable(false)]
        [Aggregated]
        public XPCollection DateCorsiLavoratore
        {
            get { return GetCollection("DateCorsiLavoratore"); }
        }
    }
}
