// Stand-in for the application framework's object spaces (DevExpress.ExpressApp: IObjectSpace,
// IObjectSpaceProvider; DevExpress.ExpressApp.Xpo: XPObjectSpace, XPObjectSpaceProvider).
// A stand-in: an object space is a UnitOfWork on the provider's data layer, with its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace DevExpress.ExpressApp
{
    public partial interface IObjectSpace
    {
        object CreateObject(Type type);
        IList<T> GetObjects<T>();
        IList<T> GetObjects<T>(CriteriaOperator criteria);
        IList GetObjects(Type type, CriteriaOperator criteria);
        T GetObject<T>(T obj);
        bool IsNewObject(object obj);
        bool IsModified { get; }
        void Refresh();
        event EventHandler<CancelEventArgs> Committing;
        event EventHandler Committed;
        event EventHandler ModifiedChanged;
        event EventHandler<ObjectsManipulatingEventArgs> ObjectDeleted;
        event EventHandler Disposed;
    }

    public class ObjectsManipulatingEventArgs : EventArgs
    {
        public ObjectsManipulatingEventArgs(IList objects) { Objects = objects; }
        public IList Objects { get; }
    }

    /// <summary>An object that is told the object space it lives in.</summary>
    public interface IObjectSpaceLink
    {
        IObjectSpace ObjectSpace { get; set; }
    }

    public interface IObjectSpaceProvider
    {
        string ConnectionString { get; }
        IObjectSpace CreateObjectSpace();
        IDataLayer DataLayer { get; }
    }
}

namespace DevExpress.ExpressApp.Xpo
{
    public partial class XPObjectSpace
    {
        bool modified, hooked;
        public event EventHandler<CancelEventArgs> Committing;
        public event EventHandler Committed;
        EventHandler modifiedChanged;
        public event EventHandler ModifiedChanged { add { Hook(); modifiedChanged += value; } remove { modifiedChanged -= value; } }
        public event EventHandler<ObjectsManipulatingEventArgs> ObjectDeleted;
        public event EventHandler Disposed;

        void Hook()
        {
            if (hooked) return;
            hooked = true;
            Session.ObjectChanged += (s, e) => SetModified(true);
        }

        void SetModified(bool value)
        {
            if (modified == value) return;
            modified = value;
            modifiedChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool IsModified { get { Hook(); return modified || Session.GetObjectsToSave().Count > 0 || Session.GetObjectsToDelete().Count > 0; } }

        public object CreateObject(Type type)
        {
            Hook();
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Session) }, null);
            object obj = ctor != null ? ctor.Invoke(new object[] { Session }) : Activator.CreateInstance(type);
            if (obj is IObjectSpaceLink link) link.ObjectSpace = this;
            SetModified(true);
            return obj;
        }

        public IList<T> GetObjects<T>() { return GetObjects<T>(null); }
        public IList<T> GetObjects<T>(CriteriaOperator criteria) { Hook(); return (IList<T>)Activator.CreateInstance(typeof(XPCollection<>).MakeGenericType(typeof(T)), Session, criteria, new SortProperty[0]); }
        public IList GetObjects(Type type, CriteriaOperator criteria)
        {
            Hook();
            return new ArrayList(Session.GetObjects(Session.GetClassInfo(type), criteria, null, 0, false, false));
        }

        public T GetObject<T>(T obj)
        {
            var pb = obj as PersistentBase;
            if (pb == null || pb.Session == Session) return obj;
            return (T)Session.GetObjectByKey(obj.GetType(), pb.Session.GetKeyValue(obj));
        }

        public bool IsNewObject(object obj) { return Session.IsNewObject(obj); }

        public void Refresh()
        {
            Session.RollbackTransaction();
            Session.ReloadLoaded();
            SetModified(false);
        }

        /// <summary>Raises Committing (which may cancel), saves the unit of work, then raises Committed.</summary>
        internal void DoCommit()
        {
            Hook();
            var args = new CancelEventArgs();
            Committing?.Invoke(this, args);
            if (args.Cancel) return;
            var deleted = new ArrayList(Session.GetObjectsToDelete());
            Session.CommitChanges();
            if (deleted.Count > 0) ObjectDeleted?.Invoke(this, new ObjectsManipulatingEventArgs(deleted));
            SetModified(false);
            Committed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseDisposed() { Disposed?.Invoke(this, EventArgs.Empty); }
    }

    public class XPObjectSpaceProvider : IObjectSpaceProvider
    {
        IDataLayer dataLayer;
        /// <summary>
        /// The connection argument is ignored in this stub, unlike the framework's provider, which
        /// uses it when it is not null.
        /// </summary>
        public XPObjectSpaceProvider(string connectionString, System.Data.IDbConnection connection) { ConnectionString = connectionString; }
        /// <summary>
        /// threadSafe is ignored: the layer here is always a ThreadSafeDataLayer, while the
        /// framework makes a simple data layer when it is false.
        /// </summary>
        public XPObjectSpaceProvider(string connectionString, System.Data.IDbConnection connection, bool threadSafe) : this(connectionString, connection) { }
        public string ConnectionString { get; }

        /// <summary>The data layer on the connection string, made at first use; the schema is made as objects are saved.</summary>
        public IDataLayer DataLayer
        {
            get { return dataLayer ?? (dataLayer = new ThreadSafeDataLayer(new DevExpress.Xpo.Metadata.ReflectionDictionary(), XpoDefault.GetConnectionProvider(ConnectionString, AutoCreateOption.DatabaseAndSchema))); }
        }

        public IObjectSpace CreateObjectSpace() { return new XPObjectSpace(new UnitOfWork(DataLayer)); }
    }
}
