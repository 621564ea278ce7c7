// Stand-in for the application framework's security contracts (DevExpress.ExpressApp.Security).
// A stand-in: the interfaces the project's user and role classes implement.
using System;
using System.Collections.Generic;

namespace DevExpress.ExpressApp.Security
{
    public interface ISecurityUser
    {
        string UserName { get; }
        bool IsActive { get; }
    }

    public interface IAuthenticationStandardUser
    {
        string UserName { get; }
        bool ChangePasswordOnFirstLogon { get; set; }
        bool ComparePassword(string password);
        void SetPassword(string password);
    }

    public interface ISecurityRole
    {
        string Name { get; }
    }

    public interface ISecurityUserWithRoles
    {
        IList<ISecurityRole> Roles { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SecurityBrowsableAttribute : Attribute { }
}
