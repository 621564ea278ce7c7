/*
 * Persists a machine or piece of equipment with identification data, location, department and two
 * owned child collections: periodic checks and critical-point details. When a new object is built,
 * AfterConstruction fills Riferimento from XpoServerId.GetNextUniqueValue, using the object layer
 * of the parent session when the object is created inside a nested unit of work. The
 * critical-point details feed two alias properties: one counts them and one flags whether any has
 * an expired check. The class-level appearance rules color list rows from that flag. Cloning is
 * enabled, but properties marked NonCloneable are left out of the copy.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using FileSystemData.BusinessObjects; 

namespace XPVisiteMediche.Module {
    /// <summary>
    /// The two criteria are exact opposites, so each list row gets one color: yellow while no
    /// critical-point check is expired, and LightSalmon once at least one is.
    /// </summary>
    [ImageName("macchina")]
    [DefaultClassOptions]
    [DefaultProperty("NomeAttrezzatura")]
    [ModelDefault("IsCloneable", "true")]
    [Appearance("AttrezzatureAzienda", AppearanceItemType = "ViewItem",
       TargetItems = "*", Criteria = "!VerificaPuntiCriticiScaduta",
       Context = "ListView", BackColor = "yellow", Priority = 1)]
    [Appearance("AttrezzatureAzienda1", AppearanceItemType = "ViewItem",
       TargetItems = "*", Criteria = "VerificaPuntiCriticiScaduta",
       Context = "ListView", BackColor = "LightSalmon", Priority = 1)]
    public class MacchineAttrezzature : DocumentiIntermedio { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc.
        public MacchineAttrezzature(Session session)
            : base(session) {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // Inside a nested unit of work, the number is requested from the layer returned by
            // CALHelperClass.CALRitornaParentSession rather than from the nested session's own
            // layer.
            if (Session is NestedUnitOfWork)
            {
                // massimo+1
                _Riferimento = XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(this.Session).ObjectLayer, "NonIncrementing");
            }
            else
            {
                // massimo+1
                _Riferimento = XpoServerId.GetNextUniqueValue(this.Session.ObjectLayer, "NonIncrementing");
            }
        }


        private int _Riferimento;
        /// <summary>
        /// Marked NonCloneable so a copy does not take over the source's number and keeps the one
        /// drawn in its own AfterConstruction.
        /// </summary>
        [NonCloneable]
        public int Riferimento
        {
            get { return _Riferimento; }
            set { SetPropertyValue<int>(nameof(Riferimento), ref _Riferimento, value); }
        }

        private String _NomeAttrezzatura;
        public String NomeAttrezzatura
        {
            get
            {
                return _NomeAttrezzatura;
            }
            set
            {
                SetPropertyValue<string>(nameof(NomeAttrezzatura), ref _NomeAttrezzatura, value);
            }
        }
        private String _Matricola;
        /// <summary>
        /// Because it is NonCloneable, a clone starts with an empty serial number; the same holds
        /// for the flags and notes marked NonCloneable below.
        /// </summary>
        [NonCloneable]
        [Size(30)]
        public String Matricola
        {
            get
            {
                return _Matricola;
            }
            set
            {
                SetPropertyValue<string>(nameof(Matricola), ref _Matricola, value);
            }
        }
        private Boolean _MarcaturaCee;
        [NonCloneable]
        public Boolean MarcaturaCee
        {
            get
            {
                return _MarcaturaCee;
            }
            set
            {
                SetPropertyValue<bool>(nameof(MarcaturaCee), ref _MarcaturaCee, value);
            }
        }
        private Boolean _PresenteManuale;
        [NonCloneable]
        public Boolean PresenteManuale
        {
            get
            {
                return _PresenteManuale;
            }
            set
            {
                SetPropertyValue<bool>(nameof(PresenteManuale), ref _PresenteManuale, value);
            }
        }
        private Boolean _PresenteConformita;
        [NonCloneable]
        public Boolean PresenteConformita
        {
            get
            {
                return _PresenteConformita;
            }
            set
            {
                SetPropertyValue<bool>(nameof(PresenteConformita), ref _PresenteConformita, value);
            }
        }

        private LuogoFisico _LuogoFisico;
        public LuogoFisico LuogoFisico
        {
            get
            {
                return _LuogoFisico;
            }
            set
            {
                SetPropertyValue<LuogoFisico>(nameof(LuogoFisico), ref _LuogoFisico, value);
            }
        }

        private Boolean _ObbligoManutenzione;
        public Boolean ObbligoManutenzione
        {
            get
            {
                return _ObbligoManutenzione;
            }
            set
            {
                SetPropertyValue<bool>(nameof(ObbligoManutenzione), ref _ObbligoManutenzione, value);
            }
        }
        private string _Note;
        [Size(SizeAttribute.Unlimited)]
        [NonCloneable]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue<string>(nameof(Note), ref _Note, value);
            }
        }
        private Reparto _Reparto;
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
        /// Aggregated makes each periodic check part of this machine, so the checks are deleted
        /// along with it; the association name must match the one on the
        /// ControlliPeriodiciAttrezzature side.
        /// </summary>
        [NonCloneable]
        [Association("ControlliAttrezzature")]
        [Aggregated]
        public XPCollection<ControlliPeriodiciAttrezzature> ControlliPeriodici
        {
            get { return GetCollection<ControlliPeriodiciAttrezzature>(nameof(ControlliPeriodici)); }
        }
     

/// <summary>
/// The alias counts details whose VerificaScaduta is true; with three details of which one is
/// expired, the count is 1, so the result is true. The getter returns false without evaluating the
/// alias while the object is loading or if the collection is null.
/// </summary>
[PersistentAlias("Iif(PuntoCriticoDettaglio[VerificaScaduta==true].count()>0,true,false)")]
    public bool VerificaPuntiCriticiScaduta
    {
        get {
         if (PuntoCriticoDettaglio!=null && !IsLoading)
         return Convert.ToBoolean(EvaluateAlias(nameof(VerificaPuntiCriticiScaduta)));
         else return false;
}
    }
    /// <summary>
    /// Counts every detail regardless of expiry; it returns 0 while the object is loading, so a
    /// value read during load is not the real count.
    /// </summary>
    [PersistentAlias("PuntoCriticoDettaglio[].count()")]
    public int NumeroPuntiCritici
    {
        get { if (PuntoCriticoDettaglio!=null && !IsLoading)
return Convert.ToInt32(EvaluateAlias(nameof(NumeroPuntiCritici)));
else return 0; }
    }

        /// <summary>
        /// Owned like ControlliPeriodici, through the Macchine association; both alias properties
        /// above are evaluated over this collection.
        /// </summary>
        [NonCloneable]
        [DevExpress.Xpo.Aggregated]
        [DevExpress.Xpo.Association("Macchine")]
        public XPCollection<PuntiCriticiDettaglioAzienda> PuntoCriticoDettaglio
        {
            get { return GetCollection<PuntiCriticiDettaglioAzienda>("PuntoCriticoDettaglio"); }
        }


    }
}
