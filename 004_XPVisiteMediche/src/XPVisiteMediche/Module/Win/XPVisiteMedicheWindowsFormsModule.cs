using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>The program's Windows Forms module: it builds on the program's module and has its own (empty) updater.</summary>
    public sealed class XPVisiteMedicheWindowsFormsModule : ModuleBase
    {
        public XPVisiteMedicheWindowsFormsModule()
        {
            RequiredModuleTypes.Add(typeof(XPVisiteMediche.Module.XPVisiteMedicheModule));
        }

        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            return new ModuleUpdater[] { new Updater(objectSpace, versionFromDB) };
        }
    }
}
