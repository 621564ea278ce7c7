/*
 * A non-persistent XPO object that carries two dialog selections, a TipiTurnoLavoro and a
 * NumeroSettimana, with change notification. Other code acts on them.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [NonPersistent]
    [DefaultClassOptions]
    [ImageName("date_time")]
    public class TabellaOrarioPopUp : BaseObject
    {
        public TabellaOrarioPopUp(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        TipiTurnoLavoro _TipoTurnoLavoro;
        public TipiTurnoLavoro TipoTurnoLavoro
        {
            get
            {
                return _TipoTurnoLavoro;
            }
            // The referenced TipiTurnoLavoro is persistent, but holding it here saves nothing
            // because this class is never stored.
            set
            {
                SetPropertyValue<TipiTurnoLavoro>("TipoTurnoLavoro", ref _TipoTurnoLavoro, value);
            }
        }

        NumeroSettimana _NumeroSettimana;
        public NumeroSettimana NumeroSettimana
        {
            get
            {
                return _NumeroSettimana;
            }
            set
            {
                SetPropertyValue<NumeroSettimana>("NumeroSettimana", ref _NumeroSettimana, value);
            }
        }
    }

}
