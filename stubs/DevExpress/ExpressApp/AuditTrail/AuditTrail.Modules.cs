// Stand-in for the application framework's audit-trail recording (DevExpress.Persistent.AuditTrail:
// the service's session audit; DevExpress.ExpressApp.AuditTrail:
// the controller that audits the object spaces of views). A stand-in: changes of the audited
// members are collected per session and written as AuditDataItemPersistent rows in the same commit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Persistent.AuditTrail
{
    public partial class AuditTrailService
    {
        class Change { public object Object; public string Operation, PropertyName; public object OldValue, NewValue; }
        readonly Dictionary<Session, List<Change>> changes = new Dictionary<Session, List<Change>>();

        /// <summary>From now on the session's changes of audited members are collected until they are written.</summary>
        public void BeginSessionAudit(Session session)
        {
            lock (changes)
            {
                if (changes.ContainsKey(session)) return;
                changes[session] = new List<Change>();
            }
            session.ObjectChanged += (s, e) =>
            {
                lock (changes) if (!changes.ContainsKey(session)) return;
                if (e.Object is AuditDataItemPersistent || e.PropertyName == null || !Settings.IsAudited(e.Object.GetType(), e.PropertyName)) return;
                string operation = session.IsNewObject(e.Object) ? "ObjectCreated" : "ObjectChanged";
                lock (changes) changes[session].Add(new Change { Object = e.Object, Operation = operation, PropertyName = e.PropertyName, OldValue = e.OldValue, NewValue = e.NewValue });
            };
        }

        /// <summary>The session is no longer audited (its object space is gone).</summary>
        internal void EndSessionAudit(Session session) { lock (changes) changes.Remove(session); }

        /// <summary>The collected changes as audit rows in the session, saved with its commit.</summary>
        internal void WriteChanges(Session session)
        {
            List<Change> list;
            lock (changes) { if (!changes.TryGetValue(session, out list)) return; changes[session] = new List<Change>(); }
            string user = (SecuritySystem.CurrentUser as ISecurityUser)?.UserName;
            foreach (var c in list.Where(c => !session.IsObjectMarkedDeleted(c.Object)))
                new AuditDataItemPersistent(session)
                {
                    ModifiedOn = DateTime.Now, UserName = user, OperationType = c.Operation, PropertyName = c.PropertyName,
                    OldValue = Convert.ToString(c.OldValue), NewValue = Convert.ToString(c.NewValue), AuditedObjectKey = Convert.ToString(session.GetKeyValue(c.Object))
                };
        }
    }
}

namespace DevExpress.ExpressApp.AuditTrail
{
    public sealed partial class AuditTrailModule
    {
        public AuditTrailModule() { RequiredModuleTypes.Add(typeof(AuditTrailViewsModule)); }
    }

    /// <summary>The audit trail's controller, brought in with the audit-trail module.</summary>
    internal sealed class AuditTrailViewsModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(AuditTrailViewController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }

    /// <summary>Audits the view's object space: changes are collected and written when it commits.</summary>
    public class AuditTrailViewController : ViewController<ObjectView>
    {
        IObjectSpace space;
        protected override void OnActivated()
        {
            base.OnActivated();
            space = View.ObjectSpace;
            Persistent.AuditTrail.AuditTrailService.Instance.BeginSessionAudit(((XPObjectSpace)space).Session);
            space.Committing += ObjectSpace_Committing;
            space.Disposed += ObjectSpace_Disposed;
        }
        protected override void OnDeactivated() { space.Committing -= ObjectSpace_Committing; base.OnDeactivated(); }
        void ObjectSpace_Disposed(object sender, EventArgs e) { Persistent.AuditTrail.AuditTrailService.Instance.EndSessionAudit(((XPObjectSpace)sender).Session); }
        void ObjectSpace_Committing(object sender, CancelEventArgs e) { Persistent.AuditTrail.AuditTrailService.Instance.WriteChanges(((XPObjectSpace)sender).Session); }
    }
}
