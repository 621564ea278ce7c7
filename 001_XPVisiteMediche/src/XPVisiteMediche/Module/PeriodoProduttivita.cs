/*
 * Five reporting periods, numbered 1 to 5, each with an XafDisplayName caption.
 */
namespace XPVisiteMediche.Module
{
    public enum PeriodoProduttivita
    {
        [DevExpress.ExpressApp.DC.XafDisplayName("Giorno")]
        Giorno = 1,
        [DevExpress.ExpressApp.DC.XafDisplayName("Settimana")]
        Settimana = 2,
        /// <summary>
        /// The caption is shown as "SettimanaTOT", and TotGenerale appears as "Tot generale".
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("SettimanaTOT")]
        SettimanaTot = 3,
        [DevExpress.ExpressApp.DC.XafDisplayName("Mese")]
        Mese = 4,
        [DevExpress.ExpressApp.DC.XafDisplayName("Tot generale")]
        TotGenerale = 5
    }
}
