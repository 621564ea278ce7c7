/*
 * A persistent XPO object for a named shift type, tied to one Reparto and owning a set of
 * TurniLavoro records. DefaultProperty makes NomeTipoTurno the caption shown wherever this object
 * is referenced.
 */
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

using DevExpress.Persistent.BaseImpl;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("NomeTipoTurno")]
    [ImageName("tipoorario")]
    public class TipiTurnoLavoro : MyFilterAziendaBaseObject
    {
        public TipiTurnoLavoro(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        string _NomeTipoTurno;
        public string NomeTipoTurno 
        { 
            get 
            {
                return _NomeTipoTurno;
            }
            set 
            { 
                // nameof keeps the notified property name in step with the property if it is
                // renamed.
                SetPropertyValue<string>(nameof(NomeTipoTurno), ref _NomeTipoTurno, value); 
            }
        }

        Reparto _Reparto;
        public Reparto Reparto
        {
            get
            {
                return _Reparto;
            }
            set
            {
                SetPropertyValue<Reparto>("Reparto", ref _Reparto, value);
            }
        }

        /// <summary>
        /// The other side must declare the same association name. Aggregated makes the TurniLavoro
        /// records part of this object, so deleting it deletes them. Browsable(false) hides the
        /// list from views.
        /// </summary>
        [Association("TurniLavoroTipiTurni", typeof(TurniLavoro)), Browsable(false), Aggregated]
        public XPCollection<TurniLavoro> TurniLavoro { get { return GetCollection<TurniLavoro>(nameof(TurniLavoro)); } }



    }

}
