/*
 * A search filter that is only ever held in memory, offering a name text, a deep-search switch and
 * four inclusion switches that together describe which kinds of items a document search covers. A
 * new instance starts with all four inclusion switches on, deep search off and Name empty, so a
 * user who changes nothing searches every category. Each property stores its value through
 * SetPropertyValue, which raises the change notification that the UI and any code reading the
 * filter rely on.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Updating;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Data;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.BusinessObjects
{
    /// <summary>
    /// NonPersistent means XPO never writes these objects to a table, so every setting is lost when
    /// the object goes away. DefaultClassOptions exposes the class in the application's navigation.
    /// ModelDefault sets the caption shown for it in the application model.
    /// </summary>
    [DefaultClassOptions]
    [NonPersistent]
    [ModelDefault("Caption", "Ricerca Documenti")]
    public class DocumentiDashboardFilterLW : BaseObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DocumentiDashboardFilterLW(Session session) : base(session) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            // The base class must run its own setup first; the defaults below are applied on top
            // of it.
            base.AfterConstruction();

            // AfterConstruction runs only when a new object is created, not when one is loaded, so
            // these values are the starting state of a fresh filter.
            RicercaContenutoDocumenti = true;
            IncludiDocumenti = true;
            IncludiEmailSpedite = true;
            IncludiEmailRicevute = true;
        }
        /// <summary>
        /// Backing fields are written only through SetPropertyValue in the setters, never directly,
        /// so no change goes unnotified.
        /// </summary>
        private bool _RicercaContenutoDocumenti;
        private bool _IncludiDocumenti;
        private bool _IncludiEmailSpedite;
        private bool _IncludiEmailRicevute;
        private bool _AttivaRicercaProfonda;
        private string _Name;
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // SetPropertyValue assigns the field and raises the change event for Name only
                // when the value differs.
                SetPropertyValue(nameof(Name), ref _Name, value);
            }
        }
        /// <summary>
        /// AfterConstruction never sets this flag, so it keeps the bool default of false.
        /// </summary>
        public bool AttivaRicercaProfonda
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _AttivaRicercaProfonda;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue(nameof(AttivaRicercaProfonda), ref _AttivaRicercaProfonda, value);
            }
        }
        /// <summary>
        /// ImmediatePostData makes the editor commit this value as soon as it changes rather than
        /// when focus leaves it, so anything depending on it refreshes at once; the other flags do
        /// not have this behaviour.
        /// </summary>
        [ImmediatePostData]
        public bool IncludiDocumenti
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _IncludiDocumenti;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue(nameof(IncludiDocumenti), ref _IncludiDocumenti, value);
            }
        }
        /// <summary>
        /// Starts as true from AfterConstruction.
        /// </summary>
        public bool IncludiEmailRicevute
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _IncludiEmailRicevute;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue(nameof(IncludiEmailRicevute), ref _IncludiEmailRicevute, value);
            }
        }
        public bool IncludiEmailSpedite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _IncludiEmailSpedite;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue(nameof(IncludiEmailSpedite), ref _IncludiEmailSpedite, value);
            }
        }
        /// <summary>
        /// Starts as true from AfterConstruction, like the three inclusion flags.
        /// </summary>
        public bool RicercaContenutoDocumenti
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _RicercaContenutoDocumenti;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue(nameof(RicercaContenutoDocumenti), ref _RicercaContenutoDocumenti, value);
            }
        }
    }
}
