namespace XPVisiteMediche.Module
{
    /// <summary>The use of a posting reason: the takings or the bank deposit of a deposit slip.</summary>
    public enum UtilizzoCausaliPN
    {
        Incassi = 1,
        Vendite = 2
    }
}
