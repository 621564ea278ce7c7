// Stand-in for the application framework's object space over the object store
// (DevExpress.ExpressApp.Xpo.XPObjectSpace). A stand-in: hands each call on to its UnitOfWork.
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Xpo
{
    public partial class XPObjectSpace : IObjectSpace
    {
        public XPObjectSpace(UnitOfWork unitOfWork) { Session = unitOfWork; }
        public UnitOfWork Session { get; }
        public T FindObject<T>(CriteriaOperator criteria) { return Session.FindObject<T>(PersistentCriteriaEvaluationBehavior.InTransaction, criteria); }
        public T GetObjectByKey<T>(object key) { return Session.GetObjectByKey<T>(key); }
        public T CreateObject<T>() { return (T)Activator.CreateInstance(typeof(T), Session); }
        public void Delete(object obj) { Session.Delete(obj); }
        public void CommitChanges() { DoCommit(); }
        public void Rollback() { Session.RollbackTransaction(); }
        public void Dispose() { Session.Dispose(); RaiseDisposed(); }
    }
}
