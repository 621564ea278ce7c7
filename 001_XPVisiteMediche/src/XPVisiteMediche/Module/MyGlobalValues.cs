/*
 * Gives the rest of the module one shared set of typed value holders, reached through static
 * fields of this class. Each field is created once, when the class is first used, by asking the
 * value manager for a holder of the given type under a fixed string key. Code elsewhere reads and
 * writes the values through these holders rather than through instances of the class.
 */
namespace XPVisiteMediche.Module
{
    using DevExpress.Persistent.Base;
    using System;

    /// <summary>
    /// Static holders for per-session values, each kept by the value manager under its own name.
    /// </summary>
    public partial class MyGlobalValues
    {
        /// <summary>
        /// The key string is the name the value manager stores the value under, so renaming a
        /// string detaches the field from values kept under the old name.
        /// </summary>
        public static IValueManager<int> LivelloSecretazione = ValueManager.GetValueManager<int>("LivelloSecretazione");
        public static IValueManager<Guid> CodiceAzienda = ValueManager.GetValueManager<Guid>("CodiceAzienda");
        public static IValueManager<Guid> CurrentUserOID = ValueManager.GetValueManager<Guid>("CurrentUserOID");
        /// <summary>
        /// This holder is separate from the Guid holder above, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public static IValueManager<string> CodiceAziendaDescriz = ValueManager.GetValueManager<string>("CodiceAziendaDescriz");
        public static IValueManager<Guid> GruppoAzienda = ValueManager.GetValueManager<Guid>("GruppoAzienda");
        public static IValueManager<string> GruppoAziendaDescriz = ValueManager.GetValueManager<string>("GruppoAziendaDescriz");
        public static IValueManager<string> CodAzBreve = ValueManager.GetValueManager<string>("CodAzBreve");
        public static IValueManager<bool> UtenteWeb = ValueManager.GetValueManager<bool>("UtenteWeb");
        public static IValueManager<string> MastroCliente = ValueManager.GetValueManager<string>("MastroCliente");
        public static IValueManager<string> MastroFornitore = ValueManager.GetValueManager<string>("MastroFornitore");
        public static IValueManager<string> MastroAltri = ValueManager.GetValueManager<string>("MastroAltri");
        public static IValueManager<string> CodiceMastroFinanziario = ValueManager.GetValueManager<string>("CodiceMastroFinanziario");
        public static IValueManager<string> CodiceMastroCosti = ValueManager.GetValueManager<string>("CodiceMastroCosti");
        public static IValueManager<string> CodiceMastroRicavi = ValueManager.GetValueManager<string>("CodiceMastroRicavi");

        /// <summary>
        /// Instances carry no state, since every holder is static and shared through the class
        /// itself.
        /// </summary>
        public MyGlobalValues()
        {
        }
    }
}
