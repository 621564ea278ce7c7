/*
 * Persistent XPO record tying a critical point to a company, and optionally to a template,
 * machine, department and location, with linked workers, groups and check records. From the check
 * records that belong to the same company it derives the last positive check date, the expiry date
 * and an overdue flag. Two list-view appearance rules colour rows by these derived values. On
 * creation it takes a progressive reference number from a server-side sequence named after the
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo.DB;
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("aggiungipunti")]
    [DefaultProperty("MyDefaultProperty")]
    //Visualizza in rosso le verifiche il cui stato è non aggiornata
    [Appearance("PuntiCriticiDettaglioAzienda", TargetItems = "VerificaScaduta", AppearanceItemType = "ViewItem", Context = "ListView", Criteria = "VerificaScaduta", BackColor = "LightSalmon", Priority = 1)]
    [Appearance("PuntiCriticiDettaglio2", TargetItems = "DataScadenzaVerifica", AppearanceItemType = "ViewItem", Context = "ListView", Criteria = "DateDiffDay(DataScadenzaVerifica,Today())>15", BackColor = "Red", Priority = 2)]
    [DevExpress.ExpressApp.Model.ModelDefault("IsCloneable", "true")]
    public class PuntiCriticiDettaglioAzienda : MyFilterAziendaBaseObject, INotAllowDeleteOnNonAggregateCollections
    {
        [DevExpress.ExpressApp.DC.XafDisplayName("Punto Critico Dett.")]
        [ToolTip("PuntoCritico")]
        public string MyDefaultProperty
        {
            // The text comes from the first source that applies, always with the last OK date
            // appended. The template's trimmed Descrizione is used when a template is linked.
            // Otherwise the record's own trimmed description is used, but only when a machine is
            // also set. In every other case the bare description is returned, which may be null.
            get
            {
                if (_PuntiCritici != null)
                    return String.Format("{0}(UltimoOK:{1})", _PuntiCritici.Descrizione.Trim(), DataUltimoOK);

                if (this.MacchineAttrezzature != null && _DescrizionePuntoCritico != null)
                    return String.Format("{0}(UltimoOK:{1})", _DescrizionePuntoCritico.Trim(), DataUltimoOK);
                else
                    return _DescrizionePuntoCritico;

            }
        }

        private int _Riferimento;
        /// <summary>
        /// Excluded from cloning, so a copy keeps the fresh number that AfterConstruction gives it
        /// instead of duplicating the source's.
        /// </summary>
        [NonCloneable]
        public int Riferimento
        {
            get { return _Riferimento; }
            set { SetPropertyValue("Riferimento", ref _Riferimento, value); }
        }

        private string _DescrizionePuntoCritico;
        public string DescrizionePuntoCritico
        {
            get { return _DescrizionePuntoCritico; }
            set
            {
                SetPropertyValue<string>("DescrizionePuntoCritico", ref _DescrizionePuntoCritico, value);
            }
        }

        private string _DescrizioneRischioCriticita;
        [Size(500)]
        public string DescrizioneRischioCriticita
        {
            get { return _DescrizioneRischioCriticita; }
            set { SetPropertyValue<string>("DescrizioneRischioCriticita", ref _DescrizioneRischioCriticita, value); }
        }

        private int _CadenzaControllo;
        /// <summary>
        /// Interval in days used by VerificaScaduta; 0 makes it fall back to the template's
        /// CadenzaControlloGiorni when a template is linked, while DataScadenzaVerifica adds this
        /// value as is.
        /// </summary>
        public int CadenzaControllo
        {
            get { return _CadenzaControllo; }
            set { SetPropertyValue("CadenzaControllo", ref _CadenzaControllo, value); }
        }

        private PuntiCritici _PuntiCritici;
        [Association]
        public PuntiCritici PuntiCritici
        {
            get { return _PuntiCritici; }
            set { SetPropertyValue<PuntiCritici>("PuntiCritici", ref _PuntiCritici, value); }
        }

        private MacchineAttrezzature _MacchineAttrezzature;
        [Association("Macchine")]
        public MacchineAttrezzature MacchineAttrezzature
        {
            get { return _MacchineAttrezzature; }
            set { SetPropertyValue<MacchineAttrezzature>("MacchineAttrezzature", ref _MacchineAttrezzature, value); }
        }

        private Reparto _Reparto;
        public Reparto Reparto
        {
            get { return _Reparto; }
            set { SetPropertyValue<Reparto>("Reparto", ref _Reparto, value); }
        }

        private LuogoFisico _LuogoFisico;
        public LuogoFisico LuogoFisico
        {
            get { return _LuogoFisico; }
            set { SetPropertyValue<LuogoFisico>("LuogoFisico", ref _LuogoFisico, value); }
        }

        /// <summary>
        /// The company set here selects which check records count towards DataUltimoOK and
        /// DataScadenzaVerifica.
        /// </summary>
        private Aziende _Aziende;
        [Association()]
        public Aziende Aziende
        {
            get { return _Aziende; }
            set { SetPropertyValue<Aziende>("Aziende", ref _Aziende, value); }
        }

        [Association("SoggettiIncaricati")]
        public XPCollection<Lavoratore> SoggettiIncaricati
        {
            get { return GetCollection<Lavoratore>("SoggettiIncaricati"); }
        }

        [Association("PuntiCriticiDettaglioAzienda_Gruppi")]
        public XPCollection<GruppiPuntiCritici> GruppiPuntiCritici
        {
            get { return GetCollection<GruppiPuntiCritici>("GruppiPuntiCritici"); }
        }

        [Association]
        [NonCloneable]
        public IList<ListaControlliPCritici> ListaControlliPCritici
        {
            get { return GetList<ListaControlliPCritici>("ListaControlliPCritici"); }
        }

        [NonCloneable]
        [ManyToManyAlias("ListaControlliPCritici", "AuditModelloOrganizzativo")]
        public IList<AuditModelloOrganizzativo> AuditModelloOrganizzativo
        {
            get { return GetList<AuditModelloOrganizzativo>("AuditModelloOrganizzativo"); }
        }

        /// <summary>
        /// Takes the latest DataEsitoPositivo among check records whose CodiceAzienda is this
        /// record's company; ^ refers back to this object.
        /// </summary>
        [PersistentAlias("ListaControlliPCritici[CodiceAzienda.Oid=^.Aziende.Oid].Max(DataEsitoPositivo)")]
        public DateTime DataUltimoOK
        {
            get
            {
                // Returns DateTime.MinValue while loading or without a company; an empty match
                // also ends as MinValue, because Convert.ToDateTime turns a null result into
                // MinValue.
                if (this.ListaControlliPCritici != null && !IsLoading && this.Aziende != null)
                    return Convert.ToDateTime(EvaluateAlias("DataUltimoOK"));
                else
                    return DateTime.MinValue;

            }
        }

        /// <summary>
        /// True when there is no last OK date, so items never checked get the salmon background
        /// from the first appearance rule.
        /// </summary>
        public Boolean VerificaScaduta
        {
            get
            {
                DateTime DataScadenza;

                // Se DataUltimoOK è Vuota vuol dire che non è stata fatta ancora nessuna verifica di controllo e questo garantisce quindi di poter inserire una nuova verifica

                if (DataUltimoOK > System.DateTime.MinValue)
                {
                    // Own cadence 0 with a template: expiry is the last OK plus the template's
                    // days. Otherwise own cadence is added, so 0 without a template expires on the
                    // last OK day itself. Example: last OK 1 March, cadence 30 gives 31 March,
                    // overdue from 1 April because the comparison is strict.
                    if (CadenzaControllo == 0 && PuntiCritici != null)
                    {
                        DataScadenza = DataUltimoOK;

                        DataScadenza = DataScadenza.AddDays(PuntiCritici.CadenzaControlloGiorni);

                        if (DataScadenza < DateTime.Today) return true;
                        else
                            return false;
                    }
                    else
                    {
                        DataScadenza = DataUltimoOK;

                        DataScadenza = DataScadenza.AddDays(CadenzaControllo);

                        if (DataScadenza < DateTime.Today) return true;
                        else
                            return false;
                    }
                }
                else return true;

            }
        }

        [Size(SizeAttribute.Unlimited)]
        public String Gruppi
        {
            get
            {
                string Temp = "";

                // Sorting by Descrizione before enumerating fixes the order of the joined text;
                // during loading the collection is enumerated unsorted.
                if (this.GruppiPuntiCritici != null && !IsLoading)
                    this.GruppiPuntiCritici.Sorting = new SortingCollection(new SortProperty("Descrizione", DevExpress.Xpo.DB.SortingDirection.Ascending));

                // Joins descriptions with ", ", e.g. groups "B" and "A" give "A, B"; no groups
                // give an empty string.
                foreach (GruppiPuntiCritici un in this.GruppiPuntiCritici)
                {
                    if (string.IsNullOrEmpty(Temp))
                        Temp = String.Format("{0}", un.Descrizione);
                    else
                        Temp = String.Format("{0}, {1}", Temp, un.Descrizione);

                }

                return Temp;

            }
        }



        /// <summary>
        /// Last positive check date for this company plus CadenzaControllo days; with cadence 0 it
        /// equals DataUltimoOK.
        /// </summary>
        [PersistentAlias("AddDays(ListaControlliPCritici[CodiceAzienda.Oid=^.Aziende.Oid].Max(DataEsitoPositivo),CadenzaControllo)")]
        public DateTime DataScadenzaVerifica
        {
            get
            {
                // Same guard as DataUltimoOK, so the red appearance rule sees MinValue while
                // loading or when no company is set.
                if (this.ListaControlliPCritici != null && !IsLoading && this.Aziende != null)
                    return Convert.ToDateTime(EvaluateAlias("DataScadenzaVerifica"));
                else
                    return DateTime.MinValue;
            }
        }

        public PuntiCriticiDettaglioAzienda(Session session)
            : base(session)
        {
        }


        /// <summary>
        /// Runs for newly created objects, not for loaded ones, and writes _Riferimento directly
        /// without change notification. Inside a NestedUnitOfWork the sequence is read through the
        /// object layer of the session returned by CALHelperClass.CALRitornaParentSession.
        /// Otherwise the current session's object layer is used.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // Inserisce il riferimento progressivo

            if (Session is NestedUnitOfWork)
                _Riferimento = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(Session).ObjectLayer, "PuntiCriticiDettaglioAzienda");
            else
                _Riferimento = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue(Session.ObjectLayer, "PuntiCriticiDettaglioAzienda");
        }
    }
}
