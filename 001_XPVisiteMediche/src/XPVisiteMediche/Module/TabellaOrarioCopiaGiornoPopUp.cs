/*
 * Non-persistent dialog object that collects a start date, a Reparto and a day count (1 to 7,
 * checked under the DialogOK context). It also builds a text preview of the covered days. Setting
 * either the start date or the count re-runs the NumeroGiorni setter, which rewrites MostraGiorni
 * from GetWorkingDaysBetweenDates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.Security;
using DevExpress.Persistent.Validation;
 
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [NonPersistent]
    [ImageName("date_time")]
    public class TabellaOrarioCopiaGiornoPopUp : BaseObject {
      
        System.DateTime _DataGiornoHide;
        Reparto _Reparto;
        System.DateTime _DataInizioGiorno;
        int _NumeroGiorni;
        string _MostraGiorni;

        public TabellaOrarioCopiaGiornoPopUp(Session session) : base(session) {
             
           }
       public static TabellaOrarioCopiaGiornoPopUp GetInstance(Session session) {
            return new TabellaOrarioCopiaGiornoPopUp(session);
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // No start date exists yet at construction, so this default of one day leaves
            // MostraGiorni empty until a date is chosen.
            NumeroGiorni = 1;
        }
       

        [RuleRequiredField("", "DialogOK")]
        public DateTime DataInizioGiorno {
            get {
                return _DataInizioGiorno;
            }
            set {
                SetPropertyValue("DataInizioGiorno", ref _DataInizioGiorno, value);
                // Reassigning the current count re-enters its setter so the preview follows the
                // new start date.
                NumeroGiorni = _NumeroGiorni;
            }
        }
        [RuleRequiredField("", "DialogOK")]
        public Reparto Reparto {
            get {
                return _Reparto;
            }
            set {
                SetPropertyValue<Reparto>("Reparto", ref _Reparto, value);
            }
        }
        /// <summary>
        /// The range is enforced only when DialogOK validation runs; the setter itself accepts any
        /// integer.
        /// </summary>
        [RuleRange("", "DialogOK", 1, 7)]
        public int NumeroGiorni {
            get {
                return _NumeroGiorni;
            }
            set {
                SetPropertyValue("NumeroGiorni", ref _NumeroGiorni, value);

                // The list is rebuilt when NumeroGiorni is set and a start date is present;
                // setting DataInizioGiorno also passes through here.
                if (DataInizioGiorno > DateTime.MinValue)
                {
                    // Cleared first because the loop below only appends.
                    MostraGiorni = "";
                    // The end date is start plus NumeroGiorni and the range is inclusive, so a
                    // count of 2 from day D lists D, D+1 and D+2: three dates.
                    foreach (DateTime dt in GetWorkingDaysBetweenDates(DataInizioGiorno, DataInizioGiorno.AddDays(NumeroGiorni)))
                    {
                       
                        // Each DateTime is appended in its default string form with no separator.
                        MostraGiorni = MostraGiorni + dt;
                    }
                }
            }
            
        }
        /// <summary>
        /// Size(-1) lets XPO treat the text as unlimited length.
        /// </summary>
        [Size(-1)]
        public string MostraGiorni {
            get
            {
                return _MostraGiorni;
            }
            set
            {
                SetPropertyValue("MostraGiorni", ref _MostraGiorni, value);
            }
            
        }
        [Browsable(false)]
        public DateTime DataGiornoHide
        {
            get
            {
                return _DataGiornoHide;
            }
            set { SetPropertyValue("DataGiornoHide", ref _DataGiornoHide, value); }

        }
        /// <summary>
        /// Yields every calendar day from from.Date through thru.Date inclusive, with no weekday
        /// filtering. Time of day is dropped, and nothing is yielded if thru is earlier than from.
        /// </summary>
        internal static IEnumerable<DateTime> GetWorkingDaysBetweenDates(DateTime from, DateTime thru)
        {
            for (DateTime day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
            {
                yield return day;
            }
        }

    }
}
