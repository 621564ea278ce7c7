/*
 * Calls MyEventClass.EventInvokingCode with the ChiusuraCasse type each time the object space of a
 * StampaDistintaVersamento detail view commits. The handler is attached once the view's controls
 * exist and removed on deactivation.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;


namespace XPVisiteMediche.Module.Win
{
    public class StampaDistintaVersamentoCommitViewController : ViewControllerDetailView
    {
        public StampaDistintaVersamentoCommitViewController()
        {
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(StampaDistintaVersamento);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            MyEventClass.EventInvokingCode(typeof(ChiusuraCasse));
        }
        /// <summary>
        /// Passing a new delegate over the same method removes the earlier subscription, since
        /// delegates compare equal by target and method.
        /// </summary>
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
            base.OnDeactivated();
        }
    }
}
