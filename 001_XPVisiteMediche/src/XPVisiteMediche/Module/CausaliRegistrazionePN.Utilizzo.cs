using DevExpress.Data.Filtering;

namespace XPVisiteMediche.Module
{
    public partial class CausaliRegistrazionePN
    {
        UtilizzoCausaliPN _Utilizzo;
        /// <summary>The use the reason is picked for when the journal entries of a deposit slip are registered.</summary>
        public UtilizzoCausaliPN Utilizzo
        {
            get { return _Utilizzo; }
            set { SetPropertyValue<UtilizzoCausaliPN>(nameof(Utilizzo), ref _Utilizzo, value); }
        }

        public static class Fields
        {
            public static readonly OperandProperty Utilizzo = new OperandProperty(nameof(Utilizzo));
        }
    }
}
