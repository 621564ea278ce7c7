// Stand-in for the vendor's XPO object store: XPCollection / XPCollection<T> (criteria, sorting,
// one-to-many and many-to-many associations, change events), sorting, ManyToManyAlias lists,
// XPCursor and XPServerCollectionSource. Written from the program's use; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) : this(CriteriaOperator.Parse(propertyName), direction) { PropertyName = propertyName; }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; PropertyName = property == null ? null : property.ToString(); }
        public CriteriaOperator Property { get; set; }
        public string PropertyName { get; set; }
        public SortingDirection Direction { get; set; }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties ?? new SortProperty[0]) { }

        internal static List<T> Apply<T>(List<T> items, SortingCollection sorting, Session session)
        {
            if (sorting == null || sorting.Count == 0) return items;
            var list = items.ToList();
            Comparison<T> cmp = (a, b) =>
            {
                foreach (var s in sorting)
                {
                    object va = Evaluation.Evaluate(a, s.Property, session), vb = Evaluation.Evaluate(b, s.Property, session);
                    int c = va == null ? (vb == null ? 0 : -1) : vb == null ? 1 : (int)Evaluation.Compare(va, vb);
                    if (c != 0) return s.Direction == SortingDirection.Descending ? -c : c;
                }
                return 0;
            };
            return list.OrderBy(x => x, Comparer<T>.Create(cmp)).ToList();
        }
    }

    public enum XPCollectionChangedType { BeforeAdd, AfterAdd, BeforeRemove, AfterRemove }

    public class XPCollectionChangedEventArgs : EventArgs
    {
        public XPCollectionChangedEventArgs(XPCollectionChangedType type, object changedObject) { CollectionChangedType = type; ChangedObject = changedObject; }
        public XPCollectionChangedType CollectionChangedType { get; private set; }
        public object ChangedObject { get; private set; }
    }

    public delegate void XPCollectionChangedEventHandler(object sender, XPCollectionChangedEventArgs e);

    public abstract class XPBaseCollection : IBindingList, IDisposable
    {
        readonly List<object> items = new List<object>();
        readonly Session session;
        readonly XPClassInfo classInfo;
        readonly PersistentBase owner;
        readonly XPMemberInfo ownerMember;
        readonly PersistentCriteriaEvaluationBehavior behavior;
        CriteriaOperator criteria, filter;
        SortingCollection sorting;
        bool loaded;
        int suspended;
        bool changedWhileSuspended;

        protected XPBaseCollection(Session session, XPClassInfo classInfo, CriteriaOperator criteria, SortingCollection sorting, PersistentCriteriaEvaluationBehavior behavior)
        {
            this.session = session; this.classInfo = classInfo; this.criteria = criteria; this.sorting = sorting; this.behavior = behavior;
            LoadingEnabled = true;
        }

        protected XPBaseCollection(Session session, object theOwner, XPMemberInfo refProperty)
            : this(session, refProperty.CollectionElementType, null, null, PersistentCriteriaEvaluationBehavior.InTransaction)
        {
            owner = (PersistentBase)theOwner; ownerMember = refProperty;
        }

        public event ListChangedEventHandler ListChanged;
        public event XPCollectionChangedEventHandler CollectionChanged;

        public Session Session { get { return session; } }
        internal XPMemberInfo OwnerMember { get { return ownerMember; } }
        public bool IsLoaded { get { return loaded; } }
        public bool LoadingEnabled { get; set; }
        public int TopReturnedObjects { get; set; }
        public string DisplayableProperties { get; set; }

        public CriteriaOperator Criteria
        {
            get { return criteria; }
            set { criteria = value; if (ownerMember == null) ResetLoaded(); }
        }

        /// <summary>Client-side filter over the loaded objects.</summary>
        public CriteriaOperator Filter
        {
            get { return filter; }
            set { filter = value; OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }
        }

        public SortingCollection Sorting
        {
            get { return sorting ?? (sorting = new SortingCollection()); }
            set { sorting = value; if (loaded) { var sorted = SortingCollection.Apply(items.ToList(), sorting, session); items.Clear(); items.AddRange(sorted); OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); } }
        }

        internal void ResetLoaded() { loaded = false; items.Clear(); }

        public void Load() { EnsureLoaded(); }

        public void Reload()
        {
            ResetLoaded();
            EnsureLoaded();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        List<object> Items { get { EnsureLoaded(); return filter == null ? items : items.Where(o => Evaluation.Fit(o, filter, session)).ToList(); } }

        void EnsureLoaded()
        {
            if (loaded || !LoadingEnabled) return;
            loaded = true;
            items.Clear();
            IEnumerable<PersistentBase> found;
            if (ownerMember == null)
                found = session.Select(classInfo, criteria, sorting, TopReturnedObjects, behavior == PersistentCriteriaEvaluationBehavior.InTransaction);
            else if (ownerMember.IsManyToMany)
                found = session.LoadManyToMany(owner, ownerMember);
            else
            {
                var back = ownerMember.GetAssociatedMember();
                if (back == null) throw new InvalidOperationException("The association '" + ownerMember.AssociationName + "' of '" + ownerMember.Owner.FullName + "." + ownerMember.Name + "' has no other end");
                found = owner.IsObjectNew && !(session is NestedUnitOfWork) ? session.newObjects.Where(o => classInfo.ClassType.IsInstanceOfType(o) && !o.IsDeleted && back.GetValue(o) == owner).ToList()
                    : session.LoadAll(classInfo, true).Where(o => back.GetValue(o) == owner);
                found = SortingCollection.Apply(found.ToList(), sorting, session);
            }
            items.AddRange(found);
        }

        internal bool IsDirty { get; set; }

        public void SuspendChangedEvents() { suspended++; }

        public void ResumeChangedEvents()
        {
            if (suspended > 0 && --suspended == 0 && changedWhileSuspended)
            {
                changedWhileSuspended = false;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            if (suspended > 0) { changedWhileSuspended = true; return; }
            var h = ListChanged;
            if (h != null) h(this, e);
        }

        void OnCollectionChanged(XPCollectionChangedType type, object obj)
        {
            if (suspended > 0) return;
            var h = CollectionChanged;
            if (h != null) h(this, new XPCollectionChangedEventArgs(type, obj));
        }

        /// <summary>Adds without touching the other side of the association.</summary>
        internal int BaseAdd(object obj)
        {
            if (!loaded) return -1;
            OnCollectionChanged(XPCollectionChangedType.BeforeAdd, obj);
            items.Add(obj);
            IsDirty = true;
            OnCollectionChanged(XPCollectionChangedType.AfterAdd, obj);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, items.Count - 1));
            return items.Count - 1;
        }

        internal bool BaseRemove(object obj)
        {
            if (!loaded) return false;
            int i = items.IndexOf(obj);
            if (i < 0) return false;
            OnCollectionChanged(XPCollectionChangedType.BeforeRemove, obj);
            items.RemoveAt(i);
            IsDirty = true;
            OnCollectionChanged(XPCollectionChangedType.AfterRemove, obj);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
            return true;
        }

        public int Add(object newObject)
        {
            EnsureLoaded();
            if (items.Contains(newObject)) return items.IndexOf(newObject);
            if (ownerMember != null)
            {
                var back = ownerMember.GetAssociatedMember();
                if (ownerMember.IsManyToMany)
                {
                    int i = BaseAdd(newObject);
                    var other = ((PersistentBase)newObject).GetAssociationCollection(back);
                    other.EnsureLoaded();
                    if (!other.items.Contains(owner)) other.BaseAdd(owner);
                    session.MarkModified(owner); session.MarkModified((PersistentBase)newObject);
                    return i;
                }
                if (back.GetValue(newObject) != owner) back.SetValue(newObject, owner);
                if (!items.Contains(newObject)) BaseAdd(newObject);
                return items.IndexOf(newObject);
            }
            return BaseAdd(newObject);
        }

        public void Remove(object theObject)
        {
            EnsureLoaded();
            if (!items.Contains(theObject)) return;
            if (ownerMember != null)
            {
                var back = ownerMember.GetAssociatedMember();
                if (ownerMember.IsManyToMany)
                {
                    BaseRemove(theObject);
                    var other = ((PersistentBase)theObject).GetAssociationCollection(back);
                    other.EnsureLoaded();
                    other.BaseRemove(owner);
                    session.MarkModified(owner); session.MarkModified((PersistentBase)theObject);
                    return;
                }
                if (back.GetValue(theObject) == owner) back.SetValue(theObject, null);
            }
            BaseRemove(theObject);
        }

        public void AddRange(ICollection objects) { foreach (var o in objects) Add(o); }

        public bool Contains(object value) { return Items.Contains(value); }
        public int IndexOf(object value) { return Items.IndexOf(value); }
        public int Count { get { return Items.Count; } }
        public object this[int index] { get { return Items[index]; } set { throw new NotSupportedException(); } }
        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }

        public void Dispose() { }

        #region IList / IBindingList
        int IList.Add(object value) { return Add(value); }
        void IList.Clear() { foreach (var o in Items.ToList()) Remove(o); }
        void IList.Insert(int index, object value) { Add(value); }
        void IList.RemoveAt(int index) { Remove(Items[index]); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
        object IBindingList.AddNew() { var o = session.CreateObject(classInfo.ClassType); Add(o); return o; }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { Sorting = new SortingCollection(new SortProperty(property.Name, direction == ListSortDirection.Descending ? SortingDirection.Descending : SortingDirection.Ascending)); }
        int IBindingList.Find(PropertyDescriptor property, object key) { return Items.FindIndex(o => Equals(property.GetValue(o), key)); }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { Sorting = new SortingCollection(); }
        bool IBindingList.AllowEdit { get { return true; } }
        bool IBindingList.AllowNew { get { return true; } }
        bool IBindingList.AllowRemove { get { return true; } }
        bool IBindingList.IsSorted { get { return Sorting.Count > 0; } }
        ListSortDirection IBindingList.SortDirection { get { return Sorting.Count > 0 && Sorting[0].Direction == SortingDirection.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return true; } }
        bool IBindingList.SupportsSorting { get { return true; } }
        #endregion
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType) : this(session, objType, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, XPDictionary.Info(objType), theCriteria, new SortingCollection(sortProperties), PersistentCriteriaEvaluationBehavior.BeforeTransaction) { }
        public XPCollection(PersistentCriteriaEvaluationBehavior behavior, Session session, Type objType, CriteriaOperator theCriteria)
            : base(session, XPDictionary.Info(objType), theCriteria, null, behavior) { }
        public XPCollection(Session session, object theOwner, XPMemberInfo refProperty) : base(session, theOwner, refProperty) { }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T> where T : class
    {
        public XPCollection(Session session) : this(session, (CriteriaOperator)null) { }
        public XPCollection(Session session, bool loadingEnabled) : this(session) { LoadingEnabled = loadingEnabled; }
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, XPDictionary.Info(typeof(T)), theCriteria, new SortingCollection(sortProperties), PersistentCriteriaEvaluationBehavior.BeforeTransaction) { }
        public XPCollection(PersistentCriteriaEvaluationBehavior behavior, Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, XPDictionary.Info(typeof(T)), theCriteria, new SortingCollection(sortProperties), behavior) { }
        public XPCollection(Session session, object theOwner, XPMemberInfo refProperty) : base(session, theOwner, refProperty) { }

        public new T this[int index] { get { return (T)base[index]; } set { throw new NotSupportedException(); } }
        public void Add(T newObject) { base.Add(newObject); }
        public bool Remove(T theObject) { bool had = Contains(theObject); base.Remove(theObject); return had; }
        public void AddRange(IEnumerable<T> objects) { foreach (var o in objects) Add(o); }
        public bool Contains(T item) { return base.Contains(item); }
        public int IndexOf(T item) { return base.IndexOf(item); }
        public new IEnumerator<T> GetEnumerator() { foreach (var o in (IEnumerable)this) yield return (T)o; }
        void IList<T>.Insert(int index, T item) { Add(item); }
        void IList<T>.RemoveAt(int index) { Remove(this[index]); }
        void ICollection<T>.Clear() { foreach (var o in this.ToList()) Remove(o); }
        void ICollection<T>.CopyTo(T[] array, int arrayIndex) { ((IEnumerable)this).OfType<T>().ToList().CopyTo(array, arrayIndex); }
        bool ICollection<T>.IsReadOnly { get { return false; } }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The far ends of a one-to-many collection of link objects ([ManyToManyAlias]).</summary>
    internal class ManyToManyAliasList<T> : IList<T>, IList where T : class
    {
        readonly PersistentBase owner;
        readonly XPMemberInfo collectionMember;
        readonly string reference;

        public ManyToManyAliasList(PersistentBase owner, XPMemberInfo member)
        {
            this.owner = owner;
            collectionMember = owner.ClassInfo.GetMember(member.ManyToManyAliasCollection);
            reference = member.ManyToManyAliasReference;
        }

        XPBaseCollection Links { get { return owner.GetAssociationCollection(collectionMember); } }
        XPMemberInfo Ref { get { return collectionMember.CollectionElementType.GetMember(reference); } }
        List<T> Items { get { var r = Ref; return Links.Cast<object>().Select(l => r.GetValue(l) as T).Where(x => x != null).ToList(); } }

        public void Add(T item)
        {
            var link = owner.Session.CreateObject(collectionMember.CollectionElementType.ClassType);
            Ref.SetValue(link, item);
            Links.Add(link);
        }

        public bool Remove(T item)
        {
            var r = Ref;
            var link = Links.Cast<object>().FirstOrDefault(l => r.GetValue(l) == item);
            if (link == null) return false;
            owner.Session.Delete(link);
            return true;
        }

        public T this[int index] { get { return Items[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return Items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Clear() { foreach (var x in Items) Remove(x); }
        public bool Contains(T item) { return Items.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { Items.CopyTo(array, arrayIndex); }
        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        public int IndexOf(T item) { return Items.IndexOf(item); }
        public void Insert(int index, T item) { Add(item); }
        public void RemoveAt(int index) { Remove(this[index]); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        int IList.Add(object value) { Add((T)value); return Count - 1; }
        bool IList.Contains(object value) { return Contains(value as T); }
        int IList.IndexOf(object value) { return IndexOf(value as T); }
        void IList.Insert(int index, object value) { Add((T)value); }
        void IList.Remove(object value) { Remove(value as T); }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    /// <summary>Reads the objects of a class (optionally filtered) one after the other.</summary>
    public class XPCursor : IEnumerable
    {
        readonly Session session; readonly Type type; readonly CriteriaOperator criteria;
        public XPCursor(Session session, Type type) : this(session, type, null) { }
        public XPCursor(Session session, Type type, CriteriaOperator criteria) { this.session = session; this.type = type; this.criteria = criteria; }
        /// <summary>Objects read per page; all matching objects are already in memory here.</summary>
        public int PageSize { get; set; }
        public int Count { get { return session.Select(XPDictionary.Info(type), criteria, null, 0, false).Count; } }
        public IEnumerator GetEnumerator() { return session.Select(XPDictionary.Info(type), criteria, null, 0, false).GetEnumerator(); }
    }

    /// <summary>A bindable source over the objects of a class.</summary>
    public partial class XPServerCollectionSource : IListSource
    {
        readonly XPCollection collection;
        public XPServerCollectionSource(Session session, Type objectType) { collection = new XPCollection(session, objectType); }
        public bool ContainsListCollection { get { return false; } }
        /// <summary>
        /// GetList gives a plain XPCollection that loads every object of the class into memory on
        /// first read and sorts and filters it in memory, unlike XPO, whose server-mode source
        /// fetches rows from the data store only as a bound control asks for them.
        /// </summary>
        public IList GetList() { return collection; }
    }
}
