/*
 * Lists attendance service types, with Vuoto as 0 and Lavoro as 1. The rest follow on implicitly.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;


namespace XPVisiteMediche.Module
{
    #region Valori prestazioni caricare conti in pn

    public enum TipoPrestazionePresenze
    {
        Vuoto = 0,
        Lavoro = 1,
        /// <summary>
        /// Values count on from Lavoro, so Ferie is 2 and FerieSolari 15. Inserting a member shifts
        /// every later stored value.
        /// </summary>
        Ferie,
        Permesso,
        Malattia,
        Recupero,
        Infortunio,
        AssenzaNonRetribuita,
        MaternitaObb,
        MatFacoltativa,
        RecupDomen,
        Art104,
        PermSindac,
        AssenzaRetribuita,
        Assente,
        FerieSolari
    }
    #endregion Valori prestazioni caricare conti in pn

}
