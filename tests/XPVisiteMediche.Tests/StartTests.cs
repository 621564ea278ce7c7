using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.AuditTrail;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Win;
using Xunit;

namespace XPVisiteMediche.Tests
{
    public class StartTests : IClassFixture<AppFixture>
    {
        readonly AppFixture app;
        /// <summary>
        /// xUnit builds a new instance for every test, so each one starts with the activation flag
        /// written as activated.
        /// </summary>
        public StartTests(AppFixture app) { this.app = app; LicenseManager2.WriteActivated(true); }

        [Fact]
        public void WithoutALicenceMainEndsAtTheCheckBeforeAnyWindowFolderOrDatabase()
        {
            // Taken before Main runs. The same data layer instance and the same number of open
            // forms afterwards show that Main stopped before creating either.
            IDataLayer layer = XpoDefault.DataLayer;
            int windows = System.Windows.Forms.Application.OpenForms.Count;
            LicenseManager2.WriteActivated(false);
            // The flag is written back in finally, because every later test in the shared fixture
            // needs the activated state even if an assertion here fails.
            try
            {
                // Main is static and non-public, so it is reached through reflection, which wraps
                // whatever Main throws in a TargetInvocationException; the licence failure is its
                // inner exception.
                var e = Assert.Throws<TargetInvocationException>(() => typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                Assert.IsType<LicenseException>(e.InnerException);
            }
            finally { LicenseManager2.WriteActivated(true); }
            Assert.Same(layer, XpoDefault.DataLayer);
            Assert.Equal(windows, System.Windows.Forms.Application.OpenForms.Count);
        }

        [Fact]
        public void SetupSeedsTheNewDatabaseAndLogonSetsTheSessionValues()
        {
            // Logon returns null when it succeeds and the refusal message otherwise.
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Aziende company = space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA"));
                // Other tests may move the company to another group; the seeded group stays.
                Assert.NotNull(space.FindObject<GruppoAziende>(new BinaryOperator("Descrizione", "DA DEFINIRE")));
                Lavoratore admin = space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin"));
                Assert.Same(company, admin.Company);
                Assert.True(admin.EmployeeRoles.Single().IsAdministrative);
                Assert.Equal(4, space.GetObjects<LivelloSecretazione>().Count);
                Assert.Equal("220.1.1", ImpostazioniGlobali.GetInstance(space).MastroClienti);
                Assert.Equal(admin.Oid, MyGlobalValues.CurrentUserOID.Value);
            }
            Assert.Equal("220.1.1", MyGlobalValues.MastroCliente.Value);
            Assert.Equal("G4", MyGlobalValues.CodAzBreve.Value);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA")).GruppoAzienda.Descrizione, MyGlobalValues.GruppoAziendaDescriz.Value);
            Assert.NotNull(CriteriaOperator.GetCustomFunction("MastroFornitori"));
        }

        [Fact]
        public void TheMainWindowNavigatesToEachClassMarkedForNavigation()
        {
            // A NavigationItem attribute counts only with IsNavigationItem true.
            var marked = typeof(Program).Assembly.GetTypes().Where(t => t.GetCustomAttributes(typeof(DefaultClassOptionsAttribute), false).Length > 0
                || t.GetCustomAttributes(typeof(NavigationItemAttribute), false).Cast<NavigationItemAttribute>().Any(a => a.IsNavigationItem)).Select(t => t.Name + "_ListView");
            var items = app.MainWindow.GetController<ShowNavigationItemController>().AllItems.Select(i => i.Id);
            // Only ids ending in "_ListView" are compared, both sides sorted, so the order of the
            // navigation items does not matter but a missing or extra list view does.
            Assert.Equal(marked.OrderBy(s => s), items.Where(i => i.EndsWith("_ListView")).OrderBy(s => s));
        }

        [Fact]
        public void LogonIsRefusedWithTheAuthenticationsMessage()
        {
            Assert.Equal("Nome utente non valido.", app.Logon("Admin", "wrong", "AGENZIA GENERICA"));
            // Compared with the framework's own message, so the expectation follows the current
            // culture.
            Assert.Equal(new ArgumentNullException("UserName").Message, app.Logon("", "", "AGENZIA GENERICA"));
            Assert.Equal("Azienda inesistente.", app.Logon("Admin", "", null));
        }

        [Fact]
        public void AdminWithAPasswordNeedsTheWebUserOfThatName()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")).SetPassword("web1");
                space.CommitChanges();
                // With a password set and no web user yet, logon is refused.
                Assert.Equal("Utente inesistente 3.", app.Logon("Admin", "web1", "AGENZIA GENERICA"));
                UtenteEsternoWeb web = space.CreateObject<UtenteEsternoWeb>();
                web.NomeUtente = "web1";
                web.SessioneWeb = 7;
                space.CommitChanges();
                Assert.Null(app.Logon("Admin", "web1", "AGENZIA GENERICA"));
                Assert.Equal(7, CALUtilities.CALHelperClass.CALGetCurrentWebSession());
                // The empty password is put back, because the other tests log on as Admin with an
                // empty one; the last line checks that.
                space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")).SetPassword("");
                space.CommitChanges();
            }
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
        }

        [Fact]
        public void NewSavesAnObjectThatTheListShowsWhenOpenedAgain()
        {
            ListView list = app.Navigate("GruppoAziende_ListView");
            DetailView detail = app.New(list);
            AppFixture.SetValue(detail, "Descrizione", "GRUPPO NUOVO");
            AppFixture.Save(detail);

            ListView again = app.Navigate("GruppoAziende_ListView");
            Assert.Contains("GRUPPO NUOVO", again.Objects.Cast<GruppoAziende>().Select(g => g.Descrizione));
            Assert.Equal(again.Objects.Count, again.Grid.Rows.Count);
        }

        [Fact]
        public void TheAuditSettingsHandlerRanAtSetupAndAuditsOnlyDocumentMembers()
        {
            AuditTrailSettings settings = AuditTrailService.Instance.Settings;
            Assert.Equal(new[] { typeof(Documenti) }, settings.Types);
            Assert.True(settings.IsAudited(typeof(Documenti), "DataDocumento"));
            Assert.False(settings.IsAudited(typeof(Documenti), "Protocollo"));
        }
    }
}
