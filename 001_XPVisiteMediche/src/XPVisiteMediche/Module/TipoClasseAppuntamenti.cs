/*
 * Appointment class kinds, with Nessuno as 0 and two explicit values.
 */
namespace XPVisiteMediche.Module
{
    #region <TipoClasseAppuntamenti>
    public enum TipoClasseAppuntamenti
    {
        Nessuno = 0,
        VisitaMedica = 1,
        Corso = 2
    }
    #endregion <TipoClasseAppuntamenti>
}
