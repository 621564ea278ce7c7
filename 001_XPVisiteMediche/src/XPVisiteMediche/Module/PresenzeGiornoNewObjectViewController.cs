/*
 * Pre-fills new attendance-day rows created inside a nested list. Once the view's controls exist,
 * it hooks the frame's standard new-object controller. Each new PresenzeGiorno that already points
 * to an OreOrdinarie parent gets that parent's worker and service date copied onto it. The handler
 * is detached again on deactivation.
 */
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;
using XPVisiteMediche.Module;
using DevExpress.XtraRichEdit;
using System.Windows.Forms;

namespace XPVisiteMediche.Module {
    public class PresenzeGiornoNewObjectViewController : ViewController {
        public PresenzeGiornoNewObjectViewController() {
            TargetObjectType = typeof(PresenzeGiorno);
            // Limited to nested views, such as a PresenzeGiorno list embedded in a parent detail
            // view, where the new row already links to its parent.
            TargetViewNesting = Nesting.Nested;
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();

            // The frame may not host a NewObjectViewController, so the subscription is skipped
            // when it is absent.
            if (Frame.GetController<NewObjectViewController>() != null) {
                Frame.GetController<NewObjectViewController>().ObjectCreated += standardController_ObjectCreated;
            }
        }
        void standardController_ObjectCreated(object sender, ObjectCreatedEventArgs e) {
            if (!(e.CreatedObject is PresenzeGiorno)) { return; }
            if (((PresenzeGiorno)e.CreatedObject) == null) { return; }
            // Without a parent OreOrdinarie there is nothing to copy, so the new row keeps its own
            // defaults.
            if (((PresenzeGiorno)e.CreatedObject).OreOrdinarie == null) { return; }

            ((PresenzeGiorno)e.CreatedObject).Lavoratore = ((OreOrdinarie)((PresenzeGiorno)e.CreatedObject).OreOrdinarie).Lavoratore;
            ((PresenzeGiorno)e.CreatedObject).DataPrestazione = ((OreOrdinarie)((PresenzeGiorno)e.CreatedObject).OreOrdinarie).DataPrestazione;
        }

        /// <summary>
        /// Detaching here stops the handler from firing into a frame whose controller is no longer
        /// active.
        /// </summary>
        protected override void OnDeactivated() {
            // Unsubscribe from previously subscribed events and release other references and resources.
            if (Frame.GetController<NewObjectViewController>() != null) {
                Frame.GetController<NewObjectViewController>().ObjectCreated -= standardController_ObjectCreated;
            }
            base.OnDeactivated();
        }
    }
}
