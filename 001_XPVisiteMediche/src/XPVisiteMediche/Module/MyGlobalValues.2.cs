namespace XPVisiteMediche.Module
{
    using DevExpress.Persistent.Base;
    using System;

    /// <summary>
    /// Static holders for per-session values; each field must be assigned a value manager before
    /// use, or access throws NullReferenceException.
    /// </summary>
    public class MyGlobalValues
    {
        /// <summary>
        /// Secrecy level of the current session, stored as an integer.
        /// </summary>
        public static IValueManager<int> LivelloSecretazione;
        public static IValueManager<Guid> CodiceAzienda;
        public static IValueManager<Guid> CurrentUserOID;
        public static IValueManager<string> CodiceAziendaDescriz;
        public static IValueManager<Guid> GruppoAzienda;
        public static IValueManager<string> GruppoAziendaDescriz;
        public static IValueManager<string> CodAzBreve;
        /// <summary>
        /// Flags whether the current user is a web user.
        /// </summary>
        public static IValueManager<bool> UtenteWeb;
        /// <summary>
        /// Ledger account codes, kept as strings.
        /// </summary>
        public static IValueManager<string> MastroCliente;
        public static IValueManager<string> MastroFornitore;
        public static IValueManager<string> MastroAltri;
        public static IValueManager<string> CodiceMastroFinanziario;
        public static IValueManager<string> CodiceMastroCosti;
        public static IValueManager<string> CodiceMastroRicavi;

        public MyGlobalValues()
        {
        }
    }
}
