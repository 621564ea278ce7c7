namespace XPVisiteMediche.Module.GestioneOrari.Controllers {
    public partial class PuntiCriticiFiltraViewController {
        /// <summary>
        /// Builds the designer components; keep it first if more setup is added.
        /// </summary>
        public PuntiCriticiFiltraViewController() {
            InitializeComponent();
        }
    }
}
