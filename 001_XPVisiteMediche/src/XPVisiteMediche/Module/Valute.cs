/*
 * Defines three enums. OperatoreCassa and Cassetto each number twenty members from 1 to 20.
 * CollegamentoContiPN gives eleven payment categories explicit values from 1 to 11, plus display
 * captions.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;


namespace XPVisiteMediche.Module
{
    #region valute

    #region OperatoreCassa
    public enum OperatoreCassa
    {
        /// <summary>
        /// Op01 is 1 and the rest follow implicitly, so each value equals its numeric suffix. Op20
        /// is 20, and 0 matches no member.
        /// </summary>
        Op01 = 1,
        Op02,
        Op03,
        Op04,
        Op05,
        Op06,
        Op07,
        Op08,
        Op09,
        Op10,
        Op11,
        Op12,
        Op13,
        Op14,
        Op15,
        Op16,
        Op17,
        Op18,
        Op19,
        Op20

    }
    #endregion OperatoreCassa
    #region Cassetto
    public enum Cassetto
    {
        /// <summary>
        /// As with OperatoreCassa, Cassa01 is 1 and Cassa20 is 20, so a value of 0 matches no
        /// drawer.
        /// </summary>
        Cassa01 = 1,
        Cassa02,
        Cassa03,
        Cassa04,
        Cassa05,
        Cassa06,
        Cassa07,
        Cassa08,
        Cassa09,
        Cassa10,
        Cassa11,
        Cassa12,
        Cassa13,
        Cassa14,
        Cassa15,
        Cassa16,
        Cassa17,
        Cassa18,
        Cassa19,
        Cassa20,
    }
    #endregion Cassetto
    #region CollegamentoContiPN
    /// <summary>
    /// XafDisplayName sets the caption shown in the UI, which can differ from the identifier. For
    /// example, BuoniPastoCart appears as "Buoni Pasto cart".
    /// </summary>
    public enum CollegamentoContiPN
    {
        [DevExpress.ExpressApp.DC.XafDisplayName("Contanti")]
        Contanti = 1,
        [DevExpress.ExpressApp.DC.XafDisplayName("Carte")]
        Carte = 2,
        [DevExpress.ExpressApp.DC.XafDisplayName("Conad Card")]
        ConadCard = 3,
        [DevExpress.ExpressApp.DC.XafDisplayName("Buoni Pasto cart")]
        BuoniPastoCart = 4,
        [DevExpress.ExpressApp.DC.XafDisplayName("Buoni Pasto elett")]
        BuoniPastoElett = 5,
        [DevExpress.ExpressApp.DC.XafDisplayName("Altro")]
        Altro = 6,
        [DevExpress.ExpressApp.DC.XafDisplayName("Valuta estera")]
        ValutaEstera = 7,
        [DevExpress.ExpressApp.DC.XafDisplayName("Assegni")]
        Assegni = 8,
        [DevExpress.ExpressApp.DC.XafDisplayName("Buoni sconto")]
        BuoniSconto = 9,
        /// <summary>
        /// Banca1 and Banca2 are 10 and 11. The explicit numbers keep stored values stable if
        /// members are reordered.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("Banca1")]
        Banca1 = 10,
        [DevExpress.ExpressApp.DC.XafDisplayName("Banca2")]
        Banca2 = 11
    }
    #endregion CollegamentoContiPN
    #endregion valute
}
