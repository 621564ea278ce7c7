/*
 * Stores one takings record in the database through XPO. Each record holds a date, an amount, a
 * customer count and a piece count. It also holds a department code and a reference to a
 * RaccordoReparti object. Every setter goes through SetPropertyValue, which raises change
 * notifications and marks the object as modified.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions()]
    [DevExpress.Persistent.Base.ImageName("incassirep")]
public class IncassiReparti : MyFilterAziendaBaseObject {
		public IncassiReparti(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		public DateTime DataIncasso {
			get { return _DataIncasso; }
			set { SetPropertyValue(nameof(DataIncasso), ref _DataIncasso, value); }
		}
		[ModelDefault("DisplayFormat", "n2")]
		public decimal Incasso {
			get { return _Incasso; }
			set { SetPropertyValue(nameof(Incasso), ref _Incasso, value); }
		}
		/// <summary>
		/// The counts are decimal rather than integer. The "n" format shows them with the culture's
		/// default number of decimals.
		/// </summary>
		[ModelDefault("DisplayFormat", "n")]
		public decimal NumeroClienti {
			get { return _NumeroClienti; }
			set { SetPropertyValue(nameof(NumeroClienti), ref _NumeroClienti, value); }
		}
		[ModelDefault("DisplayFormat", "n")]
		public decimal NumeroPezzi {
			get { return _NumeroPezzi; }
			set { SetPropertyValue(nameof(NumeroPezzi), ref _NumeroPezzi, value); }
		}
		/// <summary>
		/// Size(10) limits the stored department code column to 10 characters.
		/// </summary>
		[Size(10)]
		public string CodiceReparto {
			get { return _CodiceReparto; }
			set { SetPropertyValue(nameof(CodiceReparto), ref _CodiceReparto, value); }
		}
		/// <summary>
		/// RepartoEsterno is a plain reference with no Association attribute, so XPO keeps no
		/// paired collection on the other side.
		/// </summary>
		public RaccordoReparti RepartoEsterno {
			get { return _RepartoEsterno; }
			set { SetPropertyValue(nameof(RepartoEsterno), ref _RepartoEsterno, value); }
		}
		private RaccordoReparti _RepartoEsterno;
		private decimal _NumeroPezzi;
		private decimal _NumeroClienti;
		private string _CodiceReparto;
		private decimal _Incasso;
		private DateTime _DataIncasso;
	}

}
