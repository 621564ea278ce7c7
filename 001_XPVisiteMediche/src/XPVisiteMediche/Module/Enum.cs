namespace XPVisiteMediche.Module
{
    public enum StatoDocumento
    {
        /// <summary>
        /// Each ImageName must match an image resource of the same name, or the status shows no
        /// icon.
        /// </summary>
        [DevExpress.Persistent.Base.ImageName("aperto")]
        InLavorazione = 0,
        [DevExpress.Persistent.Base.ImageName("urgente")]
        Urgente = 1,
        [DevExpress.Persistent.Base.ImageName("sospeso")]
        Sospeso = 2,
        [DevExpress.Persistent.Base.ImageName("archiviato")]
        Archiviato = 3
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
