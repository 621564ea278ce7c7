/*
 * Persists one non-conformity record with its registration and closing dates, the worker involved,
 * its type, corrective actions and notes. It also holds collections of the workers who ran the
 * check, the aggregated documents and the binders.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    public class GestioneNonConformita : MyFilterAziendaBaseObject
    {
        public GestioneNonConformita(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not for loaded ones, so only new records
        /// default to today. The field is set directly, so no change notification is raised.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            _DataRegistrazione = DateTime.Today;

        }

        private DateTime _DataChiusura;
        private string _AzioniCorrettive;
        private string _TipologiaNonConformita;
        private DateTime _DataRegistrazione;
        private string note;
        private Lavoratore _Lavoratore;
        public DateTime DataRegistrazione
        {
            get { return _DataRegistrazione; }
            set { SetPropertyValue(nameof(DataRegistrazione), ref _DataRegistrazione, value); }
        }

        /// <summary>
        /// This reference uses a different association name from ControlloEseguitoDa, so it and
        /// that collection are two separate relationships to Lavoratore.
        /// </summary>
        [Association("NonConformita-Lavoratori", typeof(Lavoratore))]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue<Lavoratore>(nameof(Lavoratore), ref _Lavoratore, value); }
        }
        /// <summary>
        /// Size gives the stored column length of 300 characters, and Note below allows 4096.
        /// </summary>
        [Size(300)]
        public string TipologiaNonConformita
        {
            get { return _TipologiaNonConformita; }
            set { SetPropertyValue<string>(nameof(TipologiaNonConformita), ref _TipologiaNonConformita, value); }
        }
        [Size(300)]
        public string AzioniCorrettive
        {
            get { return _AzioniCorrettive; }
            set { SetPropertyValue<string>(nameof(AzioniCorrettive), ref _AzioniCorrettive, value); }
        }
        [Size(4096)]
        public string Note
        {
            get { return note; }
            set { SetPropertyValue<string>(nameof(Note), ref note, value); }
        }
        /// <summary>
        /// DateTime is a value type, so a record that is still open holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime DataChiusura {
            get { return _DataChiusura; }
            set { SetPropertyValue(nameof(DataChiusura), ref _DataChiusura, value); }
        }
        /// <summary>
        /// GetCollection builds each collection on first access. The typeof in the association
        /// supplies the element type that the untyped XPCollection lacks.
        /// </summary>
        [Association("Lavoratori-NonConformita", typeof(Lavoratore))]
        public XPCollection ControlloEseguitoDa
        {
            get
            {
                return GetCollection(nameof(ControlloEseguitoDa));
            }
        }

        /// <summary>
        /// Aggregated makes the linked Documenti part of this record, so they are deleted together
        /// with it.
        /// </summary>
        [Association("Documenti-NonConformita", typeof(Documenti)), Aggregated]
        public XPCollection Documenti
        {
            get
            {
                return GetCollection(nameof(Documenti));
            }
        }
        [Association("GestioneNonConformita_Faldone", typeof(Faldone))]
        public XPCollection Faldone
        {
            get
            {
                return GetCollection(nameof(Faldone));
            }
        }
    }
}
