// Stand-in for the application framework's dashboard items (DevExpress.ExpressApp.Editors.DashboardViewItem,
// DashboardView's items, View.ControlsCreating; DevExpress.ExpressApp.Templates.ISupportActionsToolbarVisibility;
// the item view of DevExpress.ExpressApp.Model.IModelDashboardViewItem). A stand-in: a dashboard has an item per
// dashboard item of its model; each item shows the view its model names, made as the navigation makes it, in a
// frame of its own with the application's controllers and a template whose action toolbar can be hidden.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp.Model
{
    public partial interface IModelDashboardViewItem
    {
        IModelView View { get; set; }
    }
}

namespace DevExpress.ExpressApp.Templates
{
    public interface ISupportActionsToolbarVisibility
    {
        void SetVisible(bool isVisible);
    }

    /// <summary>A dashboard item's frame on screen: its actions in a tool strip above its view.</summary>
    internal class NestedFrameTemplate : Panel, IFrameTemplate, ISupportActionsToolbarVisibility
    {
        readonly ToolStrip actions = new ToolStrip { Dock = DockStyle.Top };
        public NestedFrameTemplate() { Width = 400; Height = 300; Controls.Add(actions); }
        public bool ToolbarVisible { get { return actions.Visible; } }
        public void SetVisible(bool isVisible) { actions.Visible = isVisible; }

        public void ShowView(Frame frame)
        {
            frame.View.Control.Dock = DockStyle.Fill;
            Controls.Add(frame.View.Control);
            frame.View.Control.BringToFront();
            foreach (var action in frame.Actions.OfType<SimpleAction>())
            {
                var a = action;
                actions.Items.Add(new ToolStripButton(a.Caption ?? a.Id, null, (s, e) => a.DoExecute()) { Enabled = a.Available });
            }
        }
    }
}

namespace DevExpress.ExpressApp
{
    public abstract partial class View
    {
        public event EventHandler ControlsCreating;
    }

    public partial class NestedFrame
    {
        internal void SetTemplate(IFrameTemplate template) { Template = template; }
    }

    public partial class DashboardView
    {
        List<ViewItem> items;
        public new IModelDashboardView Model { get { return (IModelDashboardView)base.Model; } }
        /// <summary>An item per dashboard item of the model, in its order.</summary>
        public IList<ViewItem> Items
        {
            get
            {
                return items ?? (items = (Model?.Items.OfType<IModelDashboardViewItem>() ?? Enumerable.Empty<IModelDashboardViewItem>())
                    .Select(m => (ViewItem)new DashboardViewItem(this, m)).ToList());
            }
        }
        public IEnumerable<T> GetItems<T>() { return Items.OfType<T>(); }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public class DashboardViewItem : ViewItem
    {
        public DashboardViewItem(DashboardView view, IModelDashboardViewItem model) : base(view, ((IModelViewItem)model).Id) { Model = model; }
        public IModelDashboardViewItem Model { get; }
        public Frame Frame { get; private set; }
        /// <summary>Raised once the item's view is shown in its frame.</summary>
        public event EventHandler<EventArgs> ControlCreated;

        protected override Control CreateControlCore()
        {
            if (Model.View == null) throw new InvalidOperationException("The dashboard item '" + Id + "' names no view.");
            var frame = new NestedFrame(View.Application, TemplateContext.NestedFrame, this);
            var template = new NestedFrameTemplate();
            frame.SetTemplate(template);
            frame.RegisterControllers(View.Application.CreateControllers());
            Frame = frame;
            frame.SetView(View.Application.ProcessShortcut(Model.View));
            template.ShowView(frame);
            ControlCreated?.Invoke(this, EventArgs.Empty);
            return template;
        }
    }
}
