/*
 * Holds the inputs of a dialog as a non-persistent XPO object: a start date, a Reparto and a date
 * kept out of the UI. Nothing here saves or reads these values, so other code fills and consumes
 * them.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// NonPersistent keeps XPO from mapping this class to a table, so instances live only in their
    /// session.
    /// </summary>
    [NonPersistent]
    [DefaultClassOptions]
    [ImageName("date_time")]
    public class TabellaOrarioCopiaSettimanaPopUp : BaseObject
    {
        public TabellaOrarioCopiaSettimanaPopUp(Session session) : base(session) { }

        /// <summary>
        /// A static factory that only wraps the constructor, so the new object belongs to the given
        /// session.
        /// </summary>
        public static TabellaOrarioCopiaSettimanaPopUp GetInstance(Session session)
        {
            return new TabellaOrarioCopiaSettimanaPopUp(session);
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        DateTime _DataInizioGiorno;
        public DateTime DataInizioGiorno
        {
            get
            {
                return _DataInizioGiorno;
            }
            set
            {
                // SetPropertyValue stores the value and raises change notification only when it
                // differs from the current one.
                SetPropertyValue<DateTime>("DataInizioGiorno", ref _DataInizioGiorno, value);
            }
        }

        Reparto _Reparto;
        public Reparto Reparto
        {
            get
            {
                return _Reparto;
            }
            set
            {
                SetPropertyValue<Reparto>("Reparto", ref _Reparto, value);
            }
        }

        DateTime _DataGiornoHide;
        /// <summary>
        /// Browsable(false) hides this date from generated views, so only code sets it.
        /// </summary>
        [Browsable(false)]
        public DateTime DataGiornoHide
        {
            get
            {
                return _DataGiornoHide;
            }
            set
            {
                SetPropertyValue<DateTime>("DataGiornoHide", ref _DataGiornoHide, value);
            }
        }
    }
}
