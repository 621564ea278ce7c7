/*
 * Holds a start and end date for a popup dialog. NonPersistent keeps it out of the database, so it
 * lives only as long as its session's in-memory object.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.ImageName("incassirep")]
    [DefaultClassOptions()]
[NonPersistent]
public class IncassoRepartiPopUpCancellaPerioodo : BaseObject {
		public IncassoRepartiPopUpCancellaPerioodo(Session session) : base(session) {
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
		}

		/// <summary>
		/// Each call builds a new, empty instance on the given session. Both dates start at
		/// DateTime.MinValue.
		/// </summary>
		public static IncassoRepartiPopUpCancellaPerioodo GetInstance(Session session) {
			return new IncassoRepartiPopUpCancellaPerioodo(session);
		}
		public DateTime DataInizio {
			get { return _DataInizio; }
			set { SetPropertyValue(nameof(DataInizio), ref _DataInizio, value); }
		}
		public DateTime DataFine {
			get { return _DataFine; }
			set { SetPropertyValue(nameof(DataFine), ref _DataFine, value); }
		}
		private DateTime _DataFine;
		private DateTime _DataInizio;
	}

}
