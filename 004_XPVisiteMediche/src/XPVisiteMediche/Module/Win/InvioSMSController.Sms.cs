namespace XPVisiteMediche.Module.Win
{
    public partial class InvioSMSController
    {
        /// <summary>The actions are created in InitializeComponent, so RegisterActions follows it.</summary>
        public InvioSMSController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
    }
}
