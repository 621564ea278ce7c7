/*
 * Defines a persistent chemical substance entry built on DocumentiIntermedio: a name, a code, the
 * department it belongs to, and two flags recording whether a safety data sheet and a technical
 * sheet are present. Every property is set through SetPropertyValue, so edits are tracked for
 * saving. Construction adds nothing beyond what the base class does.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// Makes the class available in the application's navigation.
    /// </summary>
    [DefaultClassOptions]
    public class SostanzeChimiche : DocumentiIntermedio {
        private string _NomeSostanza;
        private string _CodiceSostanza;
        private Reparto _Reparto;
        private bool _PresenteSchedaSicurezza;
        private bool _PresenteSchedaTecnica;
        public SostanzeChimiche(Session session) : base(session) { }
        
        public override void AfterConstruction() {
            base.AfterConstruction();
           }
        public string NomeSostanza {
            get { return _NomeSostanza; }
            set { SetPropertyValue<string>("NomeSostanza", ref _NomeSostanza, value); }
        }
        public string CodiceSostanza {
            get { return _CodiceSostanza; }
            set { SetPropertyValue<string>("CodiceSostanza", ref _CodiceSostanza, value); }
        }
        /// <summary>
        /// Plain one-way reference: no association attribute pairs it with a collection.
        /// </summary>
        public Reparto Reparto {
            get { return _Reparto; }
            set { SetPropertyValue<Reparto>("Reparto", ref _Reparto, value); }
        }
        /// <summary>
        /// Like PresenteSchedaTecnica, this flag starts false on a new object until it is set.
        /// </summary>
        public bool PresenteSchedaSicurezza
        {
            get { return _PresenteSchedaSicurezza; }
            set { SetPropertyValue<bool>("PresenteSchedaSicurezza", ref _PresenteSchedaSicurezza, value); }
        }


        public bool PresenteSchedaTecnica
        {
            get { return _PresenteSchedaTecnica; }
            set { SetPropertyValue<bool>("PresenteSchedaTecnica", ref _PresenteSchedaTecnica, value); }
        }
    }

}
