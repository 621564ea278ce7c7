namespace XPVisiteMediche.Module
{
    public partial class MyGlobalValues
    {
        /// <summary>
        /// The worker grid's filters without and with a chosen company. The shipped code holds no
        /// text for either, so both are empty: the grid is left unfiltered.
        /// </summary>
        public const string ACTIVATE_FILDER_ON_VIEW = "";
        public const string ACTIVATE_FILDER_ON_VIEW_AZIENDA = "";
    }
}
