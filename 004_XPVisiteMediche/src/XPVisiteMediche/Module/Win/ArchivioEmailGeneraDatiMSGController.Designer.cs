namespace XPVisiteMediche.Module.Win
{
    public partial class ArchivioEmailGeneraDatiMSGController
    {
        private void InitializeComponent() { }
    }
}
