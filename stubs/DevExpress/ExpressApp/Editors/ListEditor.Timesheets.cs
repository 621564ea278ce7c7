// Stand-in for the application framework's list editors (DevExpress.ExpressApp.Editors: ListEditor,
// ListEditorAttribute, ListView.Editor). A stand-in: a list view takes the editor its model names
// (EditorType) or else, for scheduler events, the scheduler editor and for other classes the grid editor.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp.Editors
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ListEditorAttribute : Attribute
    {
        public ListEditorAttribute(Type listElementType, bool isDefault) { ListElementType = listElementType; IsDefault = isDefault; }
        public Type ListElementType { get; }
        public bool IsDefault { get; }
    }

    public abstract class ListEditor
    {
        object control;
        protected ListEditor(IModelListView model) { Model = model; }
        public IModelListView Model { get; }
        /// <summary>The list view the editor shows.</summary>
        public ListView View { get; internal set; }
        public object Control { get { if (control == null && View != null) { control = CreateControlsCore(); ControlsCreated?.Invoke(this, EventArgs.Empty); } return control; } }
        public event EventHandler ControlsCreated;
        protected abstract object CreateControlsCore();
        /// <summary>The objects the view shows.</summary>
        public IList List { get { return View?.CollectionSource.List; } }
        public virtual void Refresh() { }

        internal static ListEditor CreateFor(ListView view)
        {
            Type type = (view.Model as ModelNode)?.GetValue<Type>("EditorType");
            if (type == null || !typeof(ListEditor).IsAssignableFrom(type))
                type = view.ObjectTypeInfo != null && typeof(Persistent.Base.General.IEvent).IsAssignableFrom(view.ObjectTypeInfo.Type) ? typeof(Scheduler.Win.SchedulerListEditor) : typeof(Win.Editors.GridListEditor);
            var editor = (ListEditor)Activator.CreateInstance(type, view.Model);
            editor.View = view;
            return editor;
        }
    }
}

namespace DevExpress.ExpressApp
{
    public partial class ListView
    {
        Editors.ListEditor editor;
        bool editorChosen;
        /// <summary>The list editor: made on first use, its controls made with the view's.</summary>
        public Editors.ListEditor Editor
        {
            get
            {
                if (!editorChosen)
                {
                    editorChosen = true;
                    editor = Editors.ListEditor.CreateFor(this);
                    if (editor != null) { if (IsControlCreated) { object c = editor.Control; } else ControlsCreated += (s, e) => { object c = editor.Control; }; }
                }
                return editor;
            }
        }
    }
}
