// Stand-in for the application framework's audit-trail service and module
// (DevExpress.Persistent.AuditTrail, DevExpress.ExpressApp.AuditTrail). A stand-in: the settings
// name the audited classes and members; the program customises them through the service's event,
// which the module raises at the application's Setup.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;

namespace DevExpress.Persistent.AuditTrail
{
    /// <summary>The audited classes, each with its audited members (none listed: all of them).</summary>
    public class AuditTrailSettings
    {
        readonly Dictionary<Type, string[]> types = new Dictionary<Type, string[]>();
        public IEnumerable<Type> Types { get { return types.Keys; } }
        public void Clear() { types.Clear(); }

        /// <summary>Audits the members of the type; a name that is no member of the type is refused.</summary>
        public void AddType(Type type, params string[] members)
        {
            foreach (string m in members)
                if (type.GetProperty(m) == null) throw new ArgumentException("The type " + type.FullName + " has no member '" + m + "' to audit.", "members");
            types[type] = members;
        }

        public bool IsAudited(Type type, string member)
        {
            return types.TryGetValue(type, out string[] m) && (m.Length == 0 || m.Contains(member));
        }
    }

    public class CustomizeAuditTrailSettingsEventArgs : EventArgs
    {
        public CustomizeAuditTrailSettingsEventArgs(AuditTrailSettings settings) { AuditTrailSettings = settings; }
        public AuditTrailSettings AuditTrailSettings { get; }
    }

    public delegate void CustomizeAuditSettingsEventHandler(object sender, CustomizeAuditTrailSettingsEventArgs e);

    public partial class AuditTrailService
    {
        public static AuditTrailService Instance { get; } = new AuditTrailService();
        public AuditTrailSettings Settings { get; } = new AuditTrailSettings();
        public event CustomizeAuditSettingsEventHandler CustomizeAuditTrailSettings;

        /// <summary>Every given persistent class audited in full, then the handlers' changes.</summary>
        public void SetupSettings(IEnumerable<Type> persistentTypes)
        {
            Settings.Clear();
            foreach (var t in persistentTypes) Settings.AddType(t);
            CustomizeAuditTrailSettings?.Invoke(this, new CustomizeAuditTrailSettingsEventArgs(Settings));
        }
    }
}

namespace DevExpress.ExpressApp.AuditTrail
{
    public sealed partial class AuditTrailModule : ModuleBase
    {
        public override void Setup(XafApplication application)
        {
            base.Setup(application);
            Persistent.AuditTrail.AuditTrailService.Instance.SetupSettings(application.BusinessTypes.Where(t => typeof(DevExpress.Xpo.PersistentBase).IsAssignableFrom(t)));
        }
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return Type.EmptyTypes; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return new[] { typeof(DevExpress.Persistent.BaseImpl.AuditDataItemPersistent) }; }
    }
}
