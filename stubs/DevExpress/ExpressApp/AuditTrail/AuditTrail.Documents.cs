// Stand-in for the application framework's custom audit data (DevExpress.Persistent.AuditTrail:
// AuditDataItem, AuditOperationType, AuditTrailService.AddCustomAuditData/SaveAuditData). A
// stand-in: custom entries wait per session and are written as audit records on save.
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace DevExpress.Persistent.AuditTrail
{
    public enum AuditOperationType { CustomData = 9 }

    public class AuditDataItem
    {
        public AuditDataItem(object auditObject, IMemberInfo memberInfo, object oldValue, object newValue, AuditOperationType operationType)
        {
            AuditObject = auditObject; MemberInfo = memberInfo; OldValue = oldValue; NewValue = newValue; OperationType = operationType;
        }
        public object AuditObject { get; }
        public IMemberInfo MemberInfo { get; }
        public object OldValue { get; }
        public object NewValue { get; }
        public AuditOperationType OperationType { get; }
    }

    public partial class AuditTrailService
    {
        readonly Dictionary<Session, List<AuditDataItem>> pending = new Dictionary<Session, List<AuditDataItem>>();

        public void AddCustomAuditData(Session session, AuditDataItem item)
        {
            if (!pending.TryGetValue(session, out List<AuditDataItem> list)) pending[session] = list = new List<AuditDataItem>();
            list.Add(item);
        }

        /// <summary>Writes the session's waiting entries as audit records, for the current user, and commits them.</summary>
        public void SaveAuditData(Session session)
        {
            if (!pending.TryGetValue(session, out List<AuditDataItem> list)) return;
            pending.Remove(session);
            foreach (AuditDataItem item in list)
                new AuditDataItemPersistent(session)
                {
                    ModifiedOn = DateTime.Now, UserName = (ExpressApp.SecuritySystem.CurrentUser as ExpressApp.Security.ISecurityUser)?.UserName, OperationType = item.OperationType.ToString(),
                    OldValue = Convert.ToString(item.OldValue), NewValue = Convert.ToString(item.NewValue),
                    AuditedObjectKey = Convert.ToString(session.GetKeyValue(item.AuditObject)),
                };
            (session as UnitOfWork)?.CommitChanges();
        }
    }
}
