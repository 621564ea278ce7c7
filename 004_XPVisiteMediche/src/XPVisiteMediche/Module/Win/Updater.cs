/*
 * Plugs the module into XAF's database update step that follows schema updates; the override only
 * calls the base method, so nothing is added or changed here.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;

namespace XPVisiteMediche.Module.Win
{
    public class Updater : ModuleUpdater
    {
		public Updater(IObjectSpace objectSpace, Version currentDBVersion) : base(objectSpace, currentDBVersion) { }
		public override void UpdateDatabaseAfterUpdateSchema()
        {
            base.UpdateDatabaseAfterUpdateSchema();
        }
    }
}
