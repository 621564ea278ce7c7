// Stand-in for the application framework's model node core (DevExpress.ExpressApp.Model.Core):
// a node keeps its values by name and falls back to the node class's static calculator
// (GetStatic<Name>Calculator) and then to the property's [DefaultValue]; child nodes are made on
// first use through the node class's static <Class>_CreateNode factory. A stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace DevExpress.ExpressApp.Model
{
    /// <summary>
    /// This interface declares only Parent, GetNode by id, AddNode and Remove; the framework's
    /// IModelNode also declares members such as GetValue, SetValue, NodeCount and GetNode by index.
    /// </summary>
    public interface IModelNode
    {
        IModelNode Parent { get; }
        IModelNode GetNode(string id);
        T AddNode<T>(string id);
        void Remove();
    }

    public interface IModelList<T> : IList<T> { }
}

namespace DevExpress.ExpressApp.Model.Core
{
    public class ModelNodeInfo { }

    public class ModelNode : IModelNode
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, ModelNode> named = new Dictionary<string, ModelNode>();
        internal readonly List<ModelNode> items = new List<ModelNode>();
        ModelNode parent;

        /// <summary>
        /// The nodeInfo argument is ignored here and ModelNodeInfo is empty, so a node in this stub
        /// carries no node info; the framework's node keeps the info it is built with.
        /// </summary>
        public ModelNode(ModelNodeInfo nodeInfo, string nodeId) { Id = nodeId; }

        public string Id { get; set; }
        public IModelNode Parent { get { return parent; } }
        public ModelNode Root { get { return parent == null ? this : parent.Root; } }

        public void SetValue<T>(string name, T value)
        {
            if (value == null) values.Remove(name); else values[name] = value;
        }
        public T GetValue<T>(string name)
        {
            object value;
            if (!values.TryGetValue(name, out value)) value = Default(GetType(), name)(this);
            return (T)ConvertTo(value, typeof(T));
        }

        static readonly Dictionary<string, Func<ModelNode, object>> defaults = new Dictionary<string, Func<ModelNode, object>>();

