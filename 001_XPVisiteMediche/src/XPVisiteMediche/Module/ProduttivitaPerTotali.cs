using System;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// Plain in-memory holder, not an XPO object, so none of these totals is stored. One instance
    /// holds the figures for the department in _Reparto.
    /// </summary>
    public class ProduttivitaPerTotali
    {
		#region sviluppi
		/// <summary>
		/// 17/09/2018
		/// valore ritornato dalla funzione ore ferie usufruite che viene aggregata in CalcolaStatistiche
		/// </summary>
		public decimal _OreFerieUsufruite { get; set; }
		public decimal _OreStraordinario { get; set; }
		public decimal _OreLavorate { get; set; }

		/// <summary>
		/// 17/09/2018
		/// Incidenza comprende la somma dei costi delle altre risorse che non appaiono nei movimenti e che sono considerati
		/// quindi sotto forma di percentuale a seguito degli stipendi
		/// </summary>
		public decimal _IncidenzaCostoLavoro { get; set; }
		public decimal _MargineNettoCostoStipendi { get; set; }
		public decimal _CostoTotaleLavoroReparto { get; set; }
		public decimal _OreEccedenti { get; set; }
		public decimal _ProduttivitaOraria { get; set; }

		/// <summary>
		/// Date the figures refer to; the class itself does not check it against any range.
		/// </summary>
		public DateTime _DataCalcolo { get; set; }

		public decimal _OreRecupero { get; set; }

		public decimal _OreMalattiaInfortunio { get; set; }
		/// <summary>
		/// 19/09/2018
		/// Aggiunta ore maturate in questo periodo
		/// </summary>
		public decimal _OreFerieMaturate { get; set; }
		/// <summary>
		/// 19/09/2018
		/// In base alle informazioni sul contratto e sulle ore contratto dei dipendenti, sia ore giornaliere che settimanali
		/// </summary>
		public decimal _OreNecessarieMassime { get; set; }
		public decimal _IncassoIvato { get; set; }

		/// <summary>
		/// Department these totals belong to. It is not set by this class, so it is null until the
		/// caller assigns it.
		/// </summary>
		public Reparto _Reparto { get; set; }
		#endregion
	}
}
