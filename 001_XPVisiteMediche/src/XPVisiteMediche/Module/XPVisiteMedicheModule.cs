using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.AuditTrail;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Updating;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// The program's module: its business classes and controllers (found in this assembly), the
    /// framework modules it uses, its database updater and the show-detail-view model option.
    /// </summary>
    public sealed class XPVisiteMedicheModule : ModuleBase
    {
        public XPVisiteMedicheModule()
        {
            // Each listed module is loaded with this one; removing one drops its features, such as
            // the audit trail or validation.
            RequiredModuleTypes.Add(typeof(AuditTrailModule));
            RequiredModuleTypes.AddRange(new[] { typeof(global::DevExpress.ExpressApp.Validation.ValidationModule), typeof(global::DevExpress.ExpressApp.ConditionalAppearance.ConditionalAppearanceModule), typeof(global::DevExpress.ExpressApp.StateMachine.StateMachineModule), typeof(global::DevExpress.ExpressApp.Notifications.NotificationsModule), typeof(global::DevExpress.ExpressApp.CloneObject.CloneObjectModule) });
            // Registered here so criteria using it can be parsed before logon; the LoggedOn
            // handler registers it again.
            MyCreateDateFunction.Register();
        }

        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            return new ModuleUpdater[] { new Updater(objectSpace, versionFromDB) };
        }

        public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders)
        {
            base.ExtendModelInterfaces(extenders);
            // Adds the show-detail-view options to the Views node and to each list view in the
            // application model.
            extenders.Add<IModelViews, IModelDefaultShowDetailView>();
            extenders.Add<IModelListView, IModelShowDetailView>();
        }
    }
}
