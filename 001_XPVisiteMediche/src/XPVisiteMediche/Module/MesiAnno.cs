/*
 * Names the twelve months, numbered 1 to 12 like DateTime.Month.
 */
namespace XPVisiteMediche.Module
{
    public enum MesiAnno
    {
        Gennaio = 1,
        Febbraio,
        Marzo,
        Aprile,
        Maggio,
        Giugno,
        Luglio,
        Agosto,
        Settembre,
        Ottobre,
        Novembre,
        Dicembre,
    }
}
