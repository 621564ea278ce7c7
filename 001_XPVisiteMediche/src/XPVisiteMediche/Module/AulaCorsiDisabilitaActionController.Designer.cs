namespace XPVisiteMediche.Module
{
    partial class AulaCorsiDisabilitaActionController
    {
        /// <summary>The designer set nothing more: the constructor gives the target itself.</summary>
        private void InitializeComponent()
        {
        }
    }
}
