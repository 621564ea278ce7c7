/// <summary>The lines of the main window's status bar: the company line and the licence line.</summary>
public static class StringConstants
{
    public const string codiceAziendaDescrizRow = "Azienda: {0} - Gruppo: {1}";
    public const string noCodiceAziendaRow = "Azienda: {0}";
    public const string noCodiceAziendaDescriz = "nessuna";
    public const string licNumRow = "Licenza: {0}";
    public const string notLicensedRow = "Non licenziato";
}
