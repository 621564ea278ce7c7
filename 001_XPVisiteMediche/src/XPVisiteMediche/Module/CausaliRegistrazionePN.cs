/*
 * Defines a persistent XPO business object, shown in the UI by DescrizioneCausaleRegistrazione,
 * that holds a short code, two descriptions, a set of Obbligo and Warning boolean flags, and an
 * owned collection of CausaliRigheIncPag rows. Every setter goes through SetPropertyValue, so XPO
 * tracks each change and raises property-change notifications before the object is saved. Saving
 * is checked by a required-field rule on the description. The model marks the type as cloneable
 * but keeps the code out of any copy, and the class itself never reads its flags.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module
{
    [ModelDefault("IsCloneable","true")]
    [ImageName("causaliregistrazione")]
    [DefaultProperty("DescrizioneCausaleRegistrazione")]
    [DefaultClassOptions]
    public partial class CausaliRegistrazionePN : MyFilterAziendaBaseObject
    {
        /// <summary>
        /// Backing fields for the persisted properties below; they are written only through
        /// SetPropertyValue, because assigning one directly would skip XPO change tracking.
        /// </summary>
        bool _ObbligoDataIncassoPagamento;
        bool _ObbligoContoFinanziario;
        bool _WarningNumeroDocumento;
        bool _WarningDataDocumento;
        bool _WarningImportoDocumento;
        bool _ObbligoSoggettoAltro;
        bool _ObbligoFornitore;
        bool _ObbligoCliente;
        bool _ObbligoRicavo;
        bool _ObbligoCosto;
        string _DescrizioneOperazione;
        bool _ObbligoClienteFornitore;
        string _DescrizioneCausaleRegistrazione;
        string _CodiceCausaleReg;
        /// <summary>
        /// XPO needs this session constructor to create and load instances inside the given
        /// session.
        /// </summary>
        public CausaliRegistrazionePN(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only for newly created objects, not loaded ones; since it sets no defaults, every
        /// flag starts false and every string null.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// NonCloneable leaves the code empty on a cloned record, and Size(5) sets the database
        /// column length to five characters.
        /// </summary>
        [NonCloneable]
        [Size(5)]
        public string CodiceCausaleReg
        {
            get
            {
                return _CodiceCausaleReg;
            }
            set
            {
                SetPropertyValue<string>(nameof(CodiceCausaleReg), ref _CodiceCausaleReg, value);
            }
        }
        /// <summary>
        /// Validation blocks saving in the Save context while this description is empty.
        /// </summary>
        [RuleRequiredField("", DefaultContexts.Save)]
        public string DescrizioneCausaleRegistrazione
        {
            get
            {
                return _DescrizioneCausaleRegistrazione;
            }
            set
            {
                SetPropertyValue<string>(nameof(DescrizioneCausaleRegistrazione), ref _DescrizioneCausaleRegistrazione, value);
            }
        }
        public string DescrizioneOperazione
        {
            get
            {
                return _DescrizioneOperazione;
            }
            set
            {
                SetPropertyValue<string>(nameof(DescrizioneOperazione), ref _DescrizioneOperazione, value);
            }
        }
        /// <summary>
        /// The Obbligo flags are independent booleans, and nothing here stops
        /// ObbligoClienteFornitore, ObbligoCliente and ObbligoFornitore from all being true at
        /// once.
        /// </summary>
        public bool ObbligoClienteFornitore
        {
            get
            {
                return _ObbligoClienteFornitore;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoClienteFornitore), ref _ObbligoClienteFornitore, value);
            }
        }
        public bool ObbligoCosto
        {
            get
            {
                return _ObbligoCosto;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoCosto), ref _ObbligoCosto, value);
            }
        }
        public bool ObbligoRicavo
        {
            get
            {
                return _ObbligoRicavo;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoRicavo), ref _ObbligoRicavo, value);
            }
        }
        public bool ObbligoCliente
        {
            get
            {
                return _ObbligoCliente;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoCliente), ref _ObbligoCliente, value);
            }
        }
        public bool ObbligoFornitore
        {
            get
            {
                return _ObbligoFornitore;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoFornitore), ref _ObbligoFornitore, value);
            }
        }
        public bool ObbligoSoggettoAltro
        {
            get
            {
                return _ObbligoSoggettoAltro;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoSoggettoAltro), ref _ObbligoSoggettoAltro, value);
            }
        }
        public bool ObbligoContoFinanziario
        {
            get
            {
                return _ObbligoContoFinanziario;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoContoFinanziario), ref _ObbligoContoFinanziario, value);
            }
        }
        public bool ObbligoDataIncassoPagamento
        {
            get
            {
                return _ObbligoDataIncassoPagamento;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoDataIncassoPagamento), ref _ObbligoDataIncassoPagamento, value);
            }
        }
        public bool WarningImportoDocumento
        {
            get
            {
                return _WarningImportoDocumento;
            }
            set
            {
                SetPropertyValue<bool>(nameof(WarningImportoDocumento), ref _WarningImportoDocumento, value);
            }
        }
        public bool WarningDataDocumento
        {
            get
            {
                return _WarningDataDocumento;
            }
            set
            {
                SetPropertyValue<bool>(nameof(WarningDataDocumento), ref _WarningDataDocumento, value);
            }
        }
        public bool WarningNumeroDocumento
        {
            get
            {
                return _WarningNumeroDocumento;
            }
            set
            {
                SetPropertyValue<bool>(nameof(WarningNumeroDocumento), ref _WarningNumeroDocumento, value);
            }
        }
        /// <summary>
        /// Aggregated makes the rows part of this object, so they are deleted with it;
        /// CausaliRigheIncPag must declare an association with this exact name for XPO to pair the
        /// two ends.
        /// </summary>
        [Aggregated,
        Association("CausaliRigheIncPag-MovimentoIncassoPagamento", typeof(CausaliRigheIncPag))]
        public XPCollection<CausaliRigheIncPag> CausaliRigheIncPag
        {
            get
            {
                // There is no setter: rows are added to or removed from the collection XPO returns
                // here, which loads the linked rows through the session.
                return GetCollection<CausaliRigheIncPag>(nameof(CausaliRigheIncPag));
            }
        }
    }
}
