/*
 * Stores one department's productivity figures for a calculation date as an XPO persistent object
 * shown in XAF views: takings including VAT, hours worked with their breakdown, and labour and
 * absence costs. Stored values are set from outside through SetPropertyValue. The read-only
 * properties have no setter and are computed on each read from those stored values and from the
 * linked Reparto's IVAPercentuale and Margine. Every computed value except IncassoNOIVA returns 0
 * while the object is loading or saving. The ones that depend on Reparto also return 0 when it is
 * unset.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;


namespace XPVisiteMediche.Module
{
    // Makes the class available in the application's navigation. The appearance rule below paints
    // the DataCalcolo editor yellow when the date is a Sunday, because GetDayOfWeek in DevExpress
    // criteria returns 0 for Sunday.
    [DefaultClassOptions]
    [ImageName("produttivita")]
#pragma warning disable CS0618 // Type or member is obsolete
    [Appearance("EDomenica1", AppearanceItemType = "ViewItem", TargetItems = "DataCalcolo", Criteria = "GetDayOfWeek(DataCalcolo)=0", BackColor = "Yellow")]
#pragma warning restore CS0618 // Type or member is obsolete
    public class ProduttivitaReparti : MyFilterAziendaBaseObject
    {
        /// <summary>
        /// XPO needs this session constructor both to create new instances and to materialise
        /// stored ones from the database.
        /// </summary>
        public ProduttivitaReparti(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Runs only when a new object is created, not when an existing one is loaded. Nothing
        /// beyond the base initialisation is done here, so this class's fields keep their defaults
        /// of 0, false and null.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private PeriodoProduttivita _PeriodoProduttivita;
        public PeriodoProduttivita PeriodoProduttivita
        {
            get
            {
                return _PeriodoProduttivita;
            }
            set
            {
                // SetPropertyValue assigns the field and raises a change notification only when
                // the value differs, which marks the object modified so the next commit saves it.
                SetPropertyValue<PeriodoProduttivita>(nameof(PeriodoProduttivita), ref _PeriodoProduttivita, value);
            }

        }
        private DateTime _DataCalcolo;
        /// <summary>
        /// Calculation date; the Sunday highlight declared on the class tests this value.
        /// </summary>
        public DateTime DataCalcolo
        {
            get
            {
                return _DataCalcolo;
            }
            set
            {
                SetPropertyValue(nameof(DataCalcolo), ref _DataCalcolo, value);
            }
        }

        private Reparto _Reparto;
        /// <summary>
        /// The department supplies IVAPercentuale and Margine to the derived figures. While it is
        /// null, IncassoNOIVA, IncidenzaCostoLavoro and both margins read as 0.
        /// </summary>
        public Reparto Reparto
        {
            get
            {
                return _Reparto;
            }
            set
            {
                SetPropertyValue<Reparto>(nameof(Reparto), ref _Reparto, value);
            }
        }

        /// <summary>
        /// Takings including VAT, the only input to IncassoNOIVA and therefore to the labour-cost
        /// percentage and both margins.
        /// </summary>
        [ModelDefault("DisplayFormat", "n2")]
        public decimal IncassoIvato
        {
            get
            {
                return _IncassoIvato;
            }
            set
            {
                SetPropertyValue(nameof(IncassoIvato), ref _IncassoIvato, value);
            }
        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal IncassoNOIVA
        {
            get
            {
                // Strips VAT using the department's percentage, e.g. 122 takings at 22 give 122 /
                // 1.22 = 100. Returns 0 while Reparto is not set.
                if (Reparto == null) return 0;
                return IncassoIvato / (1 + (Reparto.IVAPercentuale / 100));
            }
        }

        /// <summary>
        /// Backing field for IncassoIvato, declared after the computed IncassoNOIVA; the attribute
        /// that follows applies to OreLavorate.
        /// </summary>
        private decimal _IncassoIvato;
        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreLavorate
        {
            get
            {
                return _OreLavorate;
            }
            set
            {
                SetPropertyValue(nameof(OreLavorate), ref _OreLavorate, value);
            }
        }
        private decimal _OreLavorate;
        /// <summary>
        /// Stored as assigned; nothing in this class derives it from IncassoIvato or OreLavorate.
        /// </summary>
        [ModelDefault("DisplayFormat", "n2")]
        public decimal ProduttivitaOraria
        {
            get
            {
                return _ProduttivitaOraria;
            }
            set
            {
                SetPropertyValue(nameof(ProduttivitaOraria), ref _ProduttivitaOraria, value);
            }
        }

        private decimal _ProduttivitaOraria;

        /// <summary>
        /// Stored flag; no computation in this class reads it.
        /// </summary>
        [ModelDefault("DisplayFormat", "n2")]
        public bool ProduttivitaSuTotaleIncasso
        {
            get
            {
                return _ProduttivitaSuTotaleIncasso;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ProduttivitaSuTotaleIncasso), ref _ProduttivitaSuTotaleIncasso, value);
            }
        }
        private bool _ProduttivitaSuTotaleIncasso;

        /// <summary>
        /// Upper bound that OreEccedenti subtracts from OreLavorate.
        /// </summary>
        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreNecessarieMassime
        {
            get
            {
                return _OreNecessarieMassime;
            }
            set
            {
                SetPropertyValue(nameof(OreNecessarieMassime), ref _OreNecessarieMassime, value);
            }
        }
        private decimal _OreNecessarieMassime;
        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreEccedenti
        {
            get
            {
                // Hours beyond the needed maximum, negative when below it: 170 worked against 160
                // gives 10, while 150 gives -10. Reads 0 while IsLoading or IsSaving is true.
                if ((IsLoading) || (IsSaving)) return 0;
                else return (OreLavorate - OreNecessarieMassime);
            }
        }

        // OreStraordinario => Totale Ore di straordinario lavorate
        private decimal _OreStraordinario;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreStraordinario
        {
            get
            {
                return _OreStraordinario;
            }
            set
            {
                SetPropertyValue(nameof(OreStraordinario), ref _OreStraordinario, value);
            }
        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreStornoStraordinario
        {
            get
            {
                return _OreStornoStraordinario;
            }
            set
            {
                SetPropertyValue(nameof(OreStornoStraordinario), ref _OreStornoStraordinario, value);
            }
        }
        private decimal _OreStornoStraordinario;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreRecupero
        {
            get
            {
                return _OreRecupero;
            }
            set
            {
                SetPropertyValue(nameof(OreRecupero), ref _OreRecupero, value);
            }
        }
        private decimal _OreRecupero;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreFerieUsufruite
        {
            get
            {
                return _OreFerieUsufruite;
            }
            set
            {
                SetPropertyValue(nameof(OreFerieUsufruite), ref _OreFerieUsufruite, value);
            }
        }
        private decimal _OreFerieUsufruite;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreFerieMaturate
        {
            get
            {
                return _OreFerieMaturate;
            }
            set
            {
                SetPropertyValue(nameof(OreFerieMaturate), ref _OreFerieMaturate, value);
            }
        }
        private decimal _OreFerieMaturate;

        [ModelDefault("DisplayFormat", "n2")]

        public decimal OreMalattiaInfortunio
        {
            get
            {
                return _OreMalattiaInfortunio;
            }
            set
            {
                SetPropertyValue(nameof(OreMalattiaInfortunio), ref _OreMalattiaInfortunio, value);
            }
        }
        private decimal _OreMalattiaInfortunio;

        // Costi correlati alle ore
        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoTotaleLavoroReparto
        {
            get
            {
                return _CostoTotaleLavoroReparto;
            }
            set
            {
                SetPropertyValue(nameof(CostoTotaleLavoroReparto), ref _CostoTotaleLavoroReparto, value);
            }
        }
        private decimal _CostoTotaleLavoroReparto;

        /// <summary>
        /// CostoFerieMaturate, CostoStraordinari and CostoRecupero are stored only; none of the
        /// computed properties in this class reads them.
        /// </summary>
        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoFerieMaturate
        {
            get
            {
                return _CostoFerieMaturate;
            }
            set
            {
                SetPropertyValue(nameof(CostoFerieMaturate), ref _CostoFerieMaturate, value);
            }
        }
        private decimal _CostoFerieMaturate;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoStraordinari
        {
            get
            {
                return _CostoStraordinari;
            }
            set
            {
                SetPropertyValue(nameof(CostoStraordinari), ref _CostoStraordinari, value);
            }
        }
        private decimal _CostoStraordinari;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoRecupero
        {
            get
            {
                return _CostoRecupero;
            }
            set
            {
                SetPropertyValue(nameof(CostoRecupero), ref _CostoRecupero, value);
            }
        }
        private decimal _CostoRecupero;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoMalattia
        {
            get
            {
                return _CostoMalattia;
            }
            set
            {
                SetPropertyValue(nameof(CostoMalattia), ref _CostoMalattia, value);
            }
        }
        private decimal _CostoMalattia;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoInfortunio
        {
            get
            {
                return _CostoInfortunio;
            }
            set
            {
                SetPropertyValue(nameof(CostoInfortunio), ref _CostoInfortunio, value);
            }
        }
        private decimal _CostoInfortunio;

        [ModelDefault("DisplayFormat", "n2")]
        public decimal CostoMaternitaObbligatoria
        {
            get
            {
                return _CostoMaternitaObbligatoria;
            }
            set
            {
                SetPropertyValue(nameof(CostoMaternitaObbligatoria), ref _CostoMaternitaObbligatoria, value);
            }
        }
        private decimal _CostoMaternitaObbligatoria;


        [ModelDefault("DisplayFormat", "n2")]
        public decimal TotaleCostoImproduttivo
        {
            get
            {
                // Sums sickness, injury and compulsory maternity costs, e.g. 200 + 50 + 100 = 350.
                // MargineNettoFinale subtracts this total, while the other cost fields are left
                // out of it.
                if ((IsLoading)||(IsSaving)) return 0;
                else return (CostoMalattia+CostoInfortunio+CostoMaternitaObbligatoria);
            }
        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal IncidenzaCostoLavoro
        {
            get
            {
                // IncassoIvato == 0 is tested because IncassoNOIVA would then be 0 and the decimal
                // division would throw. The result is labour cost as a percentage of net takings:
                // a cost of 25 against 100 gives 25.
                if ((IsLoading) || (IsSaving) || (IncassoIvato==0) || (Reparto == null)) return 0;
                else return (CostoTotaleLavoroReparto/IncassoNOIVA)*100;
            }
        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal MargineNettoCostoStipendi
        {
            get
            {
                // The bracketed term equals IncassoNOIVA minus IncassoNOIVA * Margine / 100, so
                // the expression reduces to IncassoNOIVA * Margine / 100 -
                // CostoTotaleLavoroReparto. For example, net takings of 100 at Margine 30 with a
                // labour cost of 20 give 30 - 20 = 10.
                if ((IsLoading) || (IsSaving) || (Reparto == null)) return 0;
                else return ( IncassoNOIVA-((((IncassoNOIVA * Reparto.Margine) / 100)- IncassoNOIVA) * -1)-CostoTotaleLavoroReparto);
            }
        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal MargineNettoFinale
        {
            get
            {
                // Same reduced margin as MargineNettoCostoStipendi, less TotaleCostoImproduttivo:
                // with the figures above and 4 of absence costs, 10 - 4 = 6.
                if ((IsLoading) || (IsSaving) || (Reparto == null)) return 0;
                else return (IncassoNOIVA - ((((IncassoNOIVA * Reparto.Margine) / 100) - IncassoNOIVA) * -1) - CostoTotaleLavoroReparto - TotaleCostoImproduttivo);
            }
        }
    }
}
