// Stand-in for the application framework's core types used by business objects
// (DevExpress.ExpressApp: object space contract, security system access, user-facing errors).
// A stand-in: minimal declarations; the application itself comes in later work.
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp
{
    public class UserFriendlyException : Exception
    {
        public UserFriendlyException(string message) : base(message) { }
        public UserFriendlyException(Exception exception) : base(exception.Message, exception) { }
        public UserFriendlyException(string message, Exception innerException) : base(message, innerException) { }
    }

    public partial interface IObjectSpace : IDisposable
    {
        T FindObject<T>(CriteriaOperator criteria);
        T GetObjectByKey<T>(object key);
        T CreateObject<T>();
        void Delete(object obj);
        void CommitChanges();
        void Rollback();
    }

    /// <summary>The security strategy that logged the user on.</summary>
    public interface ISecurityStrategyBase
    {
        object User { get; }
        object UserId { get; }
    }

    public static class SecuritySystem
    {
        public static ISecurityStrategyBase Instance { get; private set; }
        public static void SetInstance(ISecurityStrategyBase instance) { Instance = instance; }
        public static object CurrentUser { get { return Instance?.User; } }
        public static object CurrentUserId { get { return Instance?.UserId; } }
    }
}
