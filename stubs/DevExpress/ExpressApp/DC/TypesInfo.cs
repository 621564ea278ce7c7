// Stand-in for the application framework's type information (DevExpress.ExpressApp.DC).
// A stand-in: finds types by full name among the loaded assemblies.
using System;

namespace DevExpress.ExpressApp.DC
{
    [AttributeUsage(AttributeTargets.All)]
    public class XafDisplayNameAttribute : Attribute
    {
        public XafDisplayNameAttribute(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; }
    }

    public partial interface ITypeInfo
    {
        Type Type { get; }
        string FullName { get; }
        string Name { get; }
    }

    public interface ITypesInfo
    {
        ITypeInfo FindTypeInfo(string typeName);
        ITypeInfo FindTypeInfo(Type type);
    }

    public partial class XafTypesInfo : ITypesInfo
    {
        static readonly XafTypesInfo instance = new XafTypesInfo();
        public static ITypesInfo Instance { get { return instance; } }

        /// <summary>
        /// Each call makes a new TypeInfo; XAF returns one shared instance per type.
        /// </summary>
        public ITypeInfo FindTypeInfo(Type type) { return type == null ? null : new TypeInfo(type); }

        public ITypeInfo FindTypeInfo(string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null) return new TypeInfo(type);
            }
            return null;
        }

        partial class TypeInfo : ITypeInfo
        {
            public TypeInfo(Type type) { Type = type; }
            public Type Type { get; }
            public string FullName { get { return Type.FullName; } }
            public string Name { get { return Type.Name; } }
        }
    }
}
