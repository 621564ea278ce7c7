using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using XPVisiteMediche.Module;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>Log Off and a new logon; the passwords of the workers (the program's user class): Change My Password, Reset Password, a new one at the first logon.</summary>
    public class UsersTests : LoggedOnTests
    {
        public UsersTests(AppFixture app) : base(app) { }

        /// <summary>A new active worker of the seeded company (role LPU) with the password: his user name.</summary>
        string Worker(string password, bool changeOnFirstLogon = false)
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var worker = space.CreateObject<Lavoratore>();
                worker.UserName = worker.NomeLavoratore = "utente" + tag;
                worker.Company = space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA"));
                worker.IsActive = true;
                worker.EmployeeRoles.Add(space.FindObject<EmployeeRole>(new BinaryOperator("Name", "LPU")));
                worker.SetPassword(password);
                worker.ChangePasswordOnFirstLogon = changeOnFirstLogon;
                space.CommitChanges();
                return worker.UserName;
            }
        }

        /// <summary>The worker as saved.</summary>
        Lavoratore Saved(string userName) { return app.App.CreateObjectSpace().FindObject<Lavoratore>(new BinaryOperator("UserName", userName)); }

        /// <summary>Log Off from the main window, then the logon window it shows filled and OK pressed: null when logged on, else its message.</summary>
        string LogOffAndLogon(string userName, string companyName)
        {
            // Log Off shows the logon window as the last window. The password is always left empty
            // here.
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
                // The code is the first five characters of the tag, so the tag must be at least
                // that long.
                second.Codice = tag.Substring(0, 5);
                // the authentication lets a worker of a company only into a company of that name: Admin of no company for this test
                space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")).Company = null;
                space.CommitChanges();
            }
            try
            {
                Assert.Null(LogOffAndLogon("Admin", second.Name));
                // After the logon, the global company value holds the second company.
                Assert.Equal(second.Oid, MyGlobalValues.CodiceAzienda.Value);
                var status = ((System.Windows.Forms.Form)app.MainWindow.Template).Controls.OfType<System.Windows.Forms.StatusStrip>().Single();
                Assert.Equal("Azienda: SECONDA " + tag + " - Gruppo: ", status.Items[0].Text);

                // This leaves a change in the settings unsaved.
                AppFixture.SetValue(app.OpenSettings(), "EmailPayPal", "cambiato@" + tag);
                // Cancel answers the prompt about the unsaved change, so Log Off is cancelled. OK
                // is put back in finally so later prompts are answered OK.
                DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = System.Windows.Forms.DialogResult.Cancel;
                try { Action<SimpleAction>(app.MainWindow, "Logoff").DoExecute(); }
                finally { DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = System.Windows.Forms.DialogResult.OK; }
                // The user is still logged on to the same company.
                Assert.NotNull(SecuritySystem.CurrentUser);
                Assert.Equal(second.Oid, MyGlobalValues.CodiceAzienda.Value);
            }
            finally
            {
                // Admin's company is restored and Admin logged on again, so later tests start as
                // usual.
                using (IObjectSpace space = app.App.CreateObjectSpace())
                {
                    var admin = space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin"));
                    admin.Company = space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA"));
                    space.CommitChanges();
                }
                Assert.Null(LogOffAndLogon("Admin", "AGENZIA GENERICA"));
            }
        }

        /// <summary>#31, 1: Change My Password of the logged-on worker.</summary>
        [Fact]
        public void ChangeMyPasswordRefusesAWrongOldPasswordOrTwoDifferentNewOnesThenSavesTheNewOne()
        {
            string user = Worker("uno");
            try
            {
                Assert.Null(app.Logon(user, "uno", "AGENZIA GENERICA"));
                Window popup = Action<PopupWindowShowAction>(app.MainWindow, "ChangePasswordByUser").ShowPopupWindow();
                var parameters = (ChangePasswordParameters)popup.View.CurrentObject;
                parameters.OldPassword = "sbagliata";
                parameters.NewPassword = parameters.ConfirmPassword = "due";
                // A refused OK leaves the popup open with its error, and the same parameters are
                // edited again.
                Accept(popup);
                Assert.Equal("The old password is wrong.", popup.LogonError);
                parameters.OldPassword = "uno";
                parameters.ConfirmPassword = "tre";
                Accept(popup);
                Assert.Equal("The new password and its confirmation differ.", popup.LogonError);
                parameters.ConfirmPassword = "due";
                Accept(popup);
                Assert.True(Saved(user).ComparePassword("due"));
            }
            finally { Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA")); }
        }

        /// <summary>#31, 2: Reset Password, for administrators only.</summary>
        [Fact]
        public void AnAdministratorResetsAWorkersPasswordOnHisDetailView()
        {
            // The empty password lets the worker log on below with an empty one.
            string user = Worker("");
            try
            {
                Window Open() { IObjectSpace space = app.App.CreateObjectSpace(); return app.Show(app.App.CreateDetailView(space, space.FindObject<Lavoratore>(new BinaryOperator("UserName", user)))); }
                Assert.Null(app.Logon(user, "", "AGENZIA GENERICA"));
                // The worker himself, not an administrator, does not get Reset Password.
                Assert.False(Action<PopupWindowShowAction>(Open(), "ResetPassword").Available);
                Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
                Window window = Open();
                // This is changed in the view but not saved. The check after the reset shows that
                // the reset's OK stores it too.
                AppFixture.SetValue((DetailView)window.View, "ChangePasswordOnFirstLogon", true);
                Window popup = Action<PopupWindowShowAction>(window, "ResetPassword").ShowPopupWindow();
                ((ResetPasswordParameters)popup.View.CurrentObject).Password = "uno";
                Accept(popup);
                Assert.True(Saved(user).ComparePassword("uno"));
                Assert.True(Saved(user).ChangePasswordOnFirstLogon);
            }
            finally { Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA")); }
        }

        /// <summary>#31, 3: the new password at the first logon.</summary>
        [Fact]
        public void AWorkerToChangeHisPasswordIsAskedForANewOneInTheLogonWindow()
        {
            string user = Worker("uno", true);
            try
            {
                // The window is made here so its view can be read after the first OK. That view
                // then asks for the new password instead of logging on.
                Window logon = app.App.CreateLogonWindow();
                Assert.Null(app.Logon(user, "uno", "AGENZIA GENERICA", logon));
                var parameters = Assert.IsType<ChangePasswordOnLogonParameters>(logon.View.CurrentObject);
                parameters.NewPassword = parameters.ConfirmPassword = "due";
                Accept(logon);
                Assert.False(Saved(user).ChangePasswordOnFirstLogon);
                // The old password is now refused.
                Assert.Equal("Nome utente non valido.", app.Logon(user, "uno", "AGENZIA GENERICA"));
                Assert.Null(app.Logon(user, "due", "AGENZIA GENERICA"));
            }
            finally { Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA")); }
        }

        /// <summary>#31, 4: a worker made inactive is refused in the logon window.</summary>
        [Fact]
        public void AWorkerMadeInactiveCannotLogOn()
        {
            string user = Worker("uno");
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                space.FindObject<Lavoratore>(new BinaryOperator("UserName", user)).IsActive = false;
                space.CommitChanges();
            }
            Assert.Equal("The user is not active.", app.Logon(user, "uno", "AGENZIA GENERICA"));
            // A refused logon leaves the previous user, Admin, logged on.
            Assert.Equal("Admin", ((Lavoratore)SecuritySystem.CurrentUser).UserName);
        }
    }
}
