namespace XPVisiteMediche.Module.Win
{
    partial class PianoDeiContiDisabilitaSelezioneViewController
    {
        private void InitializeComponent()
        {
        }
    }
}
