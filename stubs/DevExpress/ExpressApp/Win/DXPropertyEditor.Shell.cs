// Stand-in for the application framework's Windows property editors (DevExpress.ExpressApp.Win.Editors:
// DXPropertyEditor, DatePropertyEditor, DecimalPropertyEditor, DecimalEdit, RepositoryItemDecimalEdit;
// DevExpress.ExpressApp.Editors: PropertyEditorAttribute, IComplexViewItem) and of the editors
// factory that makes, for each detail-view item, the editor class its model names. A stand-in
// written from the program's calls: the editor's control comes from CreateControlCore, its settings
// from SetupRepositoryItem, it shows the property's value and writes back each value the control takes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Editors
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class PropertyEditorAttribute : Attribute
    {
        public PropertyEditorAttribute(Type propertyType, bool isDefaultEditor) { PropertyType = propertyType; IsDefaultEditor = isDefaultEditor; }
        public Type PropertyType { get; }
        public bool IsDefaultEditor { get; }
    }

    /// <summary>A view item that needs the view's object space and the application.</summary>
    public interface IComplexViewItem
    {
        void Setup(IObjectSpace objectSpace, XafApplication application);
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    public abstract partial class DXPropertyEditor
    {
        [ThreadStatic] static DetailView creating;

        protected DXPropertyEditor(Type objectType, IModelMemberViewItem model) : base(creating, (IModelPropertyEditor)model) { ObjectType = objectType; }
        public Type ObjectType { get; }

        protected new virtual object CreateControlCore() { return new TextEdit(); }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        protected virtual void SetupRepositoryItem(RepositoryItem item) { item.ReadOnly = !AllowEdit; }
        protected virtual void Dispose(bool disposing) { if (disposing) Control?.Dispose(); }

        /// <summary>Makes the control, sets it up, shows the current value and writes back each new value.</summary>
        internal void CreateEditorControl()
        {
            var control = (Control)CreateControlCore();
            var edit = control as IBaseEdit;
            if (edit != null) SetupRepositoryItem(edit.Properties);
            Control = control;
            control.Enabled = AllowEdit;
            if (edit == null) return;
            edit.EditValue = PropertyValue;
            edit.EditValueChanged += (s, e) =>
            {
                if (Equals(edit.EditValue, PropertyValue)) return;
                object value;
                // a text the member's type cannot be made from is not written back: the edit shows the value again
                try { value = ToPropertyType(edit.EditValue); } catch (FormatException) { edit.EditValue = PropertyValue; return; }
                PropertyValue = value;
            };
        }

        object ToPropertyType(object value)
        {
            Type type = View?.CurrentObject?.GetType().GetProperty(PropertyName)?.PropertyType ?? typeof(object);
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is string s && s.Length == 0) return target.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target == typeof(DateTime)) return DateTime.Parse(Convert.ToString(value));
            return Convert.ChangeType(value, target);
        }

        internal static DXPropertyEditor Create(Type editorType, DetailView view, IModelPropertyEditor model)
        {
            creating = view;
            try { return (DXPropertyEditor)Activator.CreateInstance(editorType, view.ObjectTypeInfo?.Type, model); }
            finally { creating = null; }
        }
    }

    public class DatePropertyEditor : DXPropertyEditor
    {
        public DatePropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override object CreateControlCore() { return new DateEdit(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
    }

    public class DecimalPropertyEditor : DXPropertyEditor
    {
        public DecimalPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override object CreateControlCore() { return new DecimalEdit(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDecimalEdit(); }
    }

    public class RepositoryItemDecimalEdit : RepositoryItemSpinEdit { }

    public class DecimalEdit : SpinEdit
    {
        public DecimalEdit() : base(new RepositoryItemDecimalEdit()) { }
        public new RepositoryItemDecimalEdit Properties { get { return (RepositoryItemDecimalEdit)base.Properties; } }
    }

    /// <summary>Puts in each detail view, for the items whose model names a Windows editor class, an editor of that class.</summary>
    public class DetailViewEditorsController : ViewController<DetailView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            IList<ViewItem> items = View.Items;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i] as PropertyEditor;
                Type editorType = item?.Model?.PropertyEditorType;
                if (item == null || item is DXPropertyEditor || editorType == null || !typeof(DXPropertyEditor).IsAssignableFrom(editorType)) continue;
                DXPropertyEditor editor = DXPropertyEditor.Create(editorType, View, item.Model);
                (editor as IComplexViewItem)?.Setup(View.ObjectSpace, Application);
                editor.CreateEditorControl();
                items[i] = editor;
            }
        }
    }
}
