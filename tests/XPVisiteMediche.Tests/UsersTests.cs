using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using XPVisiteMediche.Module;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>Log Off and a new logon.</summary>
    public class UsersTests : LoggedOnTests
    {
        public UsersTests(AppFixture app) : base(app) { }

        /// <summary>Log Off from the main window, then the logon window it shows filled and OK pressed: null when logged on, else its message.</summary>
        string LogOffAndLogon(string userName, string companyName)
        {
            Action<SimpleAction>(app.MainWindow, "Logoff").DoExecute();
            return app.Logon(userName, "", companyName, app.App.ShowViewStrategy.Windows.Last());
        }

        /// <summary>#30: Log Off and a new logon.</summary>
        [Fact]
        public void LogOffThenALogonToAnotherCompanyOpensTheMainWindowForItUnlessAChangedWindowIsKeptOpen()
        {
            Aziende second;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                second = space.CreateObject<Aziende>();
                second.Name = second.Descrizione = "SECONDA " + tag;
                second.Codice = tag.Substring(0, 5);
                // the authentication lets a worker of a company only into a company of that name: Admin of no company for this test
                space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")).Company = null;
                space.CommitChanges();
            }
            try
            {
                Assert.Null(LogOffAndLogon("Admin", second.Name));
                Assert.Equal(second.Oid, MyGlobalValues.CodiceAzienda.Value);
                var status = ((System.Windows.Forms.Form)app.MainWindow.Template).Controls.OfType<System.Windows.Forms.StatusStrip>().Single();
                Assert.Equal("Azienda: SECONDA " + tag + " - Gruppo: ", status.Items[0].Text);

                AppFixture.SetValue(app.OpenSettings(), "EmailPayPal", "cambiato@" + tag);
                DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = System.Windows.Forms.DialogResult.Cancel;
                try { Action<SimpleAction>(app.MainWindow, "Logoff").DoExecute(); }
                finally { DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = System.Windows.Forms.DialogResult.OK; }
                Assert.NotNull(SecuritySystem.CurrentUser);
                Assert.Equal(second.Oid, MyGlobalValues.CodiceAzienda.Value);
            }
            finally
            {
                using (IObjectSpace space = app.App.CreateObjectSpace())
                {
                    var admin = space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin"));
                    admin.Company = space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA"));
                    space.CommitChanges();
                }
                Assert.Null(LogOffAndLogon("Admin", "AGENZIA GENERICA"));
            }
        }
    }
}
