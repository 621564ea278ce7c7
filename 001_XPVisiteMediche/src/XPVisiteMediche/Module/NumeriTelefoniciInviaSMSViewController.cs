/*
 * Adds an action on NumeriTelefonici views that needs exactly one selected record. When run, it
 * creates a new InvioSMS object and fills its recipient with the selected record's phone number.
 * It then opens that object in a detail view in a new window. The lifecycle overrides only call
 * their base methods.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module
{
    public partial class NumeriTelefoniciInviaSMSViewController : ViewController
    {
        public NumeriTelefoniciInviaSMSViewController()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the action it creates is what gets
            // registered here.
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        private void InvioSMSDaNumeroTelefonico_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            XafApplication MioApplication = this.Application;
            // A fresh object space keeps the new InvioSMS apart from the current view's changes,
            // so it is saved or discarded on its own.
            IObjectSpace CurrentObjectSpace = MioApplication.CreateObjectSpace();
                
            InvioSMS CurrentInvioSMS = CurrentObjectSpace.CreateObject<InvioSMS>();
            // The cast holds because the action targets NumeriTelefonici and requires a single
            // selected object.
            CurrentInvioSMS.NumeroDestinatario = ((NumeriTelefonici)View.CurrentObject).NumeroTelefonico;


            DevExpress.ExpressApp.ShowViewParameters svp = new DevExpress.ExpressApp.ShowViewParameters();
            DevExpress.ExpressApp.DetailView CreatedDetailView = this.Application.CreateDetailView(CurrentObjectSpace, CurrentInvioSMS);
            svp.CreatedView = CreatedDetailView;
            svp.TargetWindow = DevExpress.ExpressApp.TargetWindow.NewWindow;
            svp.Context = DevExpress.ExpressApp.TemplateContext.View;
            svp.CreateAllControllers = true;
            // Both the source frame and the source action are left null for this view.
            DevExpress.ExpressApp.ShowViewSource svs = new DevExpress.ExpressApp.ShowViewSource(null, null);
            Application.ShowViewStrategy.ShowView(svp, svs);
        }
    }
}
