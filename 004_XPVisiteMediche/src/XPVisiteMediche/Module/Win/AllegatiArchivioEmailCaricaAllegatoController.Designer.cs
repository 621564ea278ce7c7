namespace XPVisiteMediche.Module.Win
{
    public partial class AllegatiArchivioEmailCaricaAllegatoController
    {
        private void InitializeComponent() { }
    }
}
