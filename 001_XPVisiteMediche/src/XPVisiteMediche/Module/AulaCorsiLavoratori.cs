/*
 * Defines the link record between one course session (AulaCorsi) and one worker (Lavoratore),
 * recording whether the worker did the course and an optional course type of its own. Both
 * references are read-only in the editor. Save rules check that the course type belongs to the
 * worker's company group. RegistrazioneEsecuzioneAulaCorso has no setter, so it is recomputed on
 * each read by asking the worker about the linked session.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
     /// <summary>
     /// The criterion 'True' = 'True' always holds, so these actions are always shown in views of
     /// this class. Delete is shown only once a worker is set.
     /// </summary>
     [Appearance("Prova", AppearanceItemType.Action, "'True' = 'True'", TargetItems = "SaveAndNew;  OpenObject,Cancel, Link,Unlink", Visibility = ViewItemVisibility.Show)]
    [Appearance("Prova1", AppearanceItemType.Action, "Lavoratore!=null", TargetItems = "Delete", Visibility = ViewItemVisibility.Show)]
    [DefaultClassOptions]
    [RuleCriteria("8", DefaultContexts.Save, "AulaCorsi.TipoCorso.CodiceGruppo==Lavoratore.CodiceAzienda.GruppoAzienda", "Tipo Corso non appartiene al gruppo del lavoratore", TargetCriteria = "IsNull(TipoCorso)", SkipNullOrEmptyValues = false)]
    [RuleCriteria("", DefaultContexts.Save, "TipoCorso.CodiceGruppo ==Lavoratore.CodiceAzienda.GruppoAzienda ", "Tipo Corso non appartiene al gruppo del lavoratore",TargetCriteria="'True' = 'True'")]
    public class AulaCorsiLavoratori :  MyFilterAziendaBaseObject 
    {
        private Lavoratore _Lavoratore;
        private bool _CorsoEseguito;
        private AulaCorsi _AulaCorsi;
        private TipoCorso _TipoCorso;

        public AulaCorsiLavoratori(Session session): base (session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public bool CorsoEseguito
        {
            get
            {
                return this._CorsoEseguito;
            }
            set { SetPropertyValue<bool>("CorsoEseguito", ref _CorsoEseguito, value); }
        }

        /// <summary>
        /// Disabled in the editor, so the worker and session cannot be changed from this record's
        /// detail view. AulaCorsi below is the other end of the AulaCorsiLavoratori list on
        /// AulaCorsi.
        /// </summary>
        [Appearance("LavoratoreDisable", Enabled = false)]
        [Association]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value); }
        }

        [Association]
        [Appearance("AulaCorsiDisable1", Enabled = false)]
        public AulaCorsi AulaCorsi
        {
            get { return _AulaCorsi; }
            set { SetPropertyValue("AulaCorsi", ref _AulaCorsi, value); }
        }

        public TipoCorso TipoCorso
        {
            get { return _TipoCorso; }
            set { SetPropertyValue<TipoCorso>("TipoCorso", ref _TipoCorso, value); }

        }

        /// <summary>
        /// True only when the worker's course from this classroom has been registered. It
        /// returns false when no course is linked.
        /// </summary>
        public bool RegistrazioneEsecuzioneAulaCorso
        {
            get
            {

                // With no session or no worker, the result is false and
                // ControllaSeFrequentatoAulaCorso is never called.
                if (this.AulaCorsi != null)
                {
                    if (this.Lavoratore != null && this.Lavoratore.ControllaSeFrequentatoAulaCorso(this.AulaCorsi))
                        return true;
                    else return false;
                }
                return false;
            }

        }
    }
}
