/*
 * For views of AulaCorsi opened by a web user, hides the RegistraCorsiInLavoratori action of a
 * sibling controller on the same frame by adding a false "myEnableReason" entry to its Active
 * list. On deactivation that entry is removed, so the action's visibility again depends only on
 * its other reasons.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;

namespace XPVisiteMediche.Module
{
     public partial class AulaCorsiDisabilitaActionController : ViewController
    {        
        public AulaCorsiDisabilitaActionController()
        {
            InitializeComponent();
            TargetObjectType = typeof(AulaCorsi);         
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (MyGlobalValues.UtenteWeb.Value)
            {
                // The sibling controller may not be registered in this frame, hence the null
                // check.
                AulaCorsiRegistraCorsoInLavoratoriViewController controller = Frame.GetController<AulaCorsiRegistraCorsoInLavoratoriViewController>();
                if ((controller != null))
                {
                    controller.RegistraCorsiInLavoratori.Active.SetItemValue("myEnableReason", false);
                }
            }
        
        }
        
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            AulaCorsiRegistraCorsoInLavoratoriViewController controller = Frame.GetController<AulaCorsiRegistraCorsoInLavoratoriViewController>();
            if ((controller != null))
            {
                // Runs whether or not the flag was set during activation.
                controller.RegistraCorsiInLavoratori.Active.RemoveItem("myEnableReason");
            }
           
        }
    }
}
