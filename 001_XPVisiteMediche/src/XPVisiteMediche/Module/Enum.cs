/*
 * Document status values carry explicit numbers, with images on the first four. DocumentType
 * numbers six document kinds from 1.
 */
namespace XPVisiteMediche.Module
{
    public enum StatoDocumento
    {
        [DevExpress.Persistent.Base.ImageName("aperto")]
        InLavorazione = 0,
        [DevExpress.Persistent.Base.ImageName("urgente")]
        Urgente = 1,
        [DevExpress.Persistent.Base.ImageName("sospeso")]
        Sospeso = 2,
        [DevExpress.Persistent.Base.ImageName("archiviato")]
        Archiviato = 3,
        /// <summary>
        /// Nuovo through Approvato have no ImageName attribute. Their explicit numbers are what
        /// gets stored, so changing them alters existing data.
        /// </summary>
        Nuovo = 4,
        Letto = 5,
        InScrittura = 6,
        Definitivo = 7,
        Completato = 8,
        Approvato = 9
    }

    public enum DocumentType
    {
        SourceCode = 1,
        Tests = 2,
        Documentation = 3,
        Diagrams = 4,
        ScreenShots = 5,
        Unknown = 6
    }
}
