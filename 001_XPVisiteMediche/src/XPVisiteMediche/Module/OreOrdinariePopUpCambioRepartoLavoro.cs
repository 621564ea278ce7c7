/*
 * Non-persistent XAF object behind a popup dialog that collects a Lavoratore, two Reparto values
 * (RepartoVecchio and RepartoNuovo) and a DataInizio–DataFine range. It only holds what the user
 * enters and reads none of it itself. Being non-persistent, it is not written to the database, so
 * whoever opens the dialog must read the values back once it is accepted.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using BasicExeMethod;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.StateMachine;
using FileSystemData;
using System.Web;
using Humanizer;
using BelbenoFramework.Module;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [ImageName("oreordinarie")]
    [NonPersistent]
    public class OreOrdinariePopUpCambioRepartoLavoro : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public OreOrdinariePopUpCambioRepartoLavoro(Session session)
            : base(session) {
        }
        /// <summary>
        /// Factory used in place of the constructor; it only wraps it, so the object belongs to the
        /// caller's Session.
        /// </summary>
        public static OreOrdinariePopUpCambioRepartoLavoro GetInstance(Session session)
        {
            return new OreOrdinariePopUpCambioRepartoLavoro(session);
        }
        /// <summary>
        /// Sets no defaults, so both dates start as default DateTime and every reference starts
        /// null.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Only Lavoratore is required, and only when validation runs for the DialogOK context; the
        /// dates and both Reparto values may stay empty.
        /// </summary>
        [RuleRequiredField("RuleRequiredFieldRepLavoratore2", "DialogOK")]
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value); }
        }
        public DateTime DataInizio
        {
            get { return _DataInizio; }
            set { SetPropertyValue<DateTime>("DataInizio", ref _DataInizio, value); }
        }
        public DateTime DataFine
        {
            get { return _DataFine; }
            set { SetPropertyValue<DateTime>("DataFine", ref _DataFine, value); }
        }
        public Reparto RepartoVecchio
        {
            get { return _RepartoVecchio; }
            set { SetPropertyValue<Reparto>("RepartoVecchio", ref _RepartoVecchio, value); }
        }
        public Reparto RepartoNuovo
        {
            get { return _RepartoNuovo; }
            set { SetPropertyValue<Reparto>("RepartoNuovo", ref _RepartoNuovo, value); }
        }

        Lavoratore _Lavoratore;
        Reparto _RepartoNuovo;
        Reparto _RepartoVecchio;
        DateTime _DataFine;
        DateTime _DataInizio;
    }
}
