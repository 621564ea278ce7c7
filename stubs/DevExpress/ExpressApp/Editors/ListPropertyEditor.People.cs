// Stand-in for the application framework's nested lists (DevExpress.ExpressApp.Editors.ListPropertyEditor,
// DevExpress.ExpressApp.NestedFrame, the master collection of PropertyCollectionSource) and the link/unlink
// of their objects (DevExpress.ExpressApp.SystemModule.LinkUnlinkController). A stand-in: a detail view's
// collection member is shown as a nested list view "<Master>_<Member>_ListView" (the element class's columns)
// of the master's collection, less what its criteria leave out, in a nested frame with its own controllers
// and their actions in a tool strip above its grid;
// Link adds the objects chosen in a popup list to the master's collection, Unlink removes the selected ones.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public partial class PropertyCollectionSource
    {
        public PropertyCollectionSource(IObjectSpace objectSpace, Type objectType, object masterObject, string memberName) : this(objectSpace, objectType, masterObject) { MemberName = memberName; }
        /// <summary>The master's collection member the list shows.</summary>
        public string MemberName { get; }
        /// <summary>The master's collection itself.</summary>
        public IList Collection { get { return MemberName == null ? null : MasterObject?.GetType().GetProperty(MemberName)?.GetValue(MasterObject) as IList; } }
        /// <summary>The master's collection, less the objects a criterion leaves out.</summary>
        public override IList List { get { return Collection == null ? base.List : new ArrayList(Collection.Cast<object>().Where(o => Criteria.Values.All(c => ReferenceEquals(c, null) || new ExpressionEvaluator(null, c).Fit(o))).ToList()); } }
    }

    /// <summary>The frame of a nested list: the view item that shows it in its master's detail view.</summary>
    public partial class NestedFrame : Frame
    {
        public NestedFrame(XafApplication application, TemplateContext context, ViewItem viewItem) : base(application, context) { ViewItem = viewItem; }
        public ViewItem ViewItem { get; }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public partial class PropertyEditor
    {
        /// <summary>The editor for a detail view's member: a nested list for a collection member.</summary>
        internal static ViewItem Create(DetailView view, IModelPropertyEditor model)
        {
            Type type = view.ObjectTypeInfo?.Type.GetProperty(model.PropertyName)?.PropertyType;
            return ModelBuilder.IsList(type) ? new ListPropertyEditor(view, model) : new PropertyEditor(view, model);
        }
    }

    public class ListPropertyEditor : PropertyEditor
    {
        public ListPropertyEditor(DetailView view, IModelPropertyEditor model) : base(view, model) { }
        public ListView ListView { get; private set; }
        public NestedFrame Frame { get; private set; }
        public event EventHandler<EventArgs> ControlCreated;

        Type ElementType
        {
            get
            {
                var p = View.ObjectTypeInfo.Type.GetProperty(PropertyName);
                var association = (AssociationAttribute)Attribute.GetCustomAttribute(p, typeof(AssociationAttribute));
                return p.PropertyType.IsGenericType ? p.PropertyType.GetGenericArguments()[0] : association?.ElementType ?? typeof(object);
            }
        }

        /// <summary>The nested list view of the master's collection, shown in a nested frame with the application's
        /// controllers, their actions in a tool strip above it; ControlCreated comes before the nested view makes its controls.</summary>
        protected override Control CreateControlCore()
        {
            Type type = ElementType;
            var source = new PropertyCollectionSource(((ObjectView)View).ObjectSpace, type, View.CurrentObject, PropertyName);
            ListView = new ListView(View.Application, (IModelListView)View.Application.FindModelView(View.Application.FindListViewId(type)), View.ObjectTypeInfo.Name + "_" + PropertyName + "_ListView", source, false);
            Frame = new NestedFrame(View.Application, TemplateContext.NestedFrame, this);
            Frame.RegisterControllers(View.Application.CreateControllers());
            ControlCreated?.Invoke(this, EventArgs.Empty);
            Frame.SetView(ListView);
            var actions = new Win.ActionsToolStrip(Frame);
            actions.ShowView(ListView);
            return new Panel { Width = 500, Height = 250, Controls = { ListView.Control, actions } };
        }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>Link and Unlink of a nested list: the objects chosen in a popup list of the same object space join the
    /// master's collection; the selected ones leave it.</summary>
    public class LinkUnlinkController : ViewController<ListView>
    {
        public LinkUnlinkController()
        {
            TargetViewNesting = Nesting.Nested;
            LinkAction = new PopupWindowShowAction(this, "Link", "Link") { Caption = "Link" };
            LinkAction.CustomizePopupWindowParams += (s, e) => e.View = Application.CreateListView(View.ObjectSpace, View.ObjectTypeInfo.Type, false);
            LinkAction.Execute += (s, e) => Link(e);
            UnlinkAction = new SimpleAction(this, "Unlink", "Link") { Caption = "Unlink", SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects };
            UnlinkAction.Execute += (s, e) => Unlink(e);
        }
        public PopupWindowShowAction LinkAction { get; }
        public SimpleAction UnlinkAction { get; }
        IList Collection { get { return (View.CollectionSource as PropertyCollectionSource)?.Collection; } }

        protected virtual void Link(PopupWindowShowActionExecuteEventArgs e)
        {
            foreach (object obj in e.PopupWindowViewSelectedObjects) Collection?.Add(View.ObjectSpace.GetObject(obj));
            View.Refresh();
        }

        protected virtual void Unlink(SimpleActionExecuteEventArgs args)
        {
            foreach (object obj in args.SelectedObjects.Cast<object>().ToList()) Collection?.Remove(obj);
            View.Refresh();
        }
    }
}
