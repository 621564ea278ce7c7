// Stand-in for the application framework's audit-trail records (DevExpress.Persistent.BaseImpl).
// A stand-in: one persistent row per recorded change, found again by the audited object's key.
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public class AuditDataItemPersistent : BaseObject
    {
        DateTime modifiedOn;
        string userName, operationType, propertyName, oldValue, newValue, auditedObjectKey;
        public AuditDataItemPersistent(Session session) : base(session) { }
        public DateTime ModifiedOn { get { return modifiedOn; } set { SetPropertyValue("ModifiedOn", ref modifiedOn, value); } }
        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
        public string OperationType { get { return operationType; } set { SetPropertyValue("OperationType", ref operationType, value); } }
        public string PropertyName { get { return propertyName; } set { SetPropertyValue("PropertyName", ref propertyName, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string OldValue { get { return oldValue; } set { SetPropertyValue("OldValue", ref oldValue, value); } }
        [Size(SizeAttribute.Unlimited)]
        public string NewValue { get { return newValue; } set { SetPropertyValue("NewValue", ref newValue, value); } }
        [Indexed]
        public string AuditedObjectKey { get { return auditedObjectKey; } set { SetPropertyValue("AuditedObjectKey", ref auditedObjectKey, value); } }
    }

    public class AuditedObjectWeakReference
    {
        /// <summary>The audit records kept for one object, newest first.</summary>
        public static XPCollection<AuditDataItemPersistent> GetAuditTrail(Session session, object auditedObject)
        {
            var trail = new XPCollection<AuditDataItemPersistent>(session, new BinaryOperator("AuditedObjectKey", Convert.ToString(session.GetKeyValue(auditedObject))));
            trail.Sorting.Add(new SortProperty("ModifiedOn", DevExpress.Xpo.DB.SortingDirection.Descending));
            return trail;
        }
    }
}
