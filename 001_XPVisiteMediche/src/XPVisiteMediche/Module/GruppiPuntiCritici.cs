/*
 * Defines a named group of critical points. A group has a description and two separate one-to-many
 * collections, one of generic PuntiCritici and one of company-specific
 * PuntiCriticiDettaglioAzienda.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Derives from BaseObject rather than MyFilterAziendaBaseObject, unlike the other classes
    /// here.
    /// </summary>
    [DefaultClassOptions]
    [ImageName("gruppi")]
    public class GruppiPuntiCritici : BaseObject, INotAllowDeleteOnNonAggregateCollections
    {
        private string _Descrizione;


        public GruppiPuntiCritici(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public string Descrizione
        {
            get { return _Descrizione; }
            set { SetPropertyValue<string>("Descrizione", ref _Descrizione, value); }
        }
        /// <summary>
        /// The association name must match the one declared on PuntiCritici.
        /// </summary>
        [Association("PuntiCritici_Gruppi")]
        public XPCollection<PuntiCritici> PuntiCritici
        {
            get
            {
                return GetCollection<PuntiCritici>("PuntiCritici");
            }
        }
        /// <summary>
        /// Uses a different association from the one above, so the same group can hold both kinds
        /// of point independently.
        /// </summary>
        [Association("PuntiCriticiDettaglioAzienda_Gruppi")]
        public XPCollection<PuntiCriticiDettaglioAzienda> PuntiCriticiDettaglioAzienda
        {
            get
            {
                return GetCollection<PuntiCriticiDettaglioAzienda>("PuntiCriticiDettaglioAzienda");
            }
        }

    }
}
