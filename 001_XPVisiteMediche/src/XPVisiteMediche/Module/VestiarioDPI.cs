/*
 * A persisted record linking one required Lavoratore to a TipoVestiarioDPI, with delivery and
 * return dates, a Modello string, long notes and an associated collection of Faldone objects. Each
 * scalar property writes through SetPropertyValue, so the Session sees every change before commit.
 * Validation runs at save time, so an object without a Lavoratore can exist in memory but cannot
 * be saved. XPO pairs association ends by name, so both association names here must match the
 * attributes declared on the other side in Lavoratore and Faldone.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [DefaultProperty("TipoVestiario")]
    public class VestiarioDPI : DocumentiIntermedio
    {
        public VestiarioDPI(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        private Lavoratore _Lavoratore;
        /// <summary>
        /// In the Save context, validation rejects the object while Lavoratore is null.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VestiarioDPI.Lavoratore", DefaultContexts.Save)]
        [Association("VestiarioDPI-Lavoratori", typeof(Lavoratore))]
        public Lavoratore Lavoratore
        {
            get
            {
                return _Lavoratore;
            }
            set
            {
                SetPropertyValue("Lavoratore", ref _Lavoratore, value);
            }
        }

        private TipoVestiarioDPI _TipoVestiario;
        public TipoVestiarioDPI TipoVestiario
        {
            get
            {
                return _TipoVestiario;
            }
            set
            {
                SetPropertyValue("TipoVestiario", ref _TipoVestiario, value);
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _DataConsegna;
        public DateTime DataConsegna
        {
            get
            {
                return _DataConsegna;
            }
            set
            {
                SetPropertyValue("DataConsegna", ref _DataConsegna, value);
            }
        }

        /// <summary>
        /// Without a Size attribute, XPO applies its default string column length.
        /// </summary>
        private string _Modello;
        public string Modello
        {
            get
            {
                return _Modello;
            }
            set
            {
                SetPropertyValue("Modello", ref _Modello, value);
            }
        }

        /// <summary>
        /// No ordering against DataConsegna is checked here, so a return date earlier than delivery
        /// is accepted.
        /// </summary>
        private DateTime _DataRestituzione;
        public DateTime DataRestituzione
        {
            get
            {
                return _DataRestituzione;
            }
            set
            {
                SetPropertyValue("DataRestituzione", ref _DataRestituzione, value);
            }
        }

        private string note;
        /// <summary>
        /// Size(4096) widens the column so long free text fits.
        /// </summary>
        [Size(4096)]
        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                SetPropertyValue("Note", ref note, value);
            }
        }

        /// <summary>
        /// Untyped collection; typeof(Faldone) tells XPO the element type for this association.
        /// </summary>
        [Association("VestiarioDPI_Faldone", typeof(Faldone))]
        public XPCollection Faldone
        {
            get
            {
                return GetCollection("Faldone");
            }
        }

     
    }

}
