/*
 * Defines a persisted vehicle record, keyed for display by MarcaAutomezzo, with plate, two boolean
 * equipment flags and a short note. The MyFilterAziendaBaseObject base and IUtenteEsternoWebFilter
 * interface scope it. Each new record is stamped with the current web session value. Its CheckList
 * collection links it to CheckListManualeHACCPonLine entries.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions()]
    [DefaultProperty("MarcaAutomezzo")]
    public class ElencoAutomezzi : MyFilterAziendaBaseObject, IUtenteEsternoWebFilter
    {
        public ElencoAutomezzi(Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only when a new object is created, not when an existing one
        /// is loaded, so SessioneWeb keeps the session that created the record.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            SessioneWeb = CALHelperClass.CALGetCurrentWebSession();
        }

        /// <summary>
        /// Hidden in the detail view but still persisted; its backing field is declared further
        /// down among the vehicle fields.
        /// </summary>
        [VisibleInDetailView(false)]
        public Int32 SessioneWeb
        {
            get { return _SessioneWeb; }
            set
            {
                // SetPropertyValue raises change notification and marks the object dirty for the
                // session's next commit.
                SetPropertyValue<Int32>("SessioneWeb", ref _SessioneWeb, value);
            }
        }

        #region Dati Mezzo
        string _MarcaAutomezzo;
        public string MarcaAutomezzo
        {
            get { return _MarcaAutomezzo; }
            set { SetPropertyValue<String>("MarcaAutomezzo", ref _MarcaAutomezzo, value); }
        }

        string _TargaAutomezzo;
        public string TargaAutomezzo
        {
            get { return _TargaAutomezzo; }
            set { SetPropertyValue<String>("TargaAutomezzo", ref _TargaAutomezzo, value); }
        }

        bool _Coibentato;
        public bool Coibentato
        {
            get { return _Coibentato; }
            set { SetPropertyValue<Boolean>("Coibentato", ref _Coibentato, value); }
        }

        bool _Refrigerato;
        public bool Refrigerato
        {
            get { return _Refrigerato; }
            set { SetPropertyValue<Boolean>("Refrigerato", ref _Refrigerato, value); }
        }
        Int32 _SessioneWeb;
       

        string _Note;
        /// <summary>
        /// Caps the stored column at 250 characters instead of XPO's default string length.
        /// </summary>
        [Size(250 )]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue<String>("Note", ref _Note, value); }
        }

        #endregion

        #region CheckList
        /// <summary>
        /// The association name must match the one on the CheckListManualeHACCPonLine side for XPO
        /// to pair the two ends; Browsable(false) keeps the list out of generated views.
        /// </summary>
        [Association("ElencoAutomezzi_CheckList", typeof(CheckListManualeHACCPonLine)), Browsable(false)]
        public XPCollection CheckList { get { return GetCollection("CheckList"); } }
        #endregion
    }
}
