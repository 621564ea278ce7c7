/*
 * Holds one department's row in a weekly budget: a collection date, the department, an amount and
 * a percentage, linked to a parent BudgetSettimana through an XPO association. Stored values are
 * assigned through SetPropertyValue so XPO tracks each change. The Ore* properties are computed
 * each time they are read, by running criteria expressions through Evaluate. A company filter is
 * added whenever MyGlobalValues.CodiceAzienda holds a non-empty Guid. Most of them return zero
 * while XPO is loading the object, and OreNecessarie divides a base value by the department's
 * ProduttivitaTeorica.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using XPVisiteMediche.Module.Settings;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("budget")]
    public class BudgetSettimanaReparto : MyFilterAziendaBaseObject {
		/// <summary>
		/// Back-reference to the parent weekly budget, read and written only through the
		/// BudgetSettimana association property.
		/// </summary>
		private BudgetSettimana _BudgetSettimana;

		private decimal _Percentuale;
		private decimal _Importo;
		private Reparto _Reparto;

		
		private DateTime _DataIncasso;

		public BudgetSettimanaReparto(Session session)
			: base(session) {
           
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
		/// <summary>
		/// Non-unique database index on DataIncasso, so several rows may share one collection date
		/// while date lookups can still use the index.
		/// </summary>
		[Indexed(Unique = false)]
		public DateTime DataIncasso {
			get {
				return _DataIncasso;
			}
			set {
				// SetPropertyValue assigns the field, raises change notification and lets the
				// session mark the object as modified for the next commit.
				SetPropertyValue("DataIncasso", ref _DataIncasso, value);
			}
		}


		public Reparto Reparto {
			get {
				return _Reparto;
			}
			set {
				SetPropertyValue<Reparto>("Reparto", ref _Reparto, value);
			}
		}
        
        public decimal Importo {
			get {
				return _Importo;
			}
			set {
				SetPropertyValue("Importo", ref _Importo, value);
			}
		}

		public decimal Percentuale
		{
			get {
				return _Percentuale;
			}
			set {
				SetPropertyValue("Percentuale", ref _Percentuale, value);
			}
		}

        /// <summary>
        /// With no Reparto the result is zero; otherwise a base value is divided by
        /// Reparto.ProduttivitaTeorica, and a zero productivity also yields zero instead of a
        /// division error.
        /// </summary>
        public decimal OreNecessarie
        {
            get
            {
                if (Reparto == null)
                    return decimal.Zero;
                // When the department computes productivity over all departments, the base is a
                // configuration value read through the WebConfigValue criteria function under the
                // key AppSettings/PercentualeMaternityBox, with the company code passed when one
                // is set; Importo plays no part in this branch.
                if (Reparto.CalcoloProduttivitaSuTotReparti)
                {
                    Decimal retVal;
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                        retVal = Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("[#WebConfigValue][AppSettings/PercentualeMaternityBox/@Value]", MyGlobalValues.CodiceAzienda.Value)));
                    else
                        retVal = Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("[#WebConfigValue][AppSettings/PercentualeMaternityBox/@Value]")));

                    if (Reparto.ProduttivitaTeorica != decimal.Zero)
                        return retVal / Reparto.ProduttivitaTeorica;
                    else
                        return decimal.Zero;
                }
                else
                {
                    // Otherwise the base is this row's Importo, for example Importo 1200 with
                    // ProduttivitaTeorica 40 gives 1200 / 40 = 30 hours.
                    if (Reparto.ProduttivitaTeorica != decimal.Zero)
                        return Importo / Reparto.ProduttivitaTeorica;
                    else
                        return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Aggregates over Risorsa rows with Stato 0 in this row's department, limited to the
        /// current company when its code is set; Reparto must be non-null whenever the object is
        /// not loading, since its Oid is read without a check.
        /// </summary>
        public decimal OreProgrammate
        {
            get {
                // During XPO loading the query is skipped and zero is returned, so materializing
                // the object runs no extra evaluation.
                if (!IsLoading)
                {
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Sum([Oid]) From Risorsa Where [Azienda.Oid]=? and [Stato]=0 and [Reparto.Oid]=?"
                            , MyGlobalValues.CodiceAzienda.Value, this.Reparto.Oid)));
                    }
                    else
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Sum([Oid]) From Risorsa Where [Stato]=0 and [Reparto.Oid]=?"
                            , this.Reparto.Oid)));
                    }
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Evaluates an expression over the Reparto that matches this row's department, and the
        /// company when one is set, then converts the result to decimal; it has the same loading
        /// rule and Reparto precondition as OreProgrammate.
        /// </summary>
        public decimal OreStandard
        {
            get
            {
                if (!IsLoading)
                {
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where [Azienda.Oid]=? and Oid=?"
                            , MyGlobalValues.CodiceAzienda.Value, this.Reparto.Oid)));
                    }
                    else
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where Oid=?"
                            , this.Reparto.Oid)));
                    }
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Uses the same expression and branches as OreStandard, so both properties return the same
        /// value.
        /// </summary>
        public decimal OreFerieMaturate
        {
            get
            {
                if (!IsLoading)
                {
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where [Azienda.Oid]=? and Oid=?"
                            , MyGlobalValues.CodiceAzienda.Value, this.Reparto.Oid)));
                    }
                    else
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where Oid=?"
                            , this.Reparto.Oid)));
                    }
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Its criteria are again identical to OreStandard and OreFerieMaturate.
        /// </summary>
        public decimal OreFeriePermessiProgrammate
        {
            get
            {
                if (!IsLoading)
                {
                    if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where [Azienda.Oid]=? and Oid=?"
                            , MyGlobalValues.CodiceAzienda.Value, this.Reparto.Oid)));
                    }
                    else
                    {
                        return Convert.ToDecimal(Evaluate(CriteriaOperator.Parse("Oid From Reparto Where Oid=?"
                            , this.Reparto.Oid)));
                    }
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        

    
		/// <summary>
		/// Single-object end of the BudgetSettimana association, which XPO pairs with the opposite
		/// end declared under the same association name.
		/// </summary>
		[Association("BudgetSettimana", typeof(BudgetSettimana))]
		public BudgetSettimana BudgetSettimana {
			get {
				return _BudgetSettimana;
			}
			set {
				SetPropertyValue<BudgetSettimana>("BudgetSettimana", ref _BudgetSettimana, value);
			}
		}
		
    }
}
