// Stand-in for the application framework's security system (DevExpress.ExpressApp.Security:
// authentication, the security strategy, permission settings of roles). A stand-in written from
// the program's calls: logon runs the authentication on an object space; the role permissions are
// persistent objects linked to the role.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;

namespace DevExpress.ExpressApp.Security.Strategy { }

namespace DevExpress.ExpressApp.Security
{
    public class AuthenticationException : Exception
    {
        public AuthenticationException(string userName, string message) : base(message) { UserName = userName; }
        public string UserName { get; }
    }

    public interface IAuthenticationStandard { }

    public abstract class AuthenticationBase
    {
        public abstract object Authenticate(IObjectSpace objectSpace);
        public virtual void Logoff() { }
        public virtual void ClearSecuredLogonParameters() { }
        public virtual IList<Type> GetBusinessClasses() { return Type.EmptyTypes; }
        public virtual bool AskLogonParametersViaUI { get { return false; } }
        public virtual object LogonParameters { get { return null; } }
        public virtual bool IsLogoffEnabled { get { return false; } }
    }

    /// <summary>Logs a user on through its authentication and keeps who is logged on.</summary>
    public class SecurityStrategy : ISecurityStrategyBase
    {
        public const string AdministratorRoleName = "Administrators";
        public SecurityStrategy(Type userType, Type roleType, AuthenticationBase authentication) { UserType = userType; RoleType = roleType; Authentication = authentication; }
        public Type UserType { get; }
        public Type RoleType { get; }
        public AuthenticationBase Authentication { get; }
        public object User { get; private set; }
        public object UserId { get { return User == null ? null : ((DevExpress.Xpo.PersistentBase)User).Session.GetKeyValue(User); } }
        public string UserName { get { return (User as ISecurityUser)?.UserName; } }
        public object LogonParameters { get { return Authentication.LogonParameters; } }
        /// <summary>True when the user has a role marked administrative.</summary>
        public bool IsAdministrator { get { return (User as IPermissionPolicyUser)?.Roles.Any(r => r.IsAdministrative) == true; } }

        /// <summary>The user the authentication gives; a user who is not active is refused.</summary>
        public void Logon(IObjectSpace objectSpace)
        {
            object user = Authentication.Authenticate(objectSpace);
            Authentication.ClearSecuredLogonParameters();
            if (user is ISecurityUser u && !u.IsActive) throw new AuthenticationException(u.UserName, "The user is not active.");
            User = user;
        }

        public void Logoff() { Authentication.Logoff(); User = null; }
    }

    public class SecurityStrategyComplex : SecurityStrategy
    {
        public SecurityStrategyComplex(Type userType, Type roleType, AuthenticationBase authentication) : base(userType, roleType, authentication) { }
    }

    public static class EditModelPermission
    {
        public static bool AlwaysGranted { get; set; }
    }

    public static class SecurityOperators
    {
        public const string Read = "Read", Write = "Write", Create = "Create", Delete = "Delete", Navigate = "Navigate";
    }

    /// <summary>Adds permissions to a role: a type permission per class, with object and member permissions under it.</summary>
    public static class PermissionSettingHelper
    {
        public static PermissionPolicyTypePermissionObject AddTypePermission<T>(PermissionPolicyRoleBase role, string operations, SecurityPermissionState state)
        {
            var p = TypePermission<T>(role);
            p.SetState(operations, state);
            return p;
        }

        public static PermissionPolicyObjectPermissionsObject AddObjectPermission<T>(PermissionPolicyRoleBase role, string operations, string criteria, SecurityPermissionState state)
        {
            var p = new PermissionPolicyObjectPermissionsObject(role.Session) { Criteria = criteria, TypePermissionObject = TypePermission<T>(role) };
            p.SetState(operations, state);
            return p;
        }

        public static PermissionPolicyMemberPermissionsObject AddMemberPermission<T>(PermissionPolicyRoleBase role, string operations, string members, string criteria, SecurityPermissionState state)
        {
            var p = new PermissionPolicyMemberPermissionsObject(role.Session) { Members = members, Criteria = criteria, TypePermissionObject = TypePermission<T>(role) };
            p.SetState(operations, state);
            return p;
        }

        static PermissionPolicyTypePermissionObject TypePermission<T>(PermissionPolicyRoleBase role)
        {
            return role.TypePermissions.FirstOrDefault(p => p.TargetType == typeof(T))
                ?? new PermissionPolicyTypePermissionObject(role.Session) { TargetType = typeof(T), Role = role };
        }
    }
}

namespace DevExpress.Persistent.Base
{
    public enum SecurityPermissionPolicy { DenyAllByDefault, ReadOnlyAllByDefault, AllowAllByDefault }
    public enum SecurityPermissionState { Allow, Deny }
}
