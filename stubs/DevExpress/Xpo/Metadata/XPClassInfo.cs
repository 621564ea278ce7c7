// Stand-in for the vendor's XPO object store: class and member metadata read by reflection from the
// persistent classes (persistent members, references, associations, aliases, keys). Written from the program's use; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo.Metadata
{
    public class XPDictionary
    {
        /// <summary>
        /// Class infos are kept statically here and shared by every dictionary instance; in XPO
        /// each XPDictionary holds its own class infos.
        /// </summary>
        static readonly Dictionary<Type, XPClassInfo> infos = new Dictionary<Type, XPClassInfo>();
        static readonly List<XPClassInfo> registered = new List<XPClassInfo>();

        public XPClassInfo GetClassInfo(Type classType) { return Info(classType); }
        public XPClassInfo GetClassInfo(object theObject) { return Info(theObject.GetType()); }

        public XPClassInfo[] GetDataStoreSchema(params Assembly[] assemblies)
        {
            var types = assemblies.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } });
            return GetDataStoreSchema(types.ToArray());
        }

        public XPClassInfo[] GetDataStoreSchema(params Type[] types)
        {
            return types.Where(t => t.IsClass && !t.IsGenericTypeDefinition && typeof(PersistentBase).IsAssignableFrom(t)).Select(Info).ToArray();
        }

        internal static XPClassInfo Info(Type type)
        {
            lock (infos)
            {
                XPClassInfo ci;
                if (!infos.TryGetValue(type, out ci))
                {
                    ci = new XPClassInfo(type);
                    infos[type] = ci;
                    registered.Add(ci);
                }
                return ci;
            }
        }

        /// <summary>Whether a persistent class derived from <paramref name="type"/> holds the member (its column, in the table the hierarchy shares).</summary>
        internal static bool DescendantHolds(Type type, string name)
        {
            lock (infos) return registered.Any(c => c.ClassType.IsSubclassOf(type) && c.FindMember(name) != null);
        }

        /// <summary>A persistent class found by its short or full name (used by free joins [&lt;Class&gt;]).</summary>
        internal static XPClassInfo FindByName(string name)
        {
            lock (infos)
            {
                var ci = registered.FirstOrDefault(c => c.ClassType.FullName == name || c.ClassType.Name == name);
                if (ci != null) return ci;
            }
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); } catch { continue; }
                var t = types.FirstOrDefault(x => (x.FullName == name || x.Name == name) && typeof(PersistentBase).IsAssignableFrom(x));
                if (t != null) return Info(t);
            }
            return null;
        }
    }

    public class ReflectionDictionary : XPDictionary { }

    public class XPClassInfo
    {
        static readonly Type[] infrastructure = { typeof(PersistentBase), typeof(XPBaseObject), typeof(XPCustomObject), typeof(XPObject), typeof(XPLiteObject), typeof(DevExpress.Persistent.BaseImpl.BaseObject) };
        readonly Dictionary<string, XPMemberInfo> members = new Dictionary<string, XPMemberInfo>();
        readonly List<XPMemberInfo> ordered = new List<XPMemberInfo>();

        internal XPClassInfo(Type type)
        {
            ClassType = type;
            IsPersistent = !type.IsDefined(typeof(NonPersistentAttribute), false);
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(PersistentBase) && t != typeof(object); t = t.BaseType) chain.Add(t);
            Type root = type;
            for (Type t = type; t.BaseType != null && !infrastructure.Contains(t.BaseType) && typeof(PersistentBase).IsAssignableFrom(t.BaseType); t = t.BaseType) root = t.BaseType;
            RootType = root;
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (var t in chain)
            {
                bool infra = infrastructure.Contains(t);
                foreach (var p in t.GetProperties(flags))
                {
                    XPMemberInfo hiding; // a 'new' property without [Association] keeps the association of the one it hides
                    if (p.GetIndexParameters().Length > 0 || members.TryGetValue(p.Name, out hiding) && (hiding.IsAssociation || !p.IsDefined(typeof(AssociationAttribute), true))) continue;
                    bool marked = p.IsDefined(typeof(PersistentAttribute), true) || p.IsDefined(typeof(KeyAttribute), true);
                    if (infra && !marked) continue;
                    var getter = p.GetGetMethod(true);
                    if (getter == null || (!getter.IsPublic && !marked && !p.IsDefined(typeof(AssociationAttribute), true))) continue;
                    Add(new XPMemberInfo(this, p.Name, p.PropertyType, p, null));
                }
                foreach (var f in t.GetFields(flags))
                {
                    if (members.ContainsKey(f.Name) || !(f.IsDefined(typeof(PersistentAttribute), true) || f.IsDefined(typeof(KeyAttribute), true))) continue;
                    Add(new XPMemberInfo(this, f.Name, f.FieldType, null, f));
                }
            }
            KeyProperty = ordered.FirstOrDefault(m => m.IsKey);
        }

        void Add(XPMemberInfo m)
        {
            XPMemberInfo old;
            if (members.TryGetValue(m.Name, out old)) ordered[ordered.IndexOf(old)] = m; else ordered.Add(m);
            members[m.Name] = m;
        }

        public Type ClassType { get; private set; }
        public string FullName { get { return ClassType.FullName; } }
        public bool IsPersistent { get; private set; }
        public XPMemberInfo KeyProperty { get; private set; }
        public IEnumerable<XPMemberInfo> Members { get { return ordered; } }
        public IEnumerable<XPMemberInfo> PersistentProperties { get { return ordered.Where(m => m.IsPersistent); } }
        internal Type RootType { get; private set; }
        /// <summary>
        /// The whole hierarchy shares one table named after the root class. XPO gives each class
        /// its own table by default and honours a table name set with [Persistent].
        /// </summary>
        internal string TableName { get { return RootType.Name; } }
        internal XPClassInfo Root { get { return XPDictionary.Info(RootType); } }

        public XPMemberInfo FindMember(string memberName)
        {
            XPMemberInfo m;
            return members.TryGetValue(memberName, out m) ? m : null;
        }

        public XPMemberInfo GetMember(string memberName)
        {
            var m = FindMember(memberName);
            if (m == null) throw new Exceptions.InvalidPropertyPathException("The '" + ClassType.FullName + "' class has no member '" + memberName + "'");
            return m;
        }

        /// <summary>The members along a dotted path, each looked up on the class the one before refers to.</summary>
        public MemberInfoCollection ParsePath(string path)
        {
            var result = new MemberInfoCollection();
            XPClassInfo current = this;
            foreach (string name in path.Split('.'))
            {
                if (current == null) throw new Exceptions.InvalidPropertyPathException("'" + path + "' is not a path of '" + ClassType.FullName + "'");
                XPMemberInfo member = current.GetMember(name);
                result.Add(member);
                current = member.ReferenceType ?? member.CollectionElementType;
            }
            return result;
        }

        public override string ToString() { return FullName; }
    }

    public class MemberInfoCollection : List<XPMemberInfo> { }

    public class XPMemberInfo
    {
        readonly PropertyInfo property;
        readonly FieldInfo field;
        CriteriaOperator aliasCriteria;

        internal XPMemberInfo(XPClassInfo owner, string name, Type type, PropertyInfo p, FieldInfo f)
        {
            Owner = owner; Name = name; MemberType = type; property = p; field = f;
            MemberInfo mi = (MemberInfo)p ?? f;
            DeclaringType = mi.DeclaringType;
            var persistent = (PersistentAttribute)mi.GetCustomAttributes(typeof(PersistentAttribute), true).FirstOrDefault();
            var alias = (PersistentAliasAttribute)mi.GetCustomAttributes(typeof(PersistentAliasAttribute), true).FirstOrDefault();
            var assoc = (AssociationAttribute)mi.GetCustomAttributes(typeof(AssociationAttribute), true).FirstOrDefault();
            var conv = (ValueConverterAttribute)mi.GetCustomAttributes(typeof(ValueConverterAttribute), true).FirstOrDefault();
            var m2m = (ManyToManyAliasAttribute)mi.GetCustomAttributes(typeof(ManyToManyAliasAttribute), true).FirstOrDefault();
            IsKey = mi.IsDefined(typeof(KeyAttribute), true);
            IsAggregated = mi.IsDefined(typeof(AggregatedAttribute), true);
            MappingField = persistent != null && !string.IsNullOrEmpty(persistent.MapTo) ? persistent.MapTo : name;
            if (alias != null) AliasExpression = alias.AliasExpression;
            if (m2m != null) { ManyToManyAliasCollection = m2m.OneToManyCollectionName; ManyToManyAliasReference = m2m.ReferenceInTheIntermediateTableName; }
            if (conv != null) Converter = (ValueConverter)Activator.CreateInstance(conv.ConverterType);
            if (assoc != null) { AssociationName = assoc.Name ?? ""; UseAssociationNameAsIntermediateTableName = assoc.UseAssociationNameAsIntermediateTableName; }
            if (typeof(XPBaseCollection).IsAssignableFrom(type) || assoc != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
            {
                IsAssociationList = assoc != null;
                var elementType = type.IsGenericType ? type.GetGenericArguments()[0] : assoc != null ? assoc.ElementType : null;
                if (elementType != null) collectionElementType = elementType;
                return;
            }
            bool nonPersistent = mi.IsDefined(typeof(NonPersistentAttribute), true) || alias != null || m2m != null;
            bool writable = field != null || (p.GetSetMethod(true) != null);
            IsPersistent = !nonPersistent && (persistent != null || IsKey || writable) && (Converter != null || IsStorable(type));
            if (typeof(PersistentBase).IsAssignableFrom(type)) referenceType = type;
        }

        static bool IsStorable(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(byte[]) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(TimeSpan) || t == typeof(object) || typeof(PersistentBase).IsAssignableFrom(t)) return true;
            // other types are kept as text, so they need a converter from text
            return !t.IsInterface && System.ComponentModel.TypeDescriptor.GetConverter(t).CanConvertFrom(typeof(string));
        }

        readonly Type referenceType;
        readonly Type collectionElementType;

        public XPClassInfo Owner { get; private set; }
        public string Name { get; private set; }
        public Type MemberType { get; private set; }
        public string MappingField { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsPersistent { get; private set; }
        public bool IsAggregated { get; private set; }
        public bool IsAssociationList { get; private set; }
        public bool IsAliased { get { return AliasExpression != null; } }
        public string AliasExpression { get; private set; }
        public string AssociationName { get; private set; }
        public bool IsAssociation { get { return AssociationName != null; } }
        public bool UseAssociationNameAsIntermediateTableName { get; private set; }
        public ValueConverter Converter { get; private set; }
        public bool IsReadOnly { get { return field == null && (property == null || property.GetSetMethod(true) == null); } }
        public XPClassInfo ReferenceType { get { return referenceType == null ? null : XPDictionary.Info(referenceType); } }
        public XPClassInfo CollectionElementType { get { return collectionElementType == null ? null : XPDictionary.Info(collectionElementType); } }
        internal Type DeclaringType { get; private set; }
        internal string ManyToManyAliasCollection { get; private set; }
        internal string ManyToManyAliasReference { get; private set; }
        internal bool IsManyToMany { get { var other = GetAssociatedMember(); return IsAssociationList && other != null && other.IsAssociationList; } }
        /// <summary>
        /// The flag passed to [Key(true)] is ignored, and only int and long keys count as
        /// generated. XPO generates a key only when the attribute asks for it, and can also
        /// generate Guid keys.
        /// </summary>
        internal bool IsAutoGenerate { get { return IsKey && (MemberType == typeof(int) || MemberType == typeof(long)); } }

        internal CriteriaOperator AliasCriteria
        {
            get { if (ReferenceEquals(aliasCriteria, null) && AliasExpression != null) aliasCriteria = CriteriaOperator.Parse(AliasExpression); return aliasCriteria; }
        }

        /// <summary>The other end of the association: the reference (one-to-many) or the collection (many-to-many).
        /// An unnamed association pairs with the unnamed member of the other class whose type points back.</summary>
        public XPMemberInfo GetAssociatedMember()
        {
            if (AssociationName == null) return null;
            XPClassInfo other = IsAssociationList ? CollectionElementType : ReferenceType;
            if (other == null) return null;
            foreach (var m in other.Members)
                if (m.AssociationName == AssociationName && m != this && (AssociationName != "" || (m.collectionElementType ?? m.referenceType ?? typeof(void)).IsAssignableFrom(Owner.ClassType))) return m;
            return null;
        }

        public object GetValue(object theObject)
        {
            if (field != null) return field.GetValue(theObject);
            return property.GetValue(theObject, null);
        }

        public void SetValue(object theObject, object theValue)
        {
            if (field != null) { field.SetValue(theObject, theValue); return; }
            var setter = property.GetSetMethod(true);
            if (setter == null) throw new InvalidOperationException("The '" + Name + "' member is read-only");
            setter.Invoke(theObject, new[] { theValue });
        }

        public override string ToString() { return Name; }
    }
}
