namespace XPVisiteMediche.Module
{
    /// <summary>Texts of the messages shown to the user.</summary>
    public static class Messages
    {
        public const string ERR_ObjectNotFound = "Oggetto non trovato: {0}";
        public const string ERR_CannotDelete = "Questo oggetto non può essere eliminato.";
        public const string Azienda = "Impostazioni globali";
    }
}
