/*
 * Stores one medical visit for a Lavoratore, with its due date, state, execution date, outcome
 * flags, notes and linked prescriptions. Changes to the worker, due date, state, prescription list
 * or prescription validity date are pushed to the worker through UpdateVisitaMedicaScadenzaVisita
 * and UpdateMostraPrescrizioni. Each push is skipped while the object is loading or saving, so
 * reading from or committing to the database does not start recalculations. Two private flags feed
 * the appearance rules that colour the due date red or yellow. A state machine over
 * StatoVisitaMedica is exposed through IStateMachineProvider.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo.Metadata;
using it.belvitor.XPCore.Module.DatabaseClasses;
using XPVisiteMediche.Module.DatabaseClasses;
using it.belvitor.XPCore.Module.Utils;
using it.belvitor.XPCore.Module.XPOClasses;
using TaskClasses;
using XPVisiteMediche.Module.Functions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using BelviTorVC.Module.DatabaseClasses;
using XPVisiteMediche.Module.Acl;
using DevExpress.ExpressApp.StateMachine;
using XPVisiteMediche.Module.PersistentClasses;
using System.Diagnostics.Tracing;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// The due date is used as the object's display text.
    /// </summary>
    [DefaultProperty("ScadenzaVisita")]
    [DefaultClassOptions]
    [ModelDefault("Caption", "Visite mediche")]
    public class VisitaMedica : DocumentiIntermedio, IStateMachineProvider
    {
        private DateTime _PrescrizioniNonPiuValideDal;
        private DateTime _DataEsecuzioneVisitaMedica;
        private DateTime _ScadenzaVisita;
        private StatoVisitaMedica _StatoVisitaMedica;
        
        private bool _PresentiPrescrizioni;
        private bool _RicevutoEsitoVisita;
        private Lavoratore _Lavoratore;

        public VisitaMedica(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Red-highlight condition: the due date is today or earlier and the visit is still Aperta.
        /// For example, a visit due yesterday that is still open gives true. The MyRule2 criteria
        /// refers to this property by name, so renaming it breaks the rule.
        /// </summary>
        private bool RuleProperty
        {
            get
            {
                return (ScadenzaVisita <= DateTime.Today && StatoVisitaMedica == StatoVisitaMedica.Aperta) ? true : false;
            }
        }
        /// <summary>
        /// Yellow-highlight condition: the visit is open and due strictly after today and fewer
        /// than 35 days from today. A visit due in 10 days gives true, one due in exactly 35 days
        /// gives false, and one due today falls to RuleProperty, so the two colours never overlap.
        /// </summary>
        private bool RuleProperty3
        {
            get
            {
                return (ScadenzaVisita < DateTime.Today.AddDays(35) &&
                    ScadenzaVisita > DateTime.Today &&
                    StatoVisitaMedica == StatoVisitaMedica.Aperta) ? true : false;
            }
        }
        [Association("VisitaMedica-Lavoratori", typeof(Lavoratore))]
        [RuleRequiredField("RuleRequiredField for VisitaMedica.Lavoratore", DefaultContexts.Save)]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set
            {
                // The previous worker is captured before SetPropertyValue overwrites the field, so
                // it can still be refreshed after it loses this visit.
                Lavoratore old = _Lavoratore;

                SetPropertyValue("Lavoratore", ref _Lavoratore, value);
                // The old != new check avoids refreshing when the same worker is assigned again.
                if (!(IsLoading || IsSaving) && old != _Lavoratore)
                {
                    //Aggiorno il lavoratore
                    if (old != null)
                    {
                        // The previous worker and the newly assigned one are both refreshed.
                        old.UpdateVisitaMedicaScadenzaVisita(true);
                    }
                    // The newly assigned worker recalculates its due-date data so that it includes
                    // this visit.
                    if (_Lavoratore != null)
                    {
                        _Lavoratore.UpdateVisitaMedicaScadenzaVisita(true);
                    }
                }
            }
        }
        [ModelDefault("DisplayFormat", "d")]
        [ModelDefault("EditMask", "d")]
        [RuleRequiredField("RuleRequiredField for VisitaMedica.ScadenzaVisita", DefaultContexts.Save)]
        [Appearance("MyRule2", BackColor = "Red", FontColor = "Black", Criteria = "RuleProperty = 'True'")]
        [Appearance("MyRule3", BackColor = "Yellow", FontColor = "Black", Criteria = "RuleProperty3 = 'True'")]

        public DateTime ScadenzaVisita
        {
            get { return _ScadenzaVisita; }
            set
            {
                SetPropertyValue("ScadenzaVisita", ref _ScadenzaVisita, value);
                // A changed due date changes the worker's summary, so the worker is refreshed.
                // This is skipped when no worker is set yet.
                if (!IsLoading && !IsSaving && this.Lavoratore != null)
                {

                    this.Lavoratore.UpdateVisitaMedicaScadenzaVisita(true);
                }
            }
        }

        /// <summary>
        /// Supplies a single state machine built with a null argument, which drives transitions of
        /// StatoVisitaMedica.
        /// </summary>
        public IList<IStateMachine> GetStateMachines()
    {
        return new List<IStateMachine>
            {
                new StatoVisitaMedicaStateMachine(null),
            };
    }

        public StatoVisitaMedica StatoVisitaMedica
        {
            get { return _StatoVisitaMedica; }
            set
            {
                SetPropertyValue<StatoVisitaMedica>(nameof(StatoVisitaMedica), ref _StatoVisitaMedica, value);
                if (!IsLoading && !IsSaving)
                {
                    // A state change can affect both the worker's due-date data and the
                    // prescriptions it shows, so both are recalculated.
                    if (this.Lavoratore != null)
                    {
                        this.Lavoratore.UpdateVisitaMedicaScadenzaVisita(true);
                        this.Lavoratore.UpdateMostraPrescrizioni(true);
                    }
                }
            }
        }
        /// <summary>
        /// The execution date is required on save only when the state is Eseguita.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VisitaMedica.DataEsecuzioneVisitaMedica", DefaultContexts.Save,
            TargetCriteria = "StatoVisitaMedica = 'Eseguita'")]
        public DateTime DataEsecuzioneVisitaMedica
        {
            get { return _DataEsecuzioneVisitaMedica; }
            set { SetPropertyValue("DataEsecuzioneVisitaMedica", ref _DataEsecuzioneVisitaMedica, value); }
        }

        public bool RicevutoEsitoVisita
        {
            get { return _RicevutoEsitoVisita; }
            set { SetPropertyValue<bool>(nameof(RicevutoEsitoVisita), ref _RicevutoEsitoVisita, value); }
        }

        public bool PresentiPrescrizioni
        {
            get { return _PresentiPrescrizioni; }
            set { SetPropertyValue<bool>(nameof(PresentiPrescrizioni), ref _PresentiPrescrizioni, value); }
        }

        /// <summary>
        /// The change handler is attached only when XPO creates the PrescrizioniDelMedico
        /// collection. Other collections are returned unchanged.
        /// </summary>
        protected override XPCollection CreateCollection(XPMemberInfo property)
        {
            XPCollection result = null;
            result = base.CreateCollection(property);
            if (property.Name == "PrescrizioniDelMedico")
            {
                result.CollectionChanged += result_CollectionChanged;
            }
            return result;
        }


        /// <summary>
        /// After prescriptions are added or removed, the worker's MostraPrescrizioni text is
        /// rebuilt. If that text is not empty, PresentiPrescrizioni is set to true. This handler
        /// never sets it back to false.
        /// </summary>
        void result_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (!this.IsLoading && !this.IsSaving && this.Lavoratore != null)

            {
                this.Lavoratore.UpdateMostraPrescrizioni(true);
                if (!string.IsNullOrEmpty(this.Lavoratore.MostraPrescrizioni))
                {
                    this.PresentiPrescrizioni = true;
                }
            }

        }

        /// <summary>
        /// This untyped collection of PrescrizioniMediche is obtained through GetCollection, which
        /// goes through CreateCollection above and therefore gets the change handler.
        /// </summary>
        [Association("Prescrizione-VisiteMediche", typeof(PrescrizioniMediche))]
        public XPCollection PrescrizioniDelMedico
        {
            get
            {
                XPCollection res = GetCollection("PrescrizioniDelMedico");
                return res;
            }
        }

        public DateTime PrescrizioniNonPiuValideDal
        {
            get
            {
                return _PrescrizioniNonPiuValideDal;
            }
            set
            {
                // The end date for prescription validity changes which prescriptions the worker
                // displays, so UpdateMostraPrescrizioni is rerun.
                SetPropertyValue("PrescrizioniNonPiuValideDal", ref _PrescrizioniNonPiuValideDal, value);
                if (!this.IsLoading && !this.IsSaving && this.Lavoratore != null)
                {

                    Lavoratore.UpdateMostraPrescrizioni(true);
                }
            }
        }
        /// <summary>
        /// Size sets the column length for the note text to 4096.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(4096)]
        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                SetPropertyValue<string>("Note", ref note, value);
            }
        }
        private string note;

        
    }
}
