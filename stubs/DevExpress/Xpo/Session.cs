// Stand-in for the vendor's XPO object store: Session, UnitOfWork and NestedUnitOfWork (identity map,
// load, save, delete, commit with the objects' hooks, queries and evaluation in memory). Written from the program's use; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public partial class Session : IDisposable
    {
        readonly IDataLayer dataLayer;
        // identity map: table (root class) -> key -> object
        readonly Dictionary<Type, Dictionary<object, PersistentBase>> map = new Dictionary<Type, Dictionary<object, PersistentBase>>();
        internal readonly ObjectSet newObjects = new ObjectSet();
        internal readonly ObjectSet toSave = new ObjectSet();
        internal readonly List<PersistentBase> toDelete = new List<PersistentBase>();
        Type loadingType;
        bool committing;

        public Session() : this(XpoDefault.DataLayer ?? (XpoDefault.DataLayer = new SimpleDataLayer(new InMemoryDataStore()))) { }
        public Session(IDataLayer layer) { dataLayer = layer; }
        /// <summary>
        /// Only the layer this stub builds is accepted, and any other IObjectLayer fails the cast.
        /// XPO works over any object layer.
        /// </summary>
        public Session(IObjectLayer layer) : this(((SimpleObjectLayer)layer).DataLayer) { }
        internal Session(bool nested) { }

        public event ObjectChangeEventHandler ObjectChanged;

        public virtual IDataLayer DataLayer { get { return dataLayer; } }
        public IObjectLayer ObjectLayer { get { return new SimpleObjectLayer(DataLayer); } }
        public XPDictionary Dictionary { get { return DataLayer != null ? DataLayer.Dictionary : new ReflectionDictionary(); } }
        public bool InTransaction { get; private set; }
        internal virtual bool TracksChanges { get { return InTransaction; } }
        internal InMemoryDataStore Store { get { return (InMemoryDataStore)DataLayer.Connection; } }

        public XPClassInfo GetClassInfo(Type classType) { return XPDictionary.Info(classType); }
        public XPClassInfo GetClassInfo(object theObject) { return XPDictionary.Info(theObject.GetType()); }

        #region tracking
        internal bool IsObjectLoading(Type t)
        {
            if (loadingType != t) return false;
            loadingType = null;
            return true;
        }

        internal void RegisterNewObject(PersistentBase obj)
        {
            obj.IsObjectNew = true;
            newObjects.Add(obj);
            if (TracksChanges && obj.ClassInfo.IsPersistent) toSave.Add(obj);
        }

        internal void MarkModified(PersistentBase obj)
        {
            if (TracksChanges && !obj.IsDeleted && obj.ClassInfo.IsPersistent) toSave.Add(obj);
        }

        internal void RaiseObjectChanged(object obj, string name, object oldValue, object newValue)
        {
            var h = ObjectChanged;
            if (h != null) h(this, new ObjectChangeEventArgs(obj, name, oldValue, newValue));
        }

        public object GetKeyValue(object theObject) { var pb = (PersistentBase)theObject; return pb.ClassInfo.KeyProperty.GetValue(pb); }
        public bool IsNewObject(object theObject) { var pb = theObject as PersistentBase; return pb != null && pb.IsObjectNew; }
        public bool IsObjectMarkedDeleted(object theObject) { var pb = theObject as PersistentBase; return pb != null && pb.IsDeleted; }
        public ICollection GetObjectsToSave() { return toSave.ToList(); }
        public ICollection GetObjectsToDelete() { return toDelete.ToList(); }

        internal Dictionary<object, PersistentBase> MapOf(XPClassInfo ci)
        {
            Dictionary<object, PersistentBase> m;
            if (!map.TryGetValue(ci.RootType, out m)) map[ci.RootType] = m = new Dictionary<object, PersistentBase>();
            return m;
        }

        internal PersistentBase FindInMap(XPClassInfo ci, object key)
        {
            PersistentBase obj;
            return key != null && MapOf(ci).TryGetValue(key, out obj) ? obj : null;
        }

        internal PersistentBase FindNew(XPClassInfo ci, object key)
        {
            return newObjects.FirstOrDefault(o => ci.ClassType.IsInstanceOfType(o) && Equals(o.ClassInfo.KeyProperty.GetValue(o), key));
        }

        #endregion

        #region loading
        /// <summary>Creates an object of the given class in loading state (no AfterConstruction); the caller ends the loading.</summary>
        internal PersistentBase Instantiate(Type type)
        {
            loadingType = type;
            try { return (PersistentBase)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { this }, null); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
            finally { loadingType = null; }
        }

        /// <summary>Creates a new object of the given class in this session (its constructor runs AfterConstruction).</summary>
        internal PersistentBase CreateObject(Type type)
        {
            try { return (PersistentBase)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { this }, null); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
        }

        internal PersistentBase Materialize(XPClassInfo ci, object key, Dictionary<string, object> row)
        {
            var existing = FindInMap(ci, key);
            if (existing != null) return existing;
            var type = RowType(ci, row);
            var obj = Instantiate(type);
            MapOf(ci)[key] = obj;
            try
            {
                Fill(obj, row);
                obj.DoLoaded();
            }
            finally { obj.EndLoading(); }
            return obj;
        }

        static Type RowType(XPClassInfo ci, Dictionary<string, object> row)
        {
            object typeName;
            if (row.TryGetValue(InMemoryDataStore.ObjectTypeColumn, out typeName) && typeName is string)
            {
                var t = Type.GetType((string)typeName, false) ?? XPDictionary.FindByName(((string)typeName).Split(',')[0])?.ClassType;
                if (t != null) return t;
            }
            return ci.ClassType;
        }

        internal void Fill(PersistentBase obj, Dictionary<string, object> row)
        {
            var ci = obj.ClassInfo;
            object lockValue;
            if (row.TryGetValue(InMemoryDataStore.LockColumn, out lockValue) && lockValue != null) obj.OptimisticLockField = Convert.ToInt32(lockValue);
            foreach (var m in ci.PersistentProperties)
            {
                object stored;
                if (m.IsReadOnly || !row.TryGetValue(Store.ColumnOf(ci.Root, m), out stored)) continue;
                object value;
                if (m.ReferenceType != null) value = stored == null ? null : GetObjectByKey(m.ReferenceType.ClassType, stored);
                else value = InMemoryDataStore.FromStorage(m, stored);
                m.SetValue(obj, value);
            }
        }

        public T GetObjectByKey<T>(object id) { return (T)GetObjectByKey(typeof(T), id); }
        public object GetObjectByKey(Type classType, object id) { return GetObjectByKey(GetClassInfo(classType), id); }

        public virtual object GetObjectByKey(XPClassInfo classInfo, object id)
        {
            if (id == null) return null;
            id = InMemoryDataStore.NormalizeKey(classInfo.KeyProperty, id);
            var obj = FindInMap(classInfo, id) ?? FindNew(classInfo, id);
            if (obj == null)
            {
                var row = Store.SelectRow(classInfo.Root, id);
                if (row == null) return null;
                obj = Materialize(classInfo.Root, id, row);
            }
            if (!classInfo.ClassType.IsInstanceOfType(obj) || obj.IsDeleted) return null;
            return obj;
        }

        /// <summary>All objects of a class (and its descendants): stored ones, plus in-session new ones when inTransaction.</summary>
        internal virtual List<PersistentBase> LoadAll(XPClassInfo ci, bool inTransaction)
        {
            var result = new List<PersistentBase>();
            var root = ci.Root;
            var known = MapOf(root);
            foreach (var pair in Store.SelectAll(root, known.ContainsKey))
            {
                var obj = Materialize(root, pair.Key, pair.Value);
                if (ci.ClassType.IsInstanceOfType(obj) && !(inTransaction && obj.IsDeleted)) result.Add(obj);
            }
            if (inTransaction)
                foreach (var obj in newObjects.ToList())
                    if (ci.ClassType.IsInstanceOfType(obj) && !obj.IsDeleted && obj.IsObjectNew) result.Add(obj);
            return result;
        }

        internal List<PersistentBase> Select(XPClassInfo ci, CriteriaOperator criteria, SortingCollection sorting, int top, bool inTransaction)
        {
            var all = LoadAll(ci, inTransaction).Where(o => Evaluation.Fit(o, criteria, this)).ToList();
            all = SortingCollection.Apply(all, sorting, this);
            return top > 0 ? all.Take(top).ToList() : all;
        }

        internal IEnumerable<object> GetObjectsByTypeName(string typeName)
        {
            var ci = XPDictionary.FindByName(typeName);
            if (ci == null) throw new Exceptions.InvalidPropertyPathException("Unknown class '" + typeName + "'");
            return LoadAll(ci, true);
        }

        public ICollection GetObjects(XPClassInfo classInfo, CriteriaOperator criteria, SortingCollection sorting, int topSelectedRecords, bool selectDeleted, bool force)
        {
            // selectDeleted and force are ignored here. In XPO they select objects marked deleted
            // and force a reload of cached objects.
            return Select(classInfo, criteria, sorting, topSelectedRecords, false);
        }

        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria); }
        public T FindObject<T>(PersistentCriteriaEvaluationBehavior behavior, CriteriaOperator criteria) { return (T)FindObject(behavior, typeof(T), criteria); }
        public object FindObject(Type classType, CriteriaOperator criteria) { return FindObject(PersistentCriteriaEvaluationBehavior.BeforeTransaction, classType, criteria); }
        public object FindObject(PersistentCriteriaEvaluationBehavior behavior, Type classType, CriteriaOperator criteria)
        {
            return Select(GetClassInfo(classType), criteria, null, 1, behavior == PersistentCriteriaEvaluationBehavior.InTransaction).FirstOrDefault();
        }

        /// <summary>
        /// This filters in memory over every loaded object, including new unsaved ones. XPO's Query
        /// is translated into a query on the store, which by default sees only saved data.
        /// </summary>
        public System.Linq.IQueryable<T> Query<T>() { return LoadAll(GetClassInfo(typeof(T)), true).Cast<T>().AsQueryable(); }

        public object Evaluate(Type objectType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            return Evaluate(GetClassInfo(objectType), expression, criteria);
        }

        public object Evaluate(XPClassInfo classInfo, CriteriaOperator expression, CriteriaOperator criteria)
        {
            var objects = Select(classInfo, criteria, null, 0, false);
            return Evaluation.EvaluateOver(objects, expression, this);
        }

        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) { return Evaluate(typeof(T), expression, criteria); }

        public void Reload(object theObject)
        {
            var obj = (PersistentBase)theObject;
            var ci = obj.ClassInfo;
            var key = ci.KeyProperty.GetValue(obj);
            var row = obj.IsObjectNew ? null : Store.SelectRow(ci.Root, key);
            if (row == null) return;
            obj.BeginLoading();
            try { Fill(obj, row); obj.ResetCollections(); obj.DoLoaded(); }
            finally { obj.EndLoading(); }
            toSave.Remove(obj);
        }
        #endregion

        #region associations
        /// <summary>Keeps the collection on the other side in step when a reference with an association changes.</summary>
        internal virtual IEnumerable<PersistentBase> LoadManyToMany(PersistentBase owner, XPMemberInfo member)
        {
            if (owner.IsObjectNew) return new List<PersistentBase>();
            var keys = Store.SelectLinks(member, owner.ClassInfo.KeyProperty.GetValue(owner));
            return keys.Select(k => (PersistentBase)GetObjectByKey(member.CollectionElementType, k)).Where(o => o != null && !o.IsDeleted).ToList();
        }

        internal void SyncAssociation(PersistentBase obj, XPMemberInfo reference, PersistentBase oldOwner, PersistentBase newOwner)
        {
            var coll = reference.GetAssociatedMember();
            if (coll == null) return;
            if (oldOwner != null) { var c = oldOwner.FindLoadedCollection(coll.Name); if (c != null) c.BaseRemove(obj); }
            if (newOwner != null) { var c = newOwner.FindLoadedCollection(coll.Name); if (c != null && !c.Contains(obj)) c.BaseAdd(obj); }
        }
        #endregion

        #region save and delete
        public virtual void Save(object theObject)
        {
            var obj = (PersistentBase)theObject;
            if (obj.IsDeleted || !obj.ClassInfo.IsPersistent) return;
            if (TracksChanges) { MarkModified(obj); return; }
            var list = new List<PersistentBase>();
            CollectNew(obj, list);
            CommitObjects(list, new List<PersistentBase>());
        }

        // the object and the new objects it refers to, which are saved with it
        void CollectNew(PersistentBase obj, List<PersistentBase> list)
        {
            if (list.Contains(obj)) return;
            list.Add(obj);
            foreach (var m in obj.ClassInfo.PersistentProperties.Where(m => m.ReferenceType != null))
            {
                var v = m.GetValue(obj) as PersistentBase;
                if (v != null && v.IsObjectNew && !v.IsDeleted && v.Session == this && v.ClassInfo.IsPersistent) CollectNew(v, list);
            }
        }

        public void Save(ICollection objects) { foreach (var o in objects) Save(o); }

        public virtual void Delete(object theObject)
        {
            var obj = theObject as PersistentBase;
            if (obj == null || obj.IsDeleted) return;
            obj.DoDeleting();
            var ci = obj.ClassInfo;
            foreach (var m in ci.Members.ToList())
            {
                if (m.IsAssociationList)
                {
                    var coll = obj.GetAssociationCollection(m);
                    var items = coll.Cast<object>().ToList();
                    if (m.IsAggregated) foreach (var e in items) Delete(e);
                    else if (m.IsManyToMany) foreach (var e in items) coll.Remove(e);
                    else
                    {
                        var back = m.GetAssociatedMember();
                        if (back != null) foreach (PersistentBase e in items) if (!e.IsDeleted && back.GetValue(e) == obj) back.SetValue(e, null);
                    }
                }
                else if (m.ReferenceType != null && m.IsPersistent)
                {
                    var value = m.GetValue(obj) as PersistentBase;
                    if (value == null) continue;
                    if (m.IsAggregated) Delete(value);
                    else if (m.IsAssociation) { var other = m.GetAssociatedMember(); var c = other == null ? null : value.FindLoadedCollection(other.Name); if (c != null) c.BaseRemove(obj); }
                }
            }
            obj.IsDeleted = true;
            toSave.Remove(obj);
            if (obj.IsObjectNew) newObjects.Remove(obj);
            else if (TracksChanges) { if (!toDelete.Contains(obj)) toDelete.Add(obj); }
            else Persist(new List<PersistentBase>(), new List<PersistentBase> { obj });
            obj.DoDeleted();
        }

        /// <summary>Deleted rows are removed from the store at commit, so there is nothing left to purge.</summary>
        public void PurgeDeletedObjects() { }

        public void Delete(ICollection objects) { foreach (var o in objects.Cast<object>().ToList()) Delete(o); }

        /// <summary>Runs OnSaving on every object to save (also those created or changed by the hooks), writes, then OnSaved.</summary>
        internal void CommitObjects(IEnumerable<PersistentBase> saving, List<PersistentBase> deleting)
        {
            var done = new HashSet<PersistentBase>();
            try
            {
                while (true)
                {
                    var pending = saving.Where(o => !done.Contains(o) && !o.IsDeleted).ToList();
                    if (pending.Count == 0) break;
                    foreach (var o in pending)
                    {
                        done.Add(o);
                        o.IsSaving = true;
                        o.DoSaving();
                    }
                }
                var list = done.Where(o => !o.IsDeleted).ToList();
                Persist(list, deleting.ToList());
                foreach (var o in list) o.DoSaved();
            }
            finally { foreach (var o in done) o.IsSaving = false; }
        }

        /// <summary>Writes objects (inserts and updates), deletions and many-to-many links to the data store.</summary>
        internal virtual void Persist(List<PersistentBase> saving, List<PersistentBase> deleting)
        {
            Store.Write(this, saving, deleting);
            foreach (var o in deleting)
            {
                var ci = o.ClassInfo;
                MapOf(ci).Remove(ci.KeyProperty.GetValue(o));
            }
            foreach (var o in saving)
            {
                if (o.IsObjectNew) { o.IsObjectNew = false; newObjects.Remove(o); }
                var ci = o.ClassInfo;
                MapOf(ci)[ci.KeyProperty.GetValue(o)] = o;
            }
        }
        #endregion

        #region transactions
        public void BeginTransaction() { InTransaction = true; }

        public void CommitTransaction()
        {
            if (committing) return;
            committing = true;
            try
            {
                CommitObjects(toSave, toDelete);
                toSave.Clear(); toDelete.Clear();
                InTransaction = false;
            }
            finally { committing = false; }
        }

        public virtual void RollbackTransaction()
        {
            foreach (var o in newObjects.ToList()) { o.IsDeleted = true; }
            newObjects.Clear();
            foreach (var o in toSave.Concat(toDelete).Where(o => !o.IsObjectNew).ToList()) { o.IsDeleted = false; Reload(o); }
            toSave.Clear(); toDelete.Clear();
            InTransaction = false;
        }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
        #endregion
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        public UnitOfWork(IObjectLayer layer) : base(layer) { }
        internal UnitOfWork(bool nested) : base(nested) { }
        internal override bool TracksChanges { get { return true; } }

        public virtual void CommitChanges() { CommitTransaction(); }
    }

    /// <summary>A unit of work over a parent session: works on copies of the parent's objects and commits into the parent.</summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        readonly Session parent;
        readonly Dictionary<PersistentBase, PersistentBase> toParent = new Dictionary<PersistentBase, PersistentBase>();
        readonly Dictionary<PersistentBase, PersistentBase> fromParent = new Dictionary<PersistentBase, PersistentBase>();

        public NestedUnitOfWork(Session parent) : base(true) { this.parent = parent; }
        public Session Parent { get { return parent; } }
        public override IDataLayer DataLayer { get { return parent.DataLayer; } }

        public T GetNestedObject<T>(T obj) { return (T)(object)Nested((PersistentBase)(object)obj); }
        public object GetNestedObject(object obj) { return Nested((PersistentBase)obj); }
        public T GetParentObject<T>(T obj) { return (T)(object)ParentOf((PersistentBase)(object)obj); }
        public object GetParentObject(object obj) { return ParentOf((PersistentBase)obj); }

        PersistentBase ParentOf(PersistentBase nested)
        {
            PersistentBase p;
            return nested != null && toParent.TryGetValue(nested, out p) ? p : null;
        }

        internal PersistentBase Nested(PersistentBase parentObj)
        {
            if (parentObj == null) return null;
            PersistentBase copy;
            if (fromParent.TryGetValue(parentObj, out copy)) return copy;
            copy = Instantiate(parentObj.GetType());
            fromParent[parentObj] = copy; toParent[copy] = parentObj;
            var ci = parentObj.ClassInfo;
            if (!parentObj.IsObjectNew) MapOf(ci)[ci.KeyProperty.GetValue(parentObj)] = copy;
            try
            {
                CopyMembers(parentObj, copy, Nested);
                copy.OptimisticLockField = parentObj.OptimisticLockField;
                copy.DoLoaded();
            }
            finally { copy.EndLoading(); }
            return copy;
        }

        static void CopyMembers(PersistentBase from, PersistentBase to, Func<PersistentBase, PersistentBase> map)
        {
            foreach (var m in from.ClassInfo.PersistentProperties)
            {
                if (m.IsReadOnly) continue;
                object v = m.GetValue(from);
                m.SetValue(to, m.ReferenceType != null ? map((PersistentBase)v) : v);
            }
        }

        public override object GetObjectByKey(XPClassInfo classInfo, object id)
        {
            if (id == null) return null;
            id = InMemoryDataStore.NormalizeKey(classInfo.KeyProperty, id);
            var own = FindInMap(classInfo, id) ?? FindNew(classInfo, id);
            if (own != null) return classInfo.ClassType.IsInstanceOfType(own) && !own.IsDeleted ? own : null;
            var p = (PersistentBase)parent.GetObjectByKey(classInfo, id);
            var n = Nested(p);
            return n != null && !n.IsDeleted ? n : null;
        }

        internal override IEnumerable<PersistentBase> LoadManyToMany(PersistentBase owner, XPMemberInfo member)
        {
            var p = ParentOf(owner);
            if (p == null) return new List<PersistentBase>();
            return p.GetAssociationCollection(member).Cast<PersistentBase>().Select(Nested).Where(o => !o.IsDeleted).ToList();
        }

        internal override List<PersistentBase> LoadAll(XPClassInfo ci, bool inTransaction)
        {
            var result = parent.LoadAll(ci, true).Select(Nested).Where(o => !o.IsDeleted).ToList();
            foreach (var o in newObjects) if (ci.ClassType.IsInstanceOfType(o) && !o.IsDeleted && !result.Contains(o)) result.Add(o);
            return result;
        }

        /// <summary>Copies the saved objects, their many-to-many links and the deletions into the parent session.</summary>
        internal override void Persist(List<PersistentBase> saving, List<PersistentBase> deleting)
        {
            var created = new List<PersistentBase>();
            foreach (var o in saving)
            {
                if (!toParent.ContainsKey(o))
                {
                    var p = parent.Instantiate(o.GetType());
                    p.EndLoading();
                    parent.RegisterNewObject(p);
                    toParent[o] = p; fromParent[p] = o;
                    created.Add(p);
                }
            }
            Func<PersistentBase, PersistentBase> up = n => n == null ? null : (ParentOf(n) ?? n);
            foreach (var o in saving)
            {
                var p = toParent[o];
                var refs = p.ClassInfo.PersistentProperties.Where(m => m.ReferenceType != null && m.IsAssociation).ToDictionary(m => m, m => (PersistentBase)m.GetValue(p));
                p.BeginLoading();
                try { CopyMembers(o, p, up); } finally { p.EndLoading(); }
                foreach (var r in refs) { var now = (PersistentBase)r.Key.GetValue(p); if (now != r.Value) parent.SyncAssociation(p, r.Key, r.Value, now); }
                parent.MarkModified(p);
                foreach (var c in o.LoadedCollections.Where(c => c.OwnerMember != null && c.OwnerMember.IsManyToMany && c.IsLoaded))
                {
                    var pc = p.GetAssociationCollection(c.OwnerMember);
                    foreach (var e in pc.Cast<PersistentBase>().ToList()) if (!c.Contains(Nested(e))) pc.Remove(e);
                    foreach (PersistentBase e in c) { var pe = up(e); if (!pc.Contains(pe)) pc.Add(pe); }
                }
                if (o.IsObjectNew) { o.IsObjectNew = false; newObjects.Remove(o); }
            }
            foreach (var o in deleting) { var p = ParentOf(o); if (p != null) parent.Delete(p); }
            if (!parent.TracksChanges) parent.Save(new List<PersistentBase>(saving.Select(up)));
        }
    }

    public interface IObjectLayer { }

    /// <summary>Objects in the order they were added, with constant-time membership.</summary>
    internal class ObjectSet : IEnumerable<PersistentBase>
    {
        readonly LinkedList<PersistentBase> list = new LinkedList<PersistentBase>();
        readonly Dictionary<PersistentBase, LinkedListNode<PersistentBase>> index = new Dictionary<PersistentBase, LinkedListNode<PersistentBase>>(new SameObject());
        class SameObject : IEqualityComparer<PersistentBase>
        {
            public bool Equals(PersistentBase x, PersistentBase y) { return ReferenceEquals(x, y); }
            public int GetHashCode(PersistentBase o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
        public bool Add(PersistentBase o) { if (index.ContainsKey(o)) return false; index[o] = list.AddLast(o); return true; }
        public bool Remove(PersistentBase o) { LinkedListNode<PersistentBase> n; if (o == null || !index.TryGetValue(o, out n)) return false; list.Remove(n); index.Remove(o); return true; }
        public bool Contains(PersistentBase o) { return o != null && index.ContainsKey(o); }
        public void Clear() { list.Clear(); index.Clear(); }
        public IEnumerator<PersistentBase> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal class SimpleObjectLayer : IObjectLayer
    {
        public SimpleObjectLayer(IDataLayer dataLayer) { DataLayer = dataLayer; }
        public IDataLayer DataLayer { get; private set; }
    }
}
