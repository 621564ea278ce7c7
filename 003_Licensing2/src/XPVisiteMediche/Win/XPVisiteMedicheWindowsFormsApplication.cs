using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.Win;

namespace XPVisiteMediche.Win
{
    /// <summary>
    /// The program's application: the Windows Forms system module and its two modules, logon through the company-aware authentication
    /// (workers are the users, employee roles their roles), objects kept through the object store
    /// on the connection string, and a database brought up to date by the modules' updaters.
    /// </summary>
    public class XPVisiteMedicheWindowsFormsApplication : WinApplication
    {
        public XPVisiteMedicheWindowsFormsApplication()
        {
            ApplicationName = "XPVisiteMediche";
            Modules.Add(new DevExpress.ExpressApp.Win.SystemModule.SystemWindowsFormsModule());
            Modules.Add(new XPVisiteMedicheModule());
            Modules.Add(new XPVisiteMedicheWindowsFormsModule());
            Security = new SecurityStrategyComplex(typeof(Lavoratore), typeof(EmployeeRole), new CustomAuthentication());
            DatabaseVersionMismatch += XPVisiteMedicheWindowsFormsApplication_DatabaseVersionMismatch;
        }

        protected override void CreateDefaultObjectSpaceProvider(CreateCustomObjectSpaceProviderEventArgs args)
        {
            args.ObjectSpaceProvider = new XPObjectSpaceProvider(args.ConnectionString, null);
        }

        void XPVisiteMedicheWindowsFormsApplication_DatabaseVersionMismatch(object sender, DatabaseVersionMismatchEventArgs e)
        {
            e.Updater.Update();
            e.Handled = true;
        }
    }
}
