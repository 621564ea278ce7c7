/*
 * Models a weekly budget whose per-day amounts come from its owned BudgetSettimanaReparto rows
 * rather than being typed in. Each weekday property sums Importo over the child rows whose
 * DataIncasso falls on that day. TotaleSettimana adds the seven days, and each Perc property
 * divides its day by that total. Nothing is cached: every read evaluates the criteria against the
 * collection again, so the values follow changes to the child rows. DataInizioSettimana is the
 * only stored value that is checked, and only in one validation context.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;


namespace XPVisiteMediche.Module
{
    [DevExpress.Persistent.Base.ImageName("budget")]
    [DefaultClassOptions]
    public class BudgetSettimana : MyFilterAziendaBaseObject
    {
        private decimal _Domenica;
        private decimal _Sabato;
        private decimal _Venerdi;
        private decimal _Giovedi;
        private decimal _Mercoledi;
        private decimal _Martedi;
        private decimal _Lunedi;
        private DateTime _DataInizioSettimana;


        public BudgetSettimana(Session session) : base(session)
        {

        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }



        /// <summary>
        /// The rule is registered with the context ImportDatipopupWindowShowAction1. XAF therefore
        /// checks that a start date is set only when validation runs for that context, not on a
        /// plain save.
        /// </summary>
        [DevExpress.Persistent.Validation.RuleRequiredField("InizioSettimana", "ImportDatipopupWindowShowAction1")]
        public DateTime DataInizioSettimana
        {
            get
            {
                return _DataInizioSettimana;
            }
            set
            {
                SetPropertyValue(nameof(DataInizioSettimana), ref _DataInizioSettimana, value);
            }
        }


        /// <summary>
        /// Reads all seven weekday getters, so each read evaluates seven aggregate expressions.
        /// With no child rows it returns 0, because every day turns its null sum into 0.
        /// </summary>
        public decimal TotaleSettimana
        {
            get
            {
                return Lunedi + Martedi + Mercoledi + Giovedi + Venerdi + Sabato + Domenica;
            }
        }



        public decimal Lunedi
        {
            get
            {
                // Each weekday value is recomputed on every read. It sums Importo over the linked
                // BudgetSettimanaReparto rows whose DataIncasso falls on Monday. The other
                // weekdays use the same expression with a different DayOfWeek. With no matching
                // rows the sum comes back as null, and Convert.ToDecimal turns that into 0.
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Monday)));
            }
            set
            {
                SetPropertyValue(nameof(Lunedi), ref _Lunedi, value);
            }
        }
        /// <summary>
        /// Gives Monday's share of the week as a percentage. For example, Monday 200 and a week
        /// total of 800 give 200 / 800 * 100 = 25. A zero total returns 0 instead of dividing by
        /// zero. When the total is non-zero, one read evaluates fifteen aggregates: seven for the
        /// check, one for Monday and seven for the divisor.
        /// </summary>
        public decimal LunediPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Lunedi / TotaleSettimana) * 100) : 0);
            }
        }





        /// <summary>
        /// In the filter, ^.Oid refers to this BudgetSettimana, so only its own child rows are
        /// summed, never rows that belong to other weeks.
        /// </summary>
        public decimal Martedi
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Tuesday)));
            }
            set
            {
                SetPropertyValue(nameof(Martedi), ref _Martedi, value);
            }
        }
        public decimal MartediPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Martedi / TotaleSettimana) * 100) : 0);
            }
        }




        public decimal Mercoledi
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Wednesday)));
            }
            set
            {
                SetPropertyValue(nameof(Mercoledi), ref _Mercoledi, value);
            }
        }
        public decimal MercolediPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Mercoledi / TotaleSettimana) * 100) : 0);
            }
        }




        public decimal Giovedi
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Thursday)));
            }
            set
            {
                SetPropertyValue(nameof(Giovedi), ref _Giovedi, value);
            }
        }

        public decimal GiovediPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Giovedi / TotaleSettimana) * 100) : 0);
            }
        }




        public decimal Venerdi
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Friday)));
            }
            set
            {
                SetPropertyValue(nameof(Venerdi), ref _Venerdi, value);
            }
        }
        public decimal VenerdiPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Venerdi / TotaleSettimana) * 100) : 0);
            }
        }



        public decimal Sabato
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Saturday)));
            }
            set
            {
                SetPropertyValue(nameof(Sabato), ref _Sabato, value);
            }
        }

        public decimal SabatoPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Sabato / TotaleSettimana) * 100) : 0);
            }
        }



        public decimal Domenica
        {
            get
            {
                return Convert.ToDecimal(((XPBaseObject)this).Evaluate(CriteriaOperator.Parse("[BudgetSettimanaReparto][BudgetSettimana=^.Oid And GetDayOfWeek(DataIncasso) = ?].Sum(Importo)", DayOfWeek.Sunday)));
            }
            set
            {
                SetPropertyValue(nameof(Domenica), ref _Domenica, value);
            }
        }

        /// <summary>
        /// When the total is non-zero, this and the other six percentages add up to 100, apart from
        /// decimal rounding.
        /// </summary>
        public decimal DomenicaPerc
        {
            get
            {
                return ((TotaleSettimana != 0) ? ((Domenica / TotaleSettimana) * 100) : 0);
            }
        }



        /// <summary>
        /// Aggregated makes the child rows part of this object, so XPO deletes them when this
        /// object is deleted. The association name must match the one on the BudgetSettimana
        /// reference of BudgetSettimanaReparto, which the weekday filters compare with ^.Oid.
        /// </summary>
        [DevExpress.Xpo.Aggregated]
        [Association("BudgetSettimana", typeof(BudgetSettimanaReparto))]
        public XPCollection<BudgetSettimanaReparto> BudgetSettimanaReparto
        {
            get
            {
                return GetCollection<BudgetSettimanaReparto>(nameof(BudgetSettimanaReparto));
            }
        }
    }
}
