// Stand-in for the vendor's XPO object store: the persistent base classes (change notification,
// property storage, collections, hooks, evaluation of criteria and aliases). Written from the program's use; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(object obj, string propertyName, object oldValue, object newValue)
        {
            Object = obj; PropertyName = propertyName; OldValue = oldValue; NewValue = newValue;
        }
        public object Object { get; private set; }
        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);

    public abstract class PersistentBase : INotifyPropertyChanged
    {
        readonly Session session;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, XPBaseCollection> collections = new Dictionary<string, XPBaseCollection>();
        readonly Dictionary<string, object> lists = new Dictionary<string, object>();
        int loading;

        protected PersistentBase(Session session)
        {
            this.session = session ?? XpoDefault.Session ?? new Session();
            if (this.session.IsObjectLoading(GetType())) { loading = 1; return; }
            this.session.RegisterNewObject(this);
            AfterConstruction();
        }

        public event ObjectChangeEventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public Session Session { get { return session; } }
        public XPClassInfo ClassInfo { get { return XPDictionary.Info(GetType()); } }
        public bool IsLoading { get { return loading > 0; } }
        public bool IsSaving { get; internal set; }
        public bool IsDeleted { get; internal set; }
        public object This { get { return this; } }
        internal int OptimisticLockField { get; set; }
        internal bool IsObjectNew { get; set; }
        internal IEnumerable<XPBaseCollection> LoadedCollections { get { return collections.Values; } }
        internal void BeginLoading() { loading++; }
        internal void EndLoading() { loading--; }

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoaded() { }
        internal void DoSaving() { OnSaving(); }
        internal void DoSaved() { OnSaved(); }
        internal void DoDeleting() { OnDeleting(); }
        internal void DoDeleted() { OnDeleted(); }
        internal void DoLoaded() { OnLoaded(); }

        protected void OnChanged(string propertyName) { OnChanged(propertyName, null, null); }

        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (IsLoading) return;
            var member = propertyName == null ? null : ClassInfo.FindMember(propertyName);
            if (member != null && member.ReferenceType != null && member.IsAssociation && !ReferenceEquals(oldValue, newValue))
                Session.SyncAssociation(this, member, (PersistentBase)oldValue, (PersistentBase)newValue);
            Session.MarkModified(this);
            var changed = Changed;
            if (changed != null) changed(this, new ObjectChangeEventArgs(this, propertyName, oldValue, newValue));
            var pc = PropertyChanged;
            if (pc != null) pc(this, new PropertyChangedEventArgs(propertyName));
            Session.RaiseObjectChanged(this, propertyName, oldValue, newValue);
        }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            T old = propertyValueHolder;
            propertyValueHolder = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }

        protected bool SetPropertyValue(string propertyName, object newValue)
        {
            object old;
            values.TryGetValue(propertyName, out old);
            if (Equals(old, newValue)) return false;
            values[propertyName] = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }

        protected bool SetPropertyValue<T>(string propertyName, T newValue) { return SetPropertyValue(propertyName, (object)newValue); }

        protected object GetPropertyValue(string propertyName)
        {
            object v;
            return values.TryGetValue(propertyName, out v) ? v : null;
        }

        protected T GetPropertyValue<T>(string propertyName)
        {
            object v = GetPropertyValue(propertyName);
            return v == null ? default(T) : (T)v;
        }

        /// <summary>
        /// Delayed members are held like any other value in this stub. XPO loads them from the
        /// store only on their first read.
        /// </summary>
        protected T GetDelayedPropertyValue<T>(string propertyName) { return GetPropertyValue<T>(propertyName); }
        protected bool SetDelayedPropertyValue<T>(string propertyName, T newValue) { return SetPropertyValue(propertyName, (object)newValue); }

        public object Evaluate(CriteriaOperator expression) { return Evaluation.Evaluate(this, expression, Session); }
        public object Evaluate(string expression) { return Evaluate(CriteriaOperator.Parse(expression)); }

        public object EvaluateAlias(string memberName)
        {
            var member = ClassInfo.GetMember(memberName);
            if (!member.IsAliased) throw new InvalidOperationException("The '" + memberName + "' member has no PersistentAlias");
            return Evaluate(member.AliasCriteria);
        }

        /// <summary>A member read by a criteria path: aliases are evaluated, other members read.</summary>
        internal object ReadMemberForCriteria(string name)
        {
            var member = ClassInfo.FindMember(name);
            if (member != null) return member.IsAliased ? Evaluate(member.AliasCriteria) : member.GetValue(this);
            if (name == "GCRecord") return IsDeleted ? (object)1 : null;
            if (name == "OptimisticLockField") return OptimisticLockField;
            var p = GetType().GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(this, null);
            if (Metadata.XPDictionary.DescendantHolds(GetType(), name)) return null; // a descendant's column is empty on this row
            throw new Exceptions.InvalidPropertyPathException("The '" + GetType().FullName + "' class has no member '" + name + "'");
        }

        protected XPCollection GetCollection(string propertyName)
        {
            XPBaseCollection c;
            if (!collections.TryGetValue(propertyName, out c))
            {
                c = CreateCollection(ClassInfo.GetMember(propertyName));
                collections[propertyName] = c;
            }
            return (XPCollection)c;
        }

        protected XPCollection<T> GetCollection<T>(string propertyName) where T : class
        {
            XPBaseCollection c;
            if (!collections.TryGetValue(propertyName, out c))
            {
                c = CreateCollection<T>(ClassInfo.GetMember(propertyName));
                collections[propertyName] = c;
            }
            return (XPCollection<T>)c;
        }

        /// <summary>The association collection of a member, whichever form (generic or not) its property uses.</summary>
        internal XPBaseCollection GetAssociationCollection(XPMemberInfo member)
        {
            XPBaseCollection c;
            if (collections.TryGetValue(member.Name, out c)) return c;
            member.GetValue(this);
            if (collections.TryGetValue(member.Name, out c)) return c;
            c = new XPCollection(Session, this, member);
            collections[member.Name] = c;
            return c;
        }

        internal XPBaseCollection FindLoadedCollection(string name)
        {
            XPBaseCollection c;
            return collections.TryGetValue(name, out c) ? c : null;
        }

        protected virtual XPCollection CreateCollection(XPMemberInfo property) { return new XPCollection(Session, this, property); }
        protected virtual XPCollection<T> CreateCollection<T>(XPMemberInfo property) where T : class { return new XPCollection<T>(Session, this, property); }

        protected IList<T> GetList<T>(string propertyName) where T : class
        {
            object list;
            if (ClassInfo.GetMember(propertyName).IsAssociationList) return GetCollection<T>(propertyName);
            if (!lists.TryGetValue(propertyName, out list)) lists[propertyName] = list = new ManyToManyAliasList<T>(this, ClassInfo.GetMember(propertyName));
            return (IList<T>)list;
        }

        internal void ResetCollections()
        {
            foreach (var c in collections.Values) c.ResetLoaded();
        }

    }

    public abstract class XPBaseObject : PersistentBase
    {
        protected XPBaseObject(Session session) : base(session) { }
        public virtual void Save() { Session.Save(this); }
        public virtual void Delete() { Session.Delete(this); }
        public virtual void Reload() { Session.Reload(this); }
    }

    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject(Session session) : base(session) { }
    }

    /// <summary>
    /// This class is the same as XPCustomObject here. In XPO the lite class has no
    /// OptimisticLockField and no deferred deletion.
    /// </summary>
    public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject(Session session) : base(session) { }
    }

    public abstract class XPObject : XPCustomObject
    {
        int oid = -1;
        protected XPObject(Session session) : base(session) { }
        protected XPObject() : this(null) { }
        [Key(true), Persistent("OID")]
        public int Oid
        {
            get { return oid; }
            set { SetPropertyValue("Oid", ref oid, value); }
        }
    }
}
