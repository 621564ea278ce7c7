/*
 * When a Conti row is opened from a list view in the View context and its Mastri code matches the
 * customer, supplier or other ledger code, opens the linked Aziende record in a new window in
 * place of the default processing. OnActivated subscribes to the frame's
 * ListViewProcessCurrentObjectController event and OnDeactivated unsubscribes, so the handler is
 * attached only between the two.
 */
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;

using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module {
  public class PianoDeiContiModificaCliForViewController : ViewControllerListView {

        private ListViewProcessCurrentObjectController processCurrentObjectController;

        protected override void OnActivated()
        {
            base.OnActivated();
            processCurrentObjectController = Frame.GetController<ListViewProcessCurrentObjectController>();
            if (processCurrentObjectController != null)
            {
                processCurrentObjectController.CustomProcessSelectedItem += processCurrentObjectController_CustomProcessSelectedItem;
            }
        }

      void processCurrentObjectController_CustomProcessSelectedItem(object sender, CustomProcessListViewSelectedItemEventArgs e) {
            // Non-Conti objects, and any frame context other than View, leave e.Handled false and
            // keep the default processing.
            if (!(View.CurrentObject is Conti))
            {
                return;
            }
            if (Frame.Context != TemplateContext.View)
            {
                return;
            }
            // Padding to three characters makes short codes compare equal to their padded forms;
            // for example "C" and "C  " both become "C  ". Longer codes are not truncated.
            if (((Conti)View.CurrentObject).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroCliente.Value.PadRight(3)
                || ((Conti)View.CurrentObject).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroFornitore.Value.PadRight(3)
                || ((Conti)View.CurrentObject).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroAltri.Value.PadRight(3))
            {
                // Setting Handled suppresses the default processing for matching ledger accounts
                // even when no Aziende object is found below.
                e.Handled = true;
                XafApplication application = Application;
                IObjectSpace os = application.CreateObjectSpace();
                // The Aziende object is fetched again by Oid through the new object space's
                // session, so the detail view works on its own copy rather than the list view's.
                Aziende currentobject = ((XPObjectSpace)os).Session.GetObjectByKey<Aziende>(((Conti)View.CurrentObject).ClientiFornitori.Oid);
                if (currentobject != null)
                {
                    ShowViewParameters svp = new ShowViewParameters();
                    svp.CreatedView = Application.CreateDetailView(os, currentobject);
                    svp.TargetWindow = TargetWindow.NewWindow;
                    svp.Context = TemplateContext.View;
                    svp.CreateAllControllers = true;
                    application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
                }
                else if (os != null)
                {
                    // When nothing is found, no view takes the object space, so it is disposed
                    // here.
                    os.Dispose();
                }
            }
        }

        protected override void OnDeactivated() {
            if(processCurrentObjectController != null) {
                // Detaching prevents a second subscription and a duplicate handler call if the
                // controller is activated again.
                processCurrentObjectController.CustomProcessSelectedItem -= processCurrentObjectController_CustomProcessSelectedItem;
            }
            base.OnDeactivated();
        }

    }
}
