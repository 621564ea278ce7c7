// Stand-in for the application framework's model generation: builds the application model at
// Setup from the types info, on the model node classes found in the loaded assemblies.
// A stand-in. The application stand-in calls, once per Setup:
//     IModelApplication model = ModelBuilder.Build(TypesInfo, BusinessTypes, extenders);
// It makes: BOModel (a class per business type, with its members), per class a ListView
// "<Class>_ListView" (a column per member shown in lists), a LookupListView "<Class>_LookupListView"
// and a DetailView "<Class>_DetailView" (a property editor per member shown in detail views), the
// creatable items, and the navigation: a group per NavigationItem group ("Default" otherwise) holding
// an item per class marked [DefaultClassOptions] or [NavigationItem], opening its list view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Model
{
    /// <summary>The model interfaces that modules add to model nodes (extended interface, extender interface).</summary>
    public class ModelInterfaceExtenders
    {
        readonly List<KeyValuePair<Type, Type>> extenders = new List<KeyValuePair<Type, Type>>();
        public void Add<TExtendedInterface, TExtenderInterface>() { Add(typeof(TExtendedInterface), typeof(TExtenderInterface)); }
        public void Add(Type extendedInterface, Type extenderInterface) { extenders.Add(new KeyValuePair<Type, Type>(extendedInterface, extenderInterface)); }
        internal IEnumerable<KeyValuePair<Type, Type>> All { get { return extenders; } }
    }

    public static partial class ModelBuilder
    {
        public static IModelApplication Build(ITypesInfo typesInfo, IEnumerable<Type> businessTypes, ModelInterfaceExtenders extenders)
        {
            ModelNode.SetExtenders(extenders == null ? Enumerable.Empty<KeyValuePair<Type, Type>>() : extenders.All);
            var application = (IModelApplication)ModelNode.CreateNode(typeof(IModelApplication), "Application");
            if (application == null) throw new InvalidOperationException("No model node class implements IModelApplication.");
            var types = businessTypes.Where(t => t.IsClass).Distinct().ToList();
            // the classes the business classes' collections hold, e.g. a category's children, have their views too
            types.AddRange(types.SelectMany(t => t.GetProperties()).Select(p => p.PropertyType)
                .Where(t => t.IsGenericType && typeof(DevExpress.Xpo.XPBaseCollection).IsAssignableFrom(t)).Select(t => t.GetGenericArguments()[0])
                .Where(t => t.IsClass && typeof(DevExpress.Xpo.PersistentBase).IsAssignableFrom(t)).Distinct().Except(types).ToList());
            foreach (Type type in types)
            {
                var modelClass = application.BOModel.AddNode<IModelClass>(type.FullName);
                ((ModelNode)modelClass).SetValue("TypeInfo", typesInfo.FindTypeInfo(type));
                ((ModelNode)modelClass).SetValue("Name", type.FullName);
                ((ModelNode)modelClass).SetValue("Caption", Caption(type));
            }
            foreach (IModelClass modelClass in application.BOModel)
            {
                Type type = modelClass.TypeInfo.Type;
                // own members: those declared on the class and on its bases that are not business classes, short of the object store's plumbing
                for (Type owner = type; owner != null && owner != typeof(object) && (owner == type || !types.Contains(owner)); owner = owner.BaseType)
                {
                    if (owner.Namespace != null && owner.Namespace.StartsWith("DevExpress.Xpo")) break;
                    foreach (PropertyInfo property in owner.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (property.GetIndexParameters().Length == 0 && !property.IsDefined(typeof(DevExpress.Xpo.KeyAttribute), true) && modelClass.OwnMembers.GetNode(property.Name) == null)
                        {
                            var member = modelClass.OwnMembers.AddNode<IModelMember>(property.Name);
                            ((ModelNode)member).SetValue("MemberInfo", (IMemberInfo)new PropertyMemberInfo(property));
                            ((ModelNode)member).SetValue("Name", property.Name);
                            ((ModelNode)member).SetValue("Caption", Caption(property));
                            ApplyModelDefaults(member, property);
                        }
                }
                ApplyModelDefaults(modelClass, type);
            }
            foreach (IModelClass modelClass in application.BOModel)
                AddViews(application, modelClass);
            foreach (IModelClass modelClass in application.BOModel)
                AddNavigation(application, modelClass);
            return application;
        }

        static void AddViews(IModelApplication application, IModelClass modelClass)
        {
            string name = modelClass.TypeInfo.Name;
            var members = modelClass.AllMembers.ToList();
            var listView = application.Views.AddNode<IModelListView>(name + "_ListView");
            var lookupListView = application.Views.AddNode<IModelListView>(name + "_LookupListView");
            foreach (var view in new[] { listView, lookupListView })
            {
                view.ModelClass = modelClass;
                foreach (IModelMember member in members.Where(m => m.IsVisibleInListView != false && !IsList(m.Type)))
                    view.Columns.AddNode<IModelColumn>(member.Name).PropertyName = member.Name;
            }
            var detailView = application.Views.AddNode<IModelDetailView>(name + "_DetailView");
            detailView.ModelClass = modelClass;
            foreach (IModelMember member in members.Where(m => m.IsVisibleInDetailView != false))
                detailView.Items.AddNode<IModelPropertyEditor>(member.Name).PropertyName = member.Name;
            modelClass.DefaultListView = listView;
            modelClass.DefaultLookupListView = lookupListView;
            modelClass.DefaultDetailView = detailView;
        }

        static void AddNavigation(IModelApplication application, IModelClass modelClass)
        {
            if (modelClass.IsCreatableItem)
                ((IModelApplicationCreatableItems)application).CreatableItems.AddNode<IModelCreatableItem>(modelClass.Name).ModelClass = modelClass;
            var navigation = (IModelClassNavigation)modelClass;
            if (!navigation.IsNavigationItem) return;
            var items = ((IModelApplicationNavigationItems)application).NavigationItems.Items;
            var group = (IModelNavigationItem)items.GetNode(navigation.NavigationGroupName) ?? items.AddNode<IModelNavigationItem>(navigation.NavigationGroupName);
            var item = group.Items.AddNode<IModelNavigationItem>(modelClass.DefaultListView.Id);
            item.View = modelClass.DefaultListView;
        }

        internal static bool IsList(Type type)
        {
            return type != null && type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type) && type != typeof(byte[]);
        }

        static string Caption(System.Reflection.MemberInfo target)
        {
            var xafDisplayName = (XafDisplayNameAttribute)Attribute.GetCustomAttribute(target, typeof(XafDisplayNameAttribute), true);
            var displayName = (DevExpress.Xpo.DisplayNameAttribute)Attribute.GetCustomAttribute(target, typeof(DevExpress.Xpo.DisplayNameAttribute), true);
            return xafDisplayName?.DisplayName ?? displayName?.DisplayName ?? target.Name;
        }

        /// <summary>Sets the node properties named by the [ModelDefault] attributes of a class or member.</summary>
        static void ApplyModelDefaults(IModelNode node, System.Reflection.MemberInfo target)
        {
            foreach (ModelDefaultAttribute attribute in target.GetCustomAttributes(typeof(ModelDefaultAttribute), true))
            {
                PropertyInfo property = node.GetType().GetProperties().FirstOrDefault(p => p.Name == attribute.PropertyName);
                if (property == null || !property.CanWrite) continue;
                object value = ModelNode.ConvertTo(attribute.PropertyValue, property.PropertyType);
                if (value != null) property.SetValue(node, value);
            }
        }

        partial class PropertyMemberInfo : IMemberInfo
        {
            readonly PropertyInfo property;
            public PropertyMemberInfo(PropertyInfo property) { this.property = property; }
            public Type MemberType { get { return property.PropertyType; } }
            public ITypeInfo MemberTypeInfo { get { return XafTypesInfo.Instance.FindTypeInfo(property.PropertyType); } }
            public bool IsReadOnly { get { return property.GetSetMethod() == null; } }
            public T FindAttribute<T>() where T : Attribute { return (T)Attribute.GetCustomAttribute(property, typeof(T), true); }
        }
    }
}
