// Stand-in for the application framework's persistent security role and its contracts
// (DevExpress.Persistent.BaseImpl.PermissionPolicy). A stand-in: name and administrative flag.
using System.Collections.Generic;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Base
{
    public interface IPermissionPolicyRole
    {
        string Name { get; }
        bool IsAdministrative { get; }
    }

    public interface IPermissionPolicyUser
    {
        IEnumerable<IPermissionPolicyRole> Roles { get; }
    }

    public interface IPermissionPolicyRoleWithUsers
    {
        IEnumerable<IPermissionPolicyUser> Users { get; }
    }
}

namespace DevExpress.Persistent.BaseImpl.PermissionPolicy
{
    public abstract partial class PermissionPolicyRoleBase : BaseObject, IPermissionPolicyRole, ISecurityRole
    {
        string name;
        bool isAdministrative;
        protected PermissionPolicyRoleBase(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        public bool IsAdministrative { get { return isAdministrative; } set { SetPropertyValue("IsAdministrative", ref isAdministrative, value); } }
    }
}
