/*
 * Persistent XPO record for one collaborator of a company. It stores a required worker name, birth
 * date and place, an `Inquadramento` string and a 250-character caption that is hidden in list
 * views. When a new record is constructed, it reads the current web session number. If that number
 * is positive, it attaches the record to the `UtenteEsternoWeb` whose `SessioneWeb` matches.
 * `AziendaAppartenenza` and `AulaCorso` are ends of named associations, so XPO keeps the opposite
 * sides in step. A second class maps an integer web code to a `TipiDocumento`.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using MyLibrary;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    public class CollaboratoriAzienda : MyFilterAziendaBaseObject, IUtenteEsternoWebFilter
    {
        string _WebCaption5;
        string _Inquadramento;
        UtenteEsternoWeb _AziendaAppartenenza;
        DateTime _DataDiNascita;
        Int32 _SessioneWeb;
        string _NomeLavoratore;
        string _LuogoDiNascita;

        public CollaboratoriAzienda(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
            // A value of zero or below means there is no web session, and `AziendaAppartenenza`
            // stays unset. The lookup below reads the session number again instead of reusing
            // `SessioneWeb`.
            SessioneWeb = MyLibrary.CALHelperClass.CALGetCurrentWebSession();
            if (SessioneWeb > 0) {
                // `FindObject` returns null when no `UtenteEsternoWeb` has this session number. If
                // several match, only one of them is linked.
                AziendaAppartenenza = Session.FindObject<UtenteEsternoWeb>(CriteriaOperator.Parse("SessioneWeb=?", MyLibrary.CALHelperClass.CALGetCurrentWebSession()));
            }
        }

        /// <summary>
        /// Hidden from UI property editors, but still persisted, so the session number is saved
        /// with the record.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Int32 SessioneWeb
        {
            get
            {
                return _SessioneWeb;
            }
            set
            {
                SetPropertyValue<Int32>("SessioneWeb", ref _SessioneWeb, value);
            }
        }

        /// <summary>
        /// Setting this reference also updates the collection on `UtenteEsternoWeb` that shares the
        /// `UtenteWeb_Collaboratori` association.
        /// </summary>
        [Association("UtenteWeb_Collaboratori", typeof(UtenteEsternoWeb))]
        public UtenteEsternoWeb AziendaAppartenenza
        {
            get
            {
                return _AziendaAppartenenza;
            }
            set
            {
                SetPropertyValue<UtenteEsternoWeb>("AziendaAppartenenza", ref _AziendaAppartenenza, value);
            }
        }

        /// <summary>
        /// Read-only: `GetCollection` builds the collection from the property name and the
        /// `AulaCorsi_Collaboratori` association. Links are changed by adding to or removing from
        /// it.
        /// </summary>
        [Association("AulaCorsi_Collaboratori", typeof(AulaCorsi))]
        public XPCollection AulaCorso
        {
            get
            {
                return GetCollection("AulaCorso");
            }
        }        

        /// <summary>
        /// The rule runs only in the Save context, so an empty `NomeLavoratore` blocks saving but
        /// not editing.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Collaboratore", DefaultContexts.Save)]
        public string NomeLavoratore
        {
            get
            {
                return _NomeLavoratore;
            }
            set
            {
                SetPropertyValue<string>("NomeLavoratore", ref _NomeLavoratore, value);
            }
        }

        /// <summary>
        /// Never set at construction, so an unset birth date stays at `DateTime.MinValue`.
        /// </summary>
        public DateTime DataDiNascita
        {
            get
            {
                return _DataDiNascita;
            }
            set
            {
                SetPropertyValue<DateTime>("DataDiNascita", ref _DataDiNascita, value);
            }
        }

        /// <summary>
        /// Column length is limited to 70 characters.
        /// </summary>
        [Size(70)]
        public string LuogoDiNascita
        {
            get
            {
                return _LuogoDiNascita;
            }
            set
            {
                SetPropertyValue<string>("LuogoDiNascita", ref _LuogoDiNascita, value);
            }
        }

        public string Inquadramento
        {
            get
            {
                return _Inquadramento;
            }
            set
            {
                SetPropertyValue<string>("Inquadramento", ref _Inquadramento, value);
            }
        }

        /// <summary>
        /// `Size(250)` widens the column beyond the default string length, and the attribute hides
        /// the property from list views.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [Size(250)]
        public string WebCaption5
        {
            get
            {
                return _WebCaption5;
            }
            set
            {
                SetPropertyValue<string>("WebCaption5", ref _WebCaption5, value);
            }
        }

    }

    public partial class TabellaRaccordoWebTipiDocumento : XPObject
    {
        /// <summary>
        /// Lookup row pairing an integer `CodiceWeb` with a `TipiDocumento` reference.
        /// </summary>
        Int32 _CodiceWeb;
        TipiDocumento _TipoDocumento;

        /// <summary>
        /// Parameterless constructor, which binds the object to XPO's default session.
        /// </summary>
        public TabellaRaccordoWebTipiDocumento()
            : base()
        {
        }

        public TabellaRaccordoWebTipiDocumento(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public Int32 CodiceWeb
        {
            get
            {
                return _CodiceWeb;
            }
            set
            {
                SetPropertyValue<Int32>("CodiceWeb", ref _CodiceWeb, value);
            }
        }

        public TipiDocumento TipoDocumento
        {
            get
            {
                return _TipoDocumento;
            }
            set
            {
                SetPropertyValue<TipiDocumento>("TipoDocumento", ref _TipoDocumento, value);
            }
        }
    }

}
