/*
 * Gives new appointments an initial Status of 2 whenever their detail view opens.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.Utils;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module
{
    public class SchedulerSettaValoriInizialiController : ViewController<DetailView>
    {
        public SchedulerSettaValoriInizialiController()
        {
            // Activation is limited to detail views of Appuntamenti, which makes the cast in
            // OnActivated valid.
            TargetObjectType = typeof(Appuntamenti);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // IsNewObject is true only for objects that have not yet been saved, so reopening a
            // stored appointment keeps its saved Status.
            if (
                (View.ObjectSpace.IsNewObject(View.CurrentObject) )
                )
            {
                Appuntamenti appmnt = (Appuntamenti)View.CurrentObject;
                appmnt.Status = 2;
            }
        }
    }
}
