/*
 * Stores an hourly cost record for a worker, kept in the database through XPO. It holds the date
 * from which the record applies, the regular hourly cost, the overtime cost and a holiday value.
 * Each setter goes through SetPropertyValue, so every change raises a change notification and
 * marks the object as modified.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;

namespace XPVisiteMediche.Module {
    [DevExpress.Persistent.Base.ImageName("costo")]
[DefaultClassOptions()]
public class CostoOrarioLavoratore : MyFilterAziendaBaseObject {
		public CostoOrarioLavoratore(Session session) : base(session) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
		}

		/// <summary>
		/// Links the record to one Lavoratore through the XPO association named
		/// "CostoOrario-Lavoratori".
		/// </summary>
		[Association("CostoOrario-Lavoratori", typeof(Lavoratore))]
		public Lavoratore Lavoratore {
			get { return _Lavoratore; }
			set { SetPropertyValue<Lavoratore>(nameof(Lavoratore), ref _Lavoratore, value); }
		}
		public DateTime DataInizioValidita {
			get { return _DataInizioValidita; }
			set { SetPropertyValue(nameof(DataInizioValidita), ref _DataInizioValidita, value); }
		}
		private Lavoratore _Lavoratore;
		private DateTime _DataInizioValidita;
		private decimal _Ferie;
		private decimal _CostoStraordinario;
		private decimal _CostoOrario;
		[ModelDefault("EditMask", "n2")]
		[ModelDefault("DisplayFormat", "n2")]
		public decimal CostoOrario {
			get { return _CostoOrario; }
			set { SetPropertyValue(nameof(CostoOrario), ref _CostoOrario, value); }
		}
		[ModelDefault("DisplayFormat", "n2")]
		[ModelDefault("EditMask", "n2")]
		public decimal CostoStraordinario {
			get { return _CostoStraordinario; }
			set { SetPropertyValue(nameof(CostoStraordinario), ref _CostoStraordinario, value); }
		}
		/// <summary>
		/// Ferie is shown and edited with seven decimals, while the two cost fields use two.
		/// </summary>
		[ModelDefault("DisplayFormat", "n7")]
		[ModelDefault("EditMask", "n7")]
		public decimal Ferie {
			get { return _Ferie; }
			set { SetPropertyValue(nameof(Ferie), ref _Ferie, value); }
		}
	}

}
