// Stand-in for the application framework's Windows property editors made from the model
// (DevExpress.ExpressApp.Win.Editors.WinPropertyEditor with its (object type, model) constructor,
// CreateControlCore, GetControlValueCore, Dispose) and for the editors factory that puts them in
// detail views. A stand-in written from the program's calls: for each detail-view item whose model
// names a WinPropertyEditor class (other than the DX editors), an editor of that class with its control.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors
{
    public abstract partial class WinPropertyEditor
    {
        [ThreadStatic] static DetailView creating;

        protected WinPropertyEditor(Type objectType, IModelMemberViewItem model) : this(creating, (IModelPropertyEditor)model) { ObjectType = objectType; }
        public Type ObjectType { get; }
        protected new virtual object CreateControlCore() { return null; }
        /// <summary>The value the control holds, for the property.</summary>
        protected virtual object GetControlValueCore() { return PropertyValue; }
        protected virtual void Dispose(bool disposing) { if (disposing) Control?.Dispose(); }

        internal static WinPropertyEditor Create(Type editorType, DetailView view, IModelPropertyEditor model)
        {
            creating = view;
            try { var editor = (WinPropertyEditor)Activator.CreateInstance(editorType, view.ObjectTypeInfo?.Type, model); editor.Control = (Control)editor.CreateControlCore(); return editor; }
            finally { creating = null; }
        }
    }

    public class WinPropertyEditorsController : ViewController<DetailView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            IList<ViewItem> items = View.Items;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i] as PropertyEditor;
                Type editorType = item?.Model?.PropertyEditorType;
                if (item == null || item is WinPropertyEditor || editorType == null || !typeof(WinPropertyEditor).IsAssignableFrom(editorType) || typeof(DXPropertyEditor).IsAssignableFrom(editorType)) continue;
                items[i] = WinPropertyEditor.Create(editorType, View, item.Model);
            }
        }
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public sealed partial class SystemWindowsFormsModule
    {
        public SystemWindowsFormsModule() { RequiredModuleTypes.Add(typeof(WinPropertyEditorsModule)); }
    }

    /// <summary>The Windows editors factory, brought in with the Windows system module.</summary>
    internal sealed class WinPropertyEditorsModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(Editors.WinPropertyEditorsController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }
}
