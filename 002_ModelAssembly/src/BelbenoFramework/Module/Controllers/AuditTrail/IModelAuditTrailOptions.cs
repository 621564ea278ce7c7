using DevExpress.ExpressApp.Model;

namespace BelbenoFramework.Module.Controllers.AuditTrail
{
    /// <summary>
    /// Both types are empty: code may name them, but they add no model properties.
    /// </summary>
    public enum AuditTrailOption { }
    public interface IModelAuditTrailOptions : IModelNode { }
}
