// Stand-in for the application framework's password actions (DevExpress.ExpressApp.Security:
// Change My Password, Reset Password and their parameter objects, the new password asked at the
// first logon). A stand-in written from the program's user class: each works through the user's
// IAuthenticationStandardUser members (SetPassword, ComparePassword, ChangePasswordOnFirstLogon).
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Security
{
    /// <summary>A new password, given twice (asked at the first logon).</summary>
    public class ChangePasswordOnLogonParameters
    {
        [PasswordPropertyText(true)] public string NewPassword { get; set; }
        [PasswordPropertyText(true)] public string ConfirmPassword { get; set; }

        /// <summary>On a new object space: the user's new password (refused when the two differ), ChangePasswordOnFirstLogon off, saved.</summary>
        internal void SetPassword(XafApplication application, object user)
        {
            using (IObjectSpace space = application.CreateObjectSpace())
            {
                var u = (IAuthenticationStandardUser)space.GetObject(user);
                if (this is ChangePasswordParameters p && !u.ComparePassword(p.OldPassword)) throw new UserFriendlyException("The old password is wrong.");
                if ((NewPassword ?? "") != (ConfirmPassword ?? "")) throw new UserFriendlyException("The new password and its confirmation differ.");
                u.SetPassword(NewPassword ?? "");
                u.ChangePasswordOnFirstLogon = false;
                space.CommitChanges();
            }
        }
    }

    /// <summary>Change My Password: the old password, then the new one twice.</summary>
    public class ChangePasswordParameters : ChangePasswordOnLogonParameters
    {
        [PasswordPropertyText(true)] public string OldPassword { get; set; }
    }

    public class ResetPasswordParameters
    {
        [PasswordPropertyText(true)] public string Password { get; set; }
    }

    /// <summary>Change My Password (main window) for the logged-on user: a refusal stays in the popup with its message.</summary>
    public class ChangePasswordController : WindowController
    {
        public ChangePasswordController()
        {
            TargetWindowType = WindowType.Main;
            changeMyPasswordAction = new PopupWindowShowAction(this, "ChangePasswordByUser", PredefinedCategory.Edit) { Caption = "Change My Password" };
            changeMyPasswordAction.CustomizePopupWindowParams += (s, e) =>
            {
                e.View = Application.CreateDetailView(Application.CreateObjectSpace(), new ChangePasswordParameters(), true);
                e.DialogController.Accepting += (d, a) =>
                {
                    Window popup = ((DialogController)d).Window;
                    try { ((ChangePasswordParameters)popup.View.CurrentObject).SetPassword(Application, Application.Security.User); popup.LogonError = null; }
                    catch (UserFriendlyException ex) { popup.LogonError = ex.Message; a.Cancel = true; }
                };
            };
        }
        readonly PopupWindowShowAction changeMyPasswordAction;
        protected override void OnActivated() { base.OnActivated(); changeMyPasswordAction.Active["User"] = Application.Security?.User is IAuthenticationStandardUser; }
    }

    /// <summary>Reset Password on a user's list or detail view, for administrators: the new password is set and the view's object space saved.</summary>
    public class ResetPasswordController : ViewController<ObjectView>
    {
        public ResetPasswordController()
        {
            TargetObjectType = typeof(IAuthenticationStandardUser);
            resetPasswordAction = new PopupWindowShowAction(this, "ResetPassword", PredefinedCategory.Edit) { Caption = "Reset Password", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            resetPasswordAction.CustomizePopupWindowParams += (s, e) => e.View = Application.CreateDetailView(Application.CreateObjectSpace(), new ResetPasswordParameters(), true);
            resetPasswordAction.Execute += (s, e) =>
            {
                ((IAuthenticationStandardUser)e.CurrentObject).SetPassword(((ResetPasswordParameters)e.PopupWindowViewCurrentObject).Password ?? "");
                View.ObjectSpace.CommitChanges();
            };
        }
        readonly PopupWindowShowAction resetPasswordAction;
        protected override void OnActivated() { base.OnActivated(); resetPasswordAction.Active["IsAdministrator"] = (Application.Security as SecurityStrategy)?.IsAdministrator == true; }
    }
}
