/*
 * Ties the designer-built Continua action to a detail-view controller for PopUpNormalizzaData
 * objects. The constructor runs InitializeComponent before RegisterActions, so the components
 * container already holds the action when it is registered.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module.Win {
    public partial class TabellaOrarioPopupViewController1: ViewController {
        public TabellaOrarioPopupViewController1() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
		private void Continua_Execute(object sender, SimpleActionExecuteEventArgs e) {

		}
    }
}
