// Stand-in for the application framework's member information (DevExpress.ExpressApp.DC: ITypeInfo.Members,
// IMemberInfo.Name/BindingName/IsList/ListElementTypeInfo). A stand-in written from the program's calls:
// a class's members are its public properties, up to the object store's own base classes; a collection
// member's elements are of its generic argument or of the class its association names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.DC
{
    public partial interface ITypeInfo
    {
        IEnumerable<IMemberInfo> Members { get; }
    }

    public partial interface IMemberInfo
    {
        string Name { get; }
        string BindingName { get; }
        bool IsList { get; }
        ITypeInfo ListElementTypeInfo { get; }
    }

    public partial class XafTypesInfo
    {
        partial class TypeInfo
        {
            public IEnumerable<IMemberInfo> Members
            {
                get
                {
                    var members = new List<IMemberInfo>();
                    // Properties declared in DevExpress.Xpo base classes, such as Oid, are left
                    // out here, while XAF lists them among a class's members.
                    for (Type owner = Type; owner != null && owner != typeof(object) && !(owner.Namespace ?? "").StartsWith("DevExpress.Xpo"); owner = owner.BaseType)
                        foreach (PropertyInfo property in owner.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                            if (property.GetIndexParameters().Length == 0 && !members.Any(m => m.Name == property.Name))
                                members.Add(ModelBuilder.MemberInfo(property));
                    return members;
                }
            }
        }
    }
}

namespace DevExpress.ExpressApp.Model
{
    using DevExpress.ExpressApp.DC;

    public static partial class ModelBuilder
    {
        internal static IMemberInfo MemberInfo(PropertyInfo property) { return new PropertyMemberInfo(property); }

        partial class PropertyMemberInfo
        {
            public string Name { get { return property.Name; } }
            public string BindingName { get { return property.Name; } }
            public bool IsList { get { return ModelBuilder.IsList(property.PropertyType); } }
            public ITypeInfo ListElementTypeInfo
            {
                get
                {
                    if (!IsList) return null;
                    var association = FindAttribute<DevExpress.Xpo.AssociationAttribute>();
                    Type element = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : association?.ElementType;
                    return XafTypesInfo.Instance.FindTypeInfo(element);
                }
            }
        }
    }
}