        /// <summary>The value of an unset property: the class's static calculator, else the property's [DefaultValue].</summary>
        static Func<ModelNode, object> Default(Type type, string name)
        {
            Func<ModelNode, object> result;
            lock (defaults)
            {
                if (defaults.TryGetValue(type.FullName + ":" + name, out result)) return result;
                MethodInfo calculator = type.GetMethod("GetStatic" + name + "Calculator", BindingFlags.Public | BindingFlags.Static);
                if (calculator != null) result = node => calculator.Invoke(null, new object[] { node });
                else
                {
                    PropertyInfo property = FindProperty(type, name);
                    var attribute = property == null ? null : (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
                    object value = attribute == null ? null : attribute.Value;
                    result = node => value;
                }
                defaults[type.FullName + ":" + name] = result;
            }
            return result;
        }

        internal static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null) return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            if (target == typeof(Type)) return FindType((string)value);
            if (value is string && !typeof(IConvertible).IsAssignableFrom(target))
                return TypeDescriptor.GetConverter(target).ConvertFromInvariantString((string)value);
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return Type.GetType(name, false) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false)).FirstOrDefault(t => t != null);
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            return type.GetProperties().FirstOrDefault(p => p.Name == name)
                ?? type.GetInterfaces().SelectMany(i => i.GetProperties()).FirstOrDefault(p => p.Name == name);
        }

        public ModelNode this[string id]
        {
            get
            {
                ModelNode child;
                if (named.TryGetValue(id, out child)) return child;
                child = items.FirstOrDefault(n => n.Id == id);
                if (child != null) return child;
                PropertyInfo property = FindProperty(GetType(), id);
                if (property == null || !property.PropertyType.IsInterface) return null;
                child = CreateNode(property.PropertyType, id);
                if (child == null) return null;
                child.parent = this;
                named[id] = child;
                return child;
            }
        }

        public IModelNode GetNode(string id) { return items.FirstOrDefault(n => n.Id == id); }
        public T AddNode<T>(string id) { return (T)(object)AddNode(typeof(T), id); }
        internal ModelNode AddNode(Type type, string id)
        {
            ModelNode node = CreateNode(type, id);
            if (node == null) throw new InvalidOperationException("No model node class implements " + type.FullName + ".");
            Add(node);
            return node;
        }
        internal void Add(ModelNode node)
        {
            node.parent = this;
            items.Add(node);
        }
        public void Remove()
        {
            if (parent == null) return;
            parent.items.Remove(this);
            foreach (var pair in parent.named.Where(p => p.Value == this).ToList()) parent.named.Remove(pair.Key);
            parent = null;
        }

        static readonly Dictionary<Type, Type> nodeClasses = new Dictionary<Type, Type>();
        static List<KeyValuePair<Type, Type>> extenders = new List<KeyValuePair<Type, Type>>();
        static ModuleBuilder extensionModule;

        /// <summary>The model interfaces that modules add (extended interface, extender interface) for nodes made from now on.</summary>
        internal static void SetExtenders(IEnumerable<KeyValuePair<Type, Type>> list)
        {
            lock (nodeClasses) { extenders = list.ToList(); nodeClasses.Clear(); }
        }

        /// <summary>Makes a node of the class that implements the interface (a class named after it first).</summary>
        internal static ModelNode CreateNode(Type nodeInterface, string id)
        {
            Type nodeClass;
            lock (nodeClasses)
            {
                if (!nodeClasses.TryGetValue(nodeInterface, out nodeClass))
                {
                    var classes = AllTypes().Where(t => t.IsClass && !t.IsAbstract && nodeInterface.IsAssignableFrom(t)
                        && t.GetMethod(t.Name + "_CreateNode", BindingFlags.Public | BindingFlags.Static) != null).ToList();
                    nodeClass = classes.FirstOrDefault(t => "I" + t.Name == nodeInterface.Name)
                        ?? classes.OrderBy(t => t.GetInterfaces().Length).FirstOrDefault();
                    Type[] added = nodeClass == null ? new Type[0] : extenders.Where(e => e.Key.IsAssignableFrom(nodeClass) && !e.Value.IsAssignableFrom(nodeClass)).Select(e => e.Value).Distinct().ToArray();
                    if (added.Length > 0) nodeClass = Extend(nodeClass, added);
                    nodeClasses[nodeInterface] = nodeClass;
                }
            }
            if (nodeClass == null) return null;
            MethodInfo factory = nodeClass.GetMethod(nodeClass.Name + "_CreateNode", BindingFlags.Public | BindingFlags.Static);
            return factory != null ? (ModelNode)factory.Invoke(null, new object[] { new ModelNodeInfo(), id })
                : (ModelNode)Activator.CreateInstance(nodeClass, new ModelNodeInfo(), id);
        }

        /// <summary>A subclass of the node class that also implements the extender interfaces, each property kept by name.</summary>
        static Type Extend(Type nodeClass, Type[] interfaces)
        {
            string name = nodeClass.FullName + "_" + string.Join("_", interfaces.Select(i => i.Name));
            if (extensionModule == null)
                extensionModule = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("ModelExtensions"), AssemblyBuilderAccess.Run).DefineDynamicModule("ModelExtensions");
            Type made = extensionModule.GetType(name);
            if (made != null) return made;
            TypeBuilder builder = extensionModule.DefineType(name, TypeAttributes.Public, nodeClass, interfaces);
            Type[] parameters = { typeof(ModelNodeInfo), typeof(string) };
            ILGenerator il = builder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, parameters).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1); il.Emit(OpCodes.Ldarg_2);
            il.Emit(OpCodes.Call, nodeClass.GetConstructor(parameters)); il.Emit(OpCodes.Ret);
            const MethodAttributes accessor = MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.SpecialName;
            foreach (PropertyInfo property in interfaces.SelectMany(i => i.GetProperties()))
            {
                PropertyBuilder propertyBuilder = builder.DefineProperty(property.DeclaringType.Name + "." + property.Name, PropertyAttributes.None, property.PropertyType, null);
                if (property.CanRead)
                {
                    MethodBuilder getter = builder.DefineMethod(property.DeclaringType.Name + ".get_" + property.Name, accessor, property.PropertyType, Type.EmptyTypes);
                    il = getter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, property.Name);
                    il.Emit(OpCodes.Call, typeof(ModelNode).GetMethod("GetValue").MakeGenericMethod(property.PropertyType)); il.Emit(OpCodes.Ret);
                    builder.DefineMethodOverride(getter, property.GetGetMethod());
                    propertyBuilder.SetGetMethod(getter);
                }
                if (property.CanWrite)
                {
                    MethodBuilder setter = builder.DefineMethod(property.DeclaringType.Name + ".set_" + property.Name, accessor, null, new[] { property.PropertyType });
                    il = setter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, property.Name); il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Call, typeof(ModelNode).GetMethod("SetValue").MakeGenericMethod(property.PropertyType)); il.Emit(OpCodes.Ret);
                    builder.DefineMethodOverride(setter, property.GetSetMethod());
                    propertyBuilder.SetSetMethod(setter);
                }
            }
            return builder.CreateType();
        }

        internal static IEnumerable<Type> AllTypes()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types) yield return type;
            }
        }
    }

    public class ModelNodeList<T> : ModelNode, IModelList<T>
    {
        public ModelNodeList(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

        public T this[int index] { get { return (T)(object)items[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(T item) { Add((ModelNode)(object)item); }
        public void Insert(int index, T item) { Add(item); items.Remove((ModelNode)(object)item); items.Insert(index, (ModelNode)(object)item); }
        public bool Remove(T item) { bool found = Contains(item); if (found) ((ModelNode)(object)item).Remove(); return found; }
        public void RemoveAt(int index) { items[index].Remove(); }
        public void Clear() { foreach (ModelNode node in items.ToList()) node.Remove(); }
        public bool Contains(T item) { return items.Contains(item as ModelNode); }
        public int IndexOf(T item) { return items.IndexOf(item as ModelNode); }
        public void CopyTo(T[] array, int arrayIndex) { foreach (T item in this) array[arrayIndex++] = item; }
        public IEnumerator<T> GetEnumerator() { return items.Cast<T>().ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ModelApplicationBase : ModelNode
    {
        public ModelApplicationBase(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    }
}
