/*
 * Stores one telephone number with a note and a reserved flag, linked either to a company through
 * SoggettoDetentore or to a worker through LavoratoreDetentore. It is built through the base
 * class's one-argument constructor, so each new number is stamped with the company, group and
 * creator held in MyGlobalValues. Each setter goes through SetPropertyValue, so edits raise change
 * notifications.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using System.Reflection;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions, ImageName("telephone2")]
    public class NumeriTelefonici : MyFilterAziendaBaseObject
    {
        string _NumeroTelefonico;
        bool _Riservato;
        string _Note;
        /// <summary>
        /// The association name must match the one declared on the collection in Aziende, because
        /// XPO pairs the two ends by that name.
        /// </summary>
        [Association("Soggetti_NumeriTelefonici", typeof(NumeriTelefonici))]
        public Aziende SoggettoDetentore
        {
            get { return _SoggettoDetentore; }
            set { SetPropertyValue("SoggettoDetentore", ref _SoggettoDetentore, value); }
        }
        Aziende _SoggettoDetentore;

        /// <summary>
        /// This reference is paired by name with the matching collection in Lavoratore, and both
        /// holders can be set at once, since assigning one here does not clear the other.
        /// </summary>
        [Association("Lavoratore_NumeriTelefonici", typeof(NumeriTelefonici))]
        public Lavoratore LavoratoreDetentore
        {
            get { return _LavoratoreDetentore; }
            set { SetPropertyValue("LavoratoreDetentore", ref _LavoratoreDetentore, value); }
        }
        Lavoratore _LavoratoreDetentore;
        public string NumeroTelefonico
        {
            get { return _NumeroTelefonico; }
            set { SetPropertyValue("NumeroTelefonico", ref _NumeroTelefonico, value); }
        }

        public bool Riservato
        {
            get { return _Riservato; }
            set { SetPropertyValue("Riservato", ref _Riservato, value); }
        }

        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NumeriTelefonici(Session session) : base(session) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }
    }
}
