/*
 * Defines a persisted security role whose members are Lavoratore objects. They are linked through
 * an XPO association and handed to the permission-policy security system as the role's user list.
 * An appearance rule also hides the Delete action in one list view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Hides Delete only in the Lavoratore_EmployeeRoles_ListView context.
    /// </summary>
    [ImageName("BO_Role")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("DeleteHiddenEmployeeRole", TargetItems = "Delete", Context = "Lavoratore_EmployeeRoles_ListView", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, AppearanceItemType = "Action")]
    public class EmployeeRole : PermissionPolicyRoleBase, IPermissionPolicyRoleWithUsers
    {
        public EmployeeRole(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO pairs both ends of this collection by the association name, so the Lavoratore side
        /// must use the same string.
        /// </summary>
        [Association("Employees-EmployeeRoles")]
        public XPCollection<Lavoratore> Employees
        {
            get
            {
                return GetCollection<Lavoratore>("Employees");
            }
        }
        IEnumerable<IPermissionPolicyUser> IPermissionPolicyRoleWithUsers.Users
        {
            // OfType skips any member not implementing IPermissionPolicyUser instead of throwing.
            get { return Employees.OfType<IPermissionPolicyUser>(); }
        }
    }
}
