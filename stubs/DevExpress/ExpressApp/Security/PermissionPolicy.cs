// Stand-in for the application framework's persistent permission objects and model differences
// (DevExpress.Persistent.BaseImpl.PermissionPolicy, DevExpress.Persistent.BaseImpl). A stand-in:
// a role keeps its type permissions; each holds the states of its operations and its object and
// member permissions.
using System;
using System.Linq;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl.PermissionPolicy
{
    public abstract partial class PermissionPolicyRoleBase
    {
        SecurityPermissionPolicy permissionPolicy;
        public SecurityPermissionPolicy PermissionPolicy { get { return permissionPolicy; } set { SetPropertyValue("PermissionPolicy", ref permissionPolicy, value); } }
        [Association("Role-TypePermissions"), Aggregated]
        public XPCollection<PermissionPolicyTypePermissionObject> TypePermissions { get { return GetCollection<PermissionPolicyTypePermissionObject>("TypePermissions"); } }
    }

    /// <summary>Operation states ("Read;Write" …) kept one per operation.</summary>
    public abstract class PermissionStates : BaseObject
    {
        SecurityPermissionState? readState, writeState, createState, deleteState, navigateState;
        protected PermissionStates(Session session) : base(session) { }
        public SecurityPermissionState? ReadState { get { return readState; } set { SetPropertyValue("ReadState", ref readState, value); } }
        public SecurityPermissionState? WriteState { get { return writeState; } set { SetPropertyValue("WriteState", ref writeState, value); } }
        public SecurityPermissionState? CreateState { get { return createState; } set { SetPropertyValue("CreateState", ref createState, value); } }
        public SecurityPermissionState? DeleteState { get { return deleteState; } set { SetPropertyValue("DeleteState", ref deleteState, value); } }
        public SecurityPermissionState? NavigateState { get { return navigateState; } set { SetPropertyValue("NavigateState", ref navigateState, value); } }

        public void SetState(string operations, SecurityPermissionState state)
        {
            foreach (string op in operations.Split(';').Select(o => o.Trim()).Where(o => o.Length > 0))
                GetType().GetProperty(op + "State").SetValue(this, (SecurityPermissionState?)state);
        }
    }

    public class PermissionPolicyTypePermissionObject : PermissionStates
    {
        PermissionPolicyRoleBase role;
        string targetTypeName;
        public PermissionPolicyTypePermissionObject(Session session) : base(session) { }
        [Association("Role-TypePermissions")]
        public PermissionPolicyRoleBase Role { get { return role; } set { SetPropertyValue("Role", ref role, value); } }
        public string TargetTypeFullName { get { return targetTypeName; } set { SetPropertyValue("TargetTypeFullName", ref targetTypeName, value); } }
        [NonPersistent]
        public Type TargetType
        {
            get { return targetTypeName == null ? null : AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(targetTypeName)).FirstOrDefault(t => t != null); }
            set { TargetTypeFullName = value?.FullName; }
        }
        [Association("Type-ObjectPermissions"), Aggregated]
        public XPCollection<PermissionPolicyObjectPermissionsObject> ObjectPermissions { get { return GetCollection<PermissionPolicyObjectPermissionsObject>("ObjectPermissions"); } }
        [Association("Type-MemberPermissions"), Aggregated]
        public XPCollection<PermissionPolicyMemberPermissionsObject> MemberPermissions { get { return GetCollection<PermissionPolicyMemberPermissionsObject>("MemberPermissions"); } }
    }

    public class PermissionPolicyObjectPermissionsObject : PermissionStates
    {
        PermissionPolicyTypePermissionObject typePermission;
        string criteria;
        public PermissionPolicyObjectPermissionsObject(Session session) : base(session) { }
        [Association("Type-ObjectPermissions")]
        public PermissionPolicyTypePermissionObject TypePermissionObject { get { return typePermission; } set { SetPropertyValue("TypePermissionObject", ref typePermission, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
    }

    public class PermissionPolicyMemberPermissionsObject : PermissionStates
    {
        PermissionPolicyTypePermissionObject typePermission;
        string criteria, members;
        public PermissionPolicyMemberPermissionsObject(Session session) : base(session) { }
        [Association("Type-MemberPermissions")]
        public PermissionPolicyTypePermissionObject TypePermissionObject { get { return typePermission; } set { SetPropertyValue("TypePermissionObject", ref typePermission, value); } }
        public string Members { get { return members; } set { SetPropertyValue("Members", ref members, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
    }

    public class PermissionPolicyRole : PermissionPolicyRoleBase
    {
        public PermissionPolicyRole(Session session) : base(session) { }
        public void AddObjectPermission<T>(string operations, string criteria, SecurityPermissionState state) { PermissionSettingHelper.AddObjectPermission<T>(this, operations, criteria, state); }
        public void AddMemberPermission<T>(string operations, string members, string criteria, SecurityPermissionState state) { PermissionSettingHelper.AddMemberPermission<T>(this, operations, members, criteria, state); }
        public void AddTypePermissionsRecursively<T>(string operations, SecurityPermissionState state) { PermissionSettingHelper.AddTypePermission<T>(this, operations, state); }
    }

    public class PermissionPolicyUser : BaseObject
    {
        string userName;
        public PermissionPolicyUser(Session session) : base(session) { }
        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
    }
}

namespace DevExpress.Persistent.BaseImpl
{
    /// <summary>A user's stored changes to the application model, by aspect (language).</summary>
    public class ModelDifference : BaseObject
    {
        string userId, contextId;
        public ModelDifference(Session session) : base(session) { }
        public string UserId { get { return userId; } set { SetPropertyValue("UserId", ref userId, value); } }
        public string ContextId { get { return contextId; } set { SetPropertyValue("ContextId", ref contextId, value); } }
        [Association("ModelDifference-Aspects"), Aggregated]
        public XPCollection<ModelDifferenceAspect> Aspects { get { return GetCollection<ModelDifferenceAspect>("Aspects"); } }
    }

    public class ModelDifferenceAspect : BaseObject
    {
        string name, xml;
        ModelDifference owner;
        public ModelDifferenceAspect(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string Xml { get { return xml; } set { SetPropertyValue("Xml", ref xml, value); } }
        [Association("ModelDifference-Aspects")]
        public ModelDifference Owner { get { return owner; } set { SetPropertyValue("Owner", ref owner, value); } }
    }
}
