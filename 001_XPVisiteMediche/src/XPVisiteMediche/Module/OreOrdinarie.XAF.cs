/*
 * An XPO persistent record of one worker's hours for one date, built from its owned PresenzeGiorno
 * child rows. Most hour totals are PersistentAlias criteria that sum child hours filtered by
 * TipoPrestazione, and overtime is derived from them as non-worked plus worked minus standard
 * hours. Changing OreStandard outside load and save makes every child recompute its own hours.
 * CausaliAssenze is a cached string built on first read and cleared on each load; building it also
 * sets MovimentiAperti, so that flag stays false until the string has been read or
 * UpdateCausaliAssenze has run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module
{
    // Appearance rules colour inconsistent values salmon and Sundays yellow, since GetDayOfWeek
    // returns 0 for Sunday. The 'True' = 'True' criteria always holds, so the listed actions are
    // hidden in every view.
    [DefaultClassOptions]
    [ImageName("oreordinarie")]
    [Appearance("TimbraturaVicina", AppearanceItemType = "ViewItem", TargetItems = "CausaliAssenze", BackColor = "Salmon", Criteria = "PresenzeGiorno[TipoPrestazione == 'Lavoro' &&  DateDiffMinute(StartOn, EndOn)<6 && InputOreDiretto==0]")]

    [Appearance("OreRecuperoErrate2", AppearanceItemType = "ViewItem", TargetItems = "OreRecupero,OreStraordinario", BackColor = "Salmon", Criteria = "OreRecupero>0 and OreStraordinario<0")]
    [Appearance("OreOrdinarieVuote2", AppearanceItemType = "ViewItem", TargetItems = "OreStraordinario, CausaliAssenze", BackColor = "Salmon", Criteria = "OreStraordinario*(-1) = OreStandard && OreStandard>0")]

    [Appearance("OreRecuperoErrate", AppearanceItemType = "ViewItem", TargetItems = "OreRecupero,OreStraordinarioNormalizzate", BackColor = "Salmon", Criteria = "OreRecupero>0 and OreStraordinarioNormalizzate<0")]
    [Appearance("EDomenica", AppearanceItemType = "ViewItem", TargetItems = "DataPrestazione,OreStandard", BackColor = "Yellow", Criteria = "GetDayOfWeek(DataPrestazione)=0")]
    [Appearance("MovimentiAperti", AppearanceItemType = "ViewItem", TargetItems = "MovimentiAperti", BackColor = "Salmon", Criteria = "MovimentiAperti=true")]
    [Appearance("NOCancNoNew", AppearanceItemType = "Action", TargetItems = "SaveAndNew; New; Cancel; OpenObject,Delete,Link,Unlink", Visibility = ViewItemVisibility.Hide, Criteria = "'True' = 'True'")]

    [Appearance("OreInputNoLavoro", AppearanceItemType = "ViewItem", TargetItems = "OreNonLavorate", BackColor = "Salmon", Criteria = "OreNonLavorate>OreStandard")]
    [Appearance("OreOrdinarieVuote", AppearanceItemType = "ViewItem", TargetItems = "OreStraordinarioNormalizzate", BackColor = "Salmon", Criteria = "OreStraordinarioNormalizzate*(-1) = OreStandard && OreStandard>0")]
    [DefaultProperty("OreStandard")]
    public class OreOrdinarie : MyFilterAziendaBaseObject,IFilterRepartiLavoratore,IMyRefreshListViewEvent
    {
        public OreOrdinarie(Session session)
            : base(session)
        { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private bool _MovimentiAperti;

        private string _CausaliAssenze;

        private DateTime _DataPrestazione;

        private double _OreStandard;

        private Lavoratore _Lavoratore;

        [ModelDefault("AllowEdit", "false")]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue("Lavoratore", ref _Lavoratore, value); }
        }
        [ImmediatePostData]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomNumberEditor")]
        public double OreStandard
        {
            get { return _OreStandard; }
            set
            {
                SetPropertyValue("OreStandard", ref _OreStandard, value);
                // While XPO loads or saves, the setter only stores the value; after a user edit,
                // each child row is recalculated against the new standard hours.
                if (!IsLoading && !IsSaving)
                    UpdatePresenzeGiorno(true);
            }
        }
        [ModelDefault("AllowEdit", "false")]
        [Indexed(Unique = false)]
        public DateTime DataPrestazione
        {
            get { return _DataPrestazione; }
            set { SetPropertyValue("DataPrestazione", ref _DataPrestazione, value); }
        }
       
        // Evaluated through EvaluateAlias. Example: standard 8, worked 6.5, non-worked 1 gives
        // -0.5. With no hours recorded the result is -OreStandard, the case the OreOrdinarieVuote2
        // rule highlights.
        [PersistentAlias("" +
                         " OreNonLavorate + OreLavorateEffettive - OreStandard" )]
        [ModelDefault("DisplayFormat", "n2")]
        public double OreStraordinario
        {
            get { return Convert.ToDouble((EvaluateAlias("OreStraordinario"))); }

        }
        // Same formula as OreStraordinario but with normalized worked hours, used by the
        // OreOrdinarieVuote and OreRecuperoErrate rules.
        [ModelDefault("DisplayFormat", "n2")]
        [PersistentAlias("" +
                         " OreNonLavorate+OreLavorateNormalizzate - OreStandard")]
        public double OreStraordinarioNormalizzate
        {
            get { return Convert.ToDouble((EvaluateAlias("OreStraordinarioNormalizzate"))); }

        }

        // Sums OreLavorate only over children whose TipoPrestazione is 'Lavoro'.
        [PersistentAlias("PresenzeGiorno[TipoPrestazione=='Lavoro'].Sum(OreLavorate)")]
        [ModelDefault("DisplayFormat", "n2")]
        public double OreLavorateEffettive
        {
            get { return Convert.ToDouble((EvaluateAlias("OreLavorateEffettive"))); }
        }
        [ModelDefault("DisplayFormat", "n2")]
        public double OreLavorateNormalizzate
        {
            get
            {
                // This is not an alias, so the criteria runs in memory on each read; with no
                // children it returns 0 without evaluating.
                if (this.PresenzeGiorno.Count > 0)
                    return
                        Convert.ToDouble(Evaluate(
                            CriteriaOperator.Parse("PresenzeGiorno[TipoPrestazione=='Lavoro'].Sum(OreLavorateNormalizzate)")))
                        ;
                return 0;

            }
        }

        // Recovery hours combine both 'Recupero' and 'RecupDomen' rows.
        [PersistentAlias("PresenzeGiorno[TipoPrestazione=='Recupero' || TipoPrestazione=='RecupDomen'].Sum(OreInputNoLavoro)")]
        [ModelDefault("DisplayFormat", "n2")]
        public double OreRecupero
        {
            get { return Convert.ToDouble((EvaluateAlias("OreRecupero"))); }

        }
        [PersistentAlias("PresenzeGiorno[TipoPrestazione=='Malattia' || TipoPrestazione=='Infortunio'].Sum(OreInputNoLavoro)")]
        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreMalattiaInfortunio
        {
            get { return Convert.ToDecimal((EvaluateAlias("OreMalattiaInfortunio"))); }

        }
        // Every non-'Lavoro' row counts here, so recovery, sickness and leave hours summed
        // separately above are also included.
        [PersistentAlias("PresenzeGiorno[TipoPrestazione!='Lavoro'].Sum(OreInputNoLavoro)")]
        [ModelDefault("DisplayFormat", "n2")]
        public double OreNonLavorate
        {
            get { return Convert.ToDouble((EvaluateAlias("OreNonLavorate"))); }

        }

        [ModelDefault("DisplayFormat", "n2")]
        public decimal FerieMaturate
        {
            get
            {
                // Returns 0 during load or save so the getter issues no session query at those
                // times.
                if (IsLoading || IsSaving)
                    return 0;

                CostoOrarioLavoratore costo = null;
                // Picks the cost record with the latest DataInizioValidita not after the date.
                // Example: records valid from January and March, date in April, gives the March
                // record.
                DateTime pData = Convert.ToDateTime(Evaluate(CriteriaOperator.Parse("DataPrestazione")));
                if (pData > DateTime.MinValue && Lavoratore != null)
                    costo = new XPCollection<CostoOrarioLavoratore>(Session, CriteriaOperator.Parse("DataInizioValidita<=? and Lavoratore =?", pData, Lavoratore.Oid), new SortProperty("DataInizioValidita", DevExpress.Xpo.DB.SortingDirection.Descending)).FirstOrDefault();

                // Fallback order: the cost record's Ferie rate, then the department's, then 0.
                // Example: rate 0.1 with 8 standard hours gives 0.8.
                if (costo != null)
                    return costo.Ferie * (decimal)OreStandard;
                if (Lavoratore != null && this.Lavoratore.Reparto != null)
                    return Lavoratore.Reparto.Ferie * (decimal)OreStandard;
                return 0;
            }

        }
        // Iif yields 0 when there are no children at all.
        [PersistentAlias("Iif(PresenzeGiorno.count>0,PresenzeGiorno[TipoPrestazione=='Ferie' || TipoPrestazione=='Permesso'].Sum(OreInputNoLavoro),0)")]
        [ModelDefault("DisplayFormat", "n2")]
        public decimal OreFeriePermessiUsufruiti
        {
            get { return Convert.ToDecimal((EvaluateAlias("OreFeriePermessiUsufruiti"))); }

        }


        // Has no setter; only UpdateCausaliAssenze changes the backing field.
        [NonPersistent]
        public bool MovimentiAperti
        {
            get
            {
                return _MovimentiAperti;
            }
        }

        public string CausaliAssenze
        {
            get
            {
                // Null means not yet built; the string is built lazily on first read outside load
                // and save, and OnLoaded clears it.
                if (!IsLoading && !IsSaving && _CausaliAssenze == null)
                    UpdateCausaliAssenze(false);


                return _CausaliAssenze;
            }

        }
        public void UpdateCausaliAssenze(bool forceChangeEvents)
        {
            // Rebuilds from scratch and resets the flag, which becomes true if any child has an
            // open movement.
            string oldString = _CausaliAssenze;
            string newString = string.Empty;

            _MovimentiAperti = false;
            foreach (PresenzeGiorno pres in this.PresenzeGiorno)
            {
                string mData;
                if (pres.MovimentoAperto)
                    _MovimentiAperti = true;

                // Each child adds its TipoPrestazione, prefixed with 'AltraFiliale:' when worked
                // in another branch. Example: Lavoro then Ferie in another branch gives "Lavoro
                // AltraFiliale:Ferie". With no children the result is an empty string, not null,
                // so it is not rebuilt again until the next load.
                if (pres.LavoroInAltraFiliale)
                    mData = string.Format("AltraFiliale:{0}", pres.TipoPrestazione);
                else
                    mData = pres.TipoPrestazione.ToString();

                newString = newString + " " + mData;
            }
            _CausaliAssenze = newString.Trim();


            // Change notification is raised only on request, so the lazy build from the getter,
            // which passes false, stays silent.
            if (forceChangeEvents)
                this.OnChanged("CausaliAssenze", oldString, _CausaliAssenze);

        }
        // Aggregated makes the child rows owned by this record, saved and deleted with it.
        [Aggregated, Association("OreOrdinariePresenzeGiorno")]
        public XPCollection<PresenzeGiorno> PresenzeGiorno
        {
            get
            {
                return GetCollection<PresenzeGiorno>("PresenzeGiorno");
            }
        }
        // Hidden from the UI through Browsable(false).
        [Association("OreOrdinarieTabellaOrario"), Browsable(false)]
        public XPCollection<TabellaOrario> TabellaOrario
        {
            get
            {
                return GetCollection<TabellaOrario>("TabellaOrario");
            }
        }

        // For each child, worked hours are updated first, then its time table, then non-work input
        // hours. The forceChangeEvents argument is not read here.
        public void UpdatePresenzeGiorno(bool forceChangeEvents)
        {
            foreach (PresenzeGiorno pg in PresenzeGiorno)
            {
                pg.UpdateOreLavorate(true);
                pg.UpdateTabellaOrario();
                pg.UpdateOreInputNoLavoro(true);
            }
        }


        protected override void OnLoaded()
        {
            // Clearing the cache before the base OnLoaded makes CausaliAssenze and MovimentiAperti
            // rebuild from the loaded children on the next read.
            Reset();
            base.OnLoaded();
        }

        private void Reset()
        {
            _CausaliAssenze = null;
        }
    }
}
