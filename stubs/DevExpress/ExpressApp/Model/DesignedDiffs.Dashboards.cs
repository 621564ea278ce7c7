// Stand-in for the application framework's reading of a module's model differences (the
// "Model.DesignedDiffs.xafml" resource of a module's assembly, named after the module's namespace).
// A stand-in limited to the nodes the program's differences use: the options, list views (with their
// columns), dashboard views (with their dashboard items) and navigation items. An element with an Id is the
// child of that Id (added when new); one without is the child node of that name; attributes set the
// node's values, ViewId and ClassName naming a view and a business class of the model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Model
{
    internal static class DesignedDiffs
    {
        static readonly Dictionary<string, Type> nodeTypes = new Dictionary<string, Type>
        {
            { "ListView", typeof(IModelListView) },
            { "ColumnInfo", typeof(IModelColumn) },
            { "DashboardView", typeof(IModelDashboardView) },
            { "DashboardViewItem", typeof(IModelDashboardViewItem) },
            { "Item", typeof(IModelNavigationItem) },
        };

        public static void Apply(IModelApplication application, ModuleBase module)
        {
            Type type = module.GetType();
            using (Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + ".Model.DesignedDiffs.xafml"))
            {
                if (stream == null) return;
                var document = new XmlDocument { XmlResolver = null };
                document.Load(stream);
                var links = new List<Action>();
                Apply((ModelNode)application, document.DocumentElement, links);
                foreach (var link in links) link();
            }
        }

        static void Apply(ModelNode node, XmlElement element, List<Action> links)
        {
            foreach (XmlAttribute attribute in element.Attributes) Set(node, attribute.Name, attribute.Value, links);
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                string id = child.GetAttribute("Id");
                ModelNode target = id.Length == 0 ? node[child.Name] : (ModelNode)node.GetNode(id) ?? node.AddNode(NodeType(child.Name), id);
                if (target == null) throw new InvalidOperationException("The model node '" + node.Id + "' has no child '" + child.Name + "'.");
                Apply(target, child, links);
            }
        }

        static Type NodeType(string elementName)
        {
            Type type;
            if (!nodeTypes.TryGetValue(elementName, out type)) throw new NotSupportedException("Model differences: the node '" + elementName + "' is not read.");
            return type;
        }

        static void Set(ModelNode node, string name, string value, List<Action> links)
        {
            var application = (IModelApplication)node.Root;
            switch (name)
            {
                case "Id": case "IsNewNode": return;
                case "ViewId":
                    links.Add(() => Property(node, "View").SetValue(node, application.Views.FirstOrDefault(v => v.Id == value)
                        ?? throw new InvalidOperationException("Model differences: no view '" + value + "'.")));
                    return;
                case "ClassName":
                    links.Add(() => Property(node, "ModelClass").SetValue(node, application.BOModel.GetNode(value)
                        ?? throw new InvalidOperationException("Model differences: no class '" + value + "'.")));
                    return;
            }
            PropertyInfo property = Property(node, name);
            property.SetValue(node, ModelNode.ConvertTo(value, property.PropertyType));
        }

        static PropertyInfo Property(ModelNode node, string name)
        {
            return node.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.CanWrite)
                ?? throw new InvalidOperationException("Model differences: the node '" + node.Id + "' has no value '" + name + "'.");
        }
    }
}
