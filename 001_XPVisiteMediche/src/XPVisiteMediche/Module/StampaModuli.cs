/*
 * Persistent record for a module to print. It holds its name, the `Aziende` it belongs to, a
 * document file name and notes of up to 250 characters. Every setter goes through
 * `SetPropertyValue`, so XPO tracks changes, and construction adds nothing to the base behaviour.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Drawing;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using MyLibrary;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.Helpers;

namespace XPVisiteMediche.Module {
    public class StampaModuli : XPObject {
        private string _Note;
        private string _NomeFileDocumento;
        private Aziende _Azienda;
        private string _NomeModulo;

        /// <summary>
        /// Without a `Session` argument the object is bound to XPO's default session.
        /// </summary>
        public StampaModuli()
            : base() {
        }

        public StampaModuli(Session session)
            : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        public string NomeModulo {
            get {
                return _NomeModulo;
            }
            set {
                SetPropertyValue<string>("NomeModulo", ref _NomeModulo, value);
            }
        }
        /// <summary>
        /// No `Association` attribute, so this reference is a plain foreign key, not one end of a
        /// named association.
        /// </summary>
        public Aziende Azienda
        {
            get
            {
                return _Azienda;
            }
            set
            {
                SetPropertyValue<Aziende>("Azienda", ref _Azienda, value);
            }
        }
        /// <summary>
        /// Stores only a file name string; nothing in this class opens or checks the file.
        /// </summary>
        public string NomeFileDocumento
        {
            get
            {
                return _NomeFileDocumento;
            }
            set
            {
                SetPropertyValue<string>("NomeFileDocumento", ref _NomeFileDocumento, value);
            }
        }
        [Size(250)]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue<string>("Note", ref _Note, value);
            }
        }
    }
}
