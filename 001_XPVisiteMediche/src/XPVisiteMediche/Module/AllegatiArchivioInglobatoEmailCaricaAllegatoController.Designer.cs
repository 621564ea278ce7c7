namespace XPVisiteMediche.Module
{
    public partial class AllegatiArchivioInglobatoEmailCaricaAllegatoController
    {
        private void InitializeComponent() { }
    }
}
