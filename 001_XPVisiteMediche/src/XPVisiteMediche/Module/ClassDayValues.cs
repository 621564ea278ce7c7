/*
 * Defines two enums. GiorniSettimana numbers the days the way System.DayOfWeek does.
 * NumeroSettimana counts weeks from 1 to 4.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;


namespace XPVisiteMediche.Module
{
    #region Days week
    public enum GiorniSettimana
    {
        Lunedi = 1,
        Martedi,
        Mercoledi,
        Giovedi,
        Venerdi,
        Sabato,
        /// <summary>
        /// Domenica is 0 and Lunedi to Sabato run 1 to 6, so casting DayOfWeek.Monday (1) gives
        /// Lunedi.
        /// </summary>
        Domenica = 0
    }
    #endregion Days week



    #region NUMESETTIMANA= [ DA LAVORARE, NON LAVORATIVA ]
    public enum NumeroSettimana
    {
        UNO = 1,
        DUE,
        TRE,
        QUATTRO
    }
    #endregion NUMESETTIMANA= [ DA LAVORARE, NON LAVORATIVA ]

}
