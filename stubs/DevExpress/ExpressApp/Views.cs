// Stand-in for the application framework's views (DevExpress.ExpressApp: View, ObjectView, ListView,
// DetailView, DashboardView, CollectionSource; DevExpress.ExpressApp.Editors: ViewItem,
// PropertyEditor). A stand-in: views read the application model; a list view is a grid over its
// collection source (edited in place where its model allows), a detail view a caption and an editor
// row per property editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public abstract partial class View : ISelectionContext, IDisposable
    {
        protected View(XafApplication application, IModelView model, string id, bool isRoot) { Application = application; Model = model; Id = id; IsRoot = isRoot; Caption = model?.Caption; }
        public XafApplication Application { get; }
        public IModelView Model { get; }
        public string Id { get; }
        public string Caption { get; set; }
        public bool IsRoot { get; }
        public Frame Frame { get; internal set; }
        public Control Control { get; protected set; }
        public bool IsControlCreated { get { return Control != null; } }
        public BoolList AllowEdit { get; } = new BoolList();
        public BoolList AllowNew { get; } = new BoolList();
        public BoolList AllowDelete { get; } = new BoolList();
        public virtual object CurrentObject { get; set; }
        public virtual IList SelectedObjects { get { return CurrentObject == null ? new object[0] : new[] { CurrentObject }; } }
        public event EventHandler ControlsCreated;
        public event EventHandler CurrentObjectChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler Closed;

        internal void CreateControls() { if (Control != null) return; ControlsCreating?.Invoke(this, EventArgs.Empty); Control = CreateControlsCore(); ControlsCreated?.Invoke(this, EventArgs.Empty); }
        protected abstract Control CreateControlsCore();
        protected void OnCurrentObjectChanged() { CurrentObjectChanged?.Invoke(this, EventArgs.Empty); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public virtual void Refresh() { }
        public void Close() { Closed?.Invoke(this, EventArgs.Empty); (Frame as Window)?.Close(); }
        public virtual void Dispose() { Control?.Dispose(); Control = null; }
    }

    public abstract class ObjectView : View
    {
        protected ObjectView(XafApplication application, IModelObjectView model, string id, IObjectSpace objectSpace, Type objectType, bool isRoot) : base(application, model, id, isRoot)
        {
            ObjectSpace = objectSpace;
            ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType);
            if (objectSpace != null && objectSpace.Owner == null) objectSpace.Owner = this;
            if (model != null) { AllowEdit["Model"] = model.AllowEdit; AllowNew["Model"] = model.AllowNew; AllowDelete["Model"] = model.AllowDelete; }
        }
        public IObjectSpace ObjectSpace { get; }
        public ITypeInfo ObjectTypeInfo { get; }
        public new IModelObjectView Model { get { return (IModelObjectView)base.Model; } }
        public override void Dispose() { base.Dispose(); if (IsRoot) ObjectSpace?.Dispose(); }
    }

    public abstract partial class CollectionSourceBase
    {
        protected CollectionSourceBase(IObjectSpace objectSpace, Type objectType) { ObjectSpace = objectSpace; ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType); }
        public IObjectSpace ObjectSpace { get; }
        public ITypeInfo ObjectTypeInfo { get; }
        /// <summary>Named criteria, joined with And.</summary>
        public CriteriaDictionary Criteria { get; } = new CriteriaDictionary();
        public abstract IList List { get; }
        public virtual void Reload() { }
    }

    /// <summary>Named criteria that report a criterion set or removed (a list view shows its objects anew).</summary>
    public class CriteriaDictionary : Dictionary<string, CriteriaOperator>
    {
        public event EventHandler Changed;
        public new CriteriaOperator this[string key] { get { return base[key]; } set { base[key] = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public new bool Remove(string key) { bool removed = base.Remove(key); Changed?.Invoke(this, EventArgs.Empty); return removed; }
    }

    public class CollectionSource : CollectionSourceBase
    {
        public CollectionSource(IObjectSpace objectSpace, Type objectType) : base(objectSpace, objectType) { }
        /// <summary>The objects of the type that meet every criterion, read afresh each time.</summary>
        public override IList List
        {
            get
            {
                var all = Criteria.Values.Where(c => !ReferenceEquals(c, null)).ToArray();
                return ObjectSpace.GetObjects(ObjectTypeInfo.Type, all.Length == 0 ? null : all.Aggregate((a, b) => a & b));
            }
        }
    }

    public partial class ListView : ObjectView
    {
        object current;
        public ListView(XafApplication application, IModelListView model, string id, CollectionSourceBase collectionSource, bool isRoot)
            : base(application, model, id, collectionSource.ObjectSpace, collectionSource.ObjectTypeInfo.Type, isRoot)
        {
            CollectionSource = collectionSource;
            if (!string.IsNullOrEmpty(model?.Criteria)) collectionSource.Criteria["Model"] = CriteriaOperator.Parse(model.Criteria);
            collectionSource.ObjectSpace.Committed += ObjectSpace_Committed;
            collectionSource.Criteria.Changed += (s, e) => Refresh();
        }
        void ObjectSpace_Committed(object sender, EventArgs e) { Refresh(); }
        public CollectionSourceBase CollectionSource { get; }
        public new IModelListView Model { get { return (IModelListView)base.Model; } }
        public DataGridView Grid { get { return Control as DataGridView; } }
        /// <summary>The columns the model shows, in their order.</summary>
        public IList<IModelColumn> Columns { get { return Model == null ? new IModelColumn[0] : Model.Columns.ToList(); } }
        public override object CurrentObject { get { return current; } set { current = value; OnCurrentObjectChanged(); } }
        /// <summary>The objects shown, as read now.</summary>
        public IList Objects { get { return CollectionSource.List; } }

        protected override Control CreateControlsCore()
        {
            var grid = Editor?.Control as DataGridView ?? new DataGridView();
            grid.Dock = DockStyle.Fill; grid.AutoGenerateColumns = false; grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.SelectionChanged += (s, e) => CurrentObject = grid.CurrentRow?.Tag;
            // a typed cell writes its text to its row's member as a detail view's editor does (the new-item row's first makes the object, as New does),
            // then the row shows its members again
            grid.CellValidating += (s, e) =>
            {
                if (!grid.IsCurrentCellInEditMode) return;
                var row = grid.Rows[e.RowIndex];
                if (row.Tag == null) { row.Tag = ObjectSpace.CreateObject(ObjectTypeInfo.Type); if (!IsRoot) CollectionSource.Add(row.Tag); }
                var p = row.Tag.GetType().GetProperty(grid.Columns[e.ColumnIndex].Name);
                if (p != null && PropertyEditor.TryParse(p.PropertyType, Convert.ToString(e.FormattedValue), out object value)) p.SetValue(row.Tag, value);
            };
            grid.CellEndEdit += (s, e) => { var row = grid.Rows[e.RowIndex]; if (row.Tag != null) row.SetValues(Texts(grid, row.Tag, e.RowIndex)); };
            // a nested list shows what joins its master's collection; the grid shows again once on screen, with the columns its controllers added
            var list = (CollectionSource as PropertyCollectionSource)?.Collection as System.ComponentModel.IBindingList;
            System.ComponentModel.ListChangedEventHandler changed = (s, e) => { if (!grid.IsCurrentCellInEditMode) Fill(grid); };
            if (list != null) list.ListChanged += changed;
            grid.HandleCreated += (s, e) => Fill(grid);
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Frame?.GetController<SystemModule.ListViewProcessCurrentObjectController>()?.ProcessCurrentObjectAction.DoExecute(); }; // a row's double click opens it
            grid.Disposed += (s, e) => { ObjectSpace.Committed -= ObjectSpace_Committed; if (list != null) list.ListChanged -= changed; }; // its window or popup is gone
            Fill(grid);
            return grid;
        }

        const string Preview = "_Preview";
        /// <summary>A grid control shows its view's columns (with those its controllers add; of two at one index, the one added later first) and its preview text last while shown;
        /// editable where the list allows it, with a new-item row where it allows New.</summary>
        void Fill(DataGridView grid)
        {
            grid.Rows.Clear(); grid.Columns.Clear();
            var view = (grid as XtraGrid.GridControl)?.MainView as XtraGrid.Views.Grid.GridView;
            grid.ReadOnly = !AllowEdit;
            grid.AllowUserToAddRows = AllowEdit && AllowNew && (Model as ModelNode)?.GetValue<NewItemRowPosition>("NewItemRowPosition") > NewItemRowPosition.None;
            foreach (var c in view?.Columns.OrderBy(c => c.VisibleIndex).ThenByDescending(view.Columns.IndexOf).ToList() ?? Columns.Select(c => new XtraGrid.Columns.GridColumn { FieldName = c.PropertyName, Caption = c.Caption }).ToList())
            {
                var p = ObjectTypeInfo.Type.GetProperty(c.FieldName);
                grid.Columns[grid.Columns.Add(c.FieldName, c.Caption ?? c.FieldName)].ReadOnly = c.UnboundType != Data.UnboundColumnType.Bound || !c.OptionsColumn.AllowEdit || p?.CanWrite != true || typeof(PersistentBase).IsAssignableFrom(p.PropertyType);
            }
            if (view?.OptionsView.ShowPreview == true) grid.Columns[grid.Columns.Add(Preview, "Preview")].ReadOnly = true;
            int i = 0;
            foreach (var obj in Objects) grid.Rows[grid.Rows.Add(Texts(grid, obj, i++))].Tag = obj;
        }

        /// <summary>The row's cell texts: its members', or those a grid view and its display-text, unbound-data and preview handlers give.</summary>
        object[] Texts(DataGridView grid, object obj, int row)
        {
            var view = (grid as XtraGrid.GridControl)?.MainView as XtraGrid.Views.Grid.GridView;
            return grid.Columns.Cast<DataGridViewColumn>().Select(c => view == null ? Utils.ReflectionHelper.GetObjectDisplayText(MemberValue(obj, c.Name)) : c.Name == Preview ? view.GetPreviewText(obj)
                : view.GetColumnDisplayText(view.Columns.ColumnByFieldName(c.Name), view.GetRowCellValue(row, obj, view.Columns.ColumnByFieldName(c.Name)))).ToArray<object>();
        }

        /// <summary>The member's value; none for a member that cannot be computed, as a detail view's editor shows.</summary>
        internal static object MemberValue(object obj, string path)
        {
            foreach (var part in (path ?? "").Split('.'))
            {
                if (obj == null) return null;
                try { obj = obj.GetType().GetProperty(part)?.GetValue(obj); } catch (System.Reflection.TargetInvocationException) { return null; }
            }
            return obj;
        }

        public override void Refresh() { if (Grid != null) Fill(Grid); }
    }

    public class DetailView : ObjectView
    {
        object current;
        readonly List<ViewItem> items = new List<ViewItem>();
        public DetailView(XafApplication application, IModelDetailView model, string id, IObjectSpace objectSpace, object obj, bool isRoot)
            : base(application, model, id, objectSpace, model?.ModelClass?.TypeInfo?.Type ?? obj?.GetType(), isRoot)
        {
            current = obj; Listen(true);
            if (model != null) items.AddRange(model.Items.OfType<IModelPropertyEditor>().Select(m => PropertyEditor.Create(this, m)));
        }
        public new IModelDetailView Model { get { return (IModelDetailView)base.Model; } }
        public ViewEditMode ViewEditMode { get; set; } = ViewEditMode.Edit;
        public override object CurrentObject { get { return current; } set { Listen(false); current = value; Listen(true); foreach (var p in GetItems<PropertyEditor>()) p.ReadValue(); OnCurrentObjectChanged(); } }
        /// <summary>The editors of a member the current object reports changed show its new value.</summary>
        void Listen(bool on) { if (current is System.ComponentModel.INotifyPropertyChanged o) { if (on) o.PropertyChanged += Current_PropertyChanged; else o.PropertyChanged -= Current_PropertyChanged; } }
        void Current_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) { foreach (var p in GetItems<PropertyEditor>().Where(p => p.PropertyName == e.PropertyName)) p.ReadValue(); }
        public IList<ViewItem> Items { get { return items; } }
        public IEnumerable<T> GetItems<T>() { return items.OfType<T>(); }
        public ViewItem FindItem(string id) { return items.FirstOrDefault(i => i.Id == id); }

        protected override Control CreateControlsCore()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            table.Controls.Add(new Label { Text = Caption ?? Id, AutoSize = true, Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) }, 0, 0);
            table.SetColumnSpan(table.GetControlFromPosition(0, 0), 2);
            int row = 1;
            foreach (var item in items)
            {
                table.Controls.Add(new Label { Text = item.Caption, AutoSize = true }, 0, row);
                table.Controls.Add(item.CreateControl(), 1, row++);
            }
            return table;
        }

        public override void Refresh() { foreach (var p in GetItems<PropertyEditor>()) p.ReadValue(); }
        public override void Dispose() { Listen(false); base.Dispose(); }
    }

    public partial class DashboardView : View
    {
        readonly List<View> views = new List<View>();
        public DashboardView(XafApplication application, IModelDashboardView model, string id, IObjectSpace objectSpace, bool isRoot) : base(application, model, id, isRoot) { ObjectSpace = objectSpace; }
        public IObjectSpace ObjectSpace { get; }
        public IList<View> Views { get { return views; } }
        protected override Control CreateControlsCore()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (var v in views) { v.CreateControls(); panel.Controls.Add(v.Control); }
            foreach (var i in Items) panel.Controls.Add(i.CreateControl());
            return panel;
        }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public abstract partial class ViewItem
    {
        protected ViewItem(View view, string id) { View = view; Id = id; }
        public View View { get; }
        public string Id { get; }
        public virtual string Caption { get { return Id; } }
        public Control Control { get; protected set; }
        internal Control CreateControl() { return Control ?? (Control = CreateControlCore()); }
        protected abstract Control CreateControlCore();
    }

    /// <summary>Edits one property of the view's current object: a text box, a check box, or a list of the referenced class's objects.</summary>
    public partial class PropertyEditor : ViewItem
    {
        public PropertyEditor(DetailView view, IModelPropertyEditor model) : base(view, model.Id) { Model = model; PropertyName = model.PropertyName; }
        public IModelPropertyEditor Model { get; }
        public string PropertyName { get; }
        public override string Caption { get { return ((IModelViewItem)Model).Caption ?? PropertyName; } }
        object Owner { get { return View.CurrentObject; } }
        System.Reflection.PropertyInfo Property { get { return Owner?.GetType().GetProperty(PropertyName); } }
        public object PropertyValue
        {
            get { return Property?.GetValue(Owner); }
            set
            {
                if (Property?.CanWrite != true) return;
                Property.SetValue(Owner, value);
                foreach (var p in ((DetailView)View).GetItems<PropertyEditor>().Where(p => p.unread || p.Property?.CanWrite == false)) p.ReadValue();
            }
        }
        readonly BoolList allowEdit = new BoolList();
        /// <summary>Editable while the property can be written (a nested list's objects can) and the view is in edit mode, unless a named reason says otherwise.</summary>
        public BoolList AllowEdit
        {
            get
            {
                allowEdit["Property"] = (Property?.CanWrite == true || this is ListPropertyEditor) && ((DetailView)View).ViewEditMode == ViewEditMode.Edit;
                return allowEdit;
            }
        }

        protected override Control CreateControlCore()
        {
            Type type = Property?.PropertyType ?? typeof(string);
            Control c;
            if (type == typeof(bool)) { var cb = new CheckBox(); cb.CheckedChanged += (s, e) => { if (!reading) PropertyValue = cb.Checked; }; c = cb; }
            else if (typeof(PersistentBase).IsAssignableFrom(type))
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
                combo.Format += (s, e) => e.Value = Utils.ReflectionHelper.GetObjectDisplayText(e.ListItem);
                combo.Items.AddRange(((ObjectView)View).ObjectSpace.GetObjects(type, null).Cast<object>().ToArray());
                combo.SelectedIndexChanged += (s, e) => { if (!reading) PropertyValue = combo.SelectedItem; };
                c = combo;
            }
            else
            {
                var tb = new TextBox { UseSystemPasswordChar = Property?.GetCustomAttributes(typeof(System.ComponentModel.PasswordPropertyTextAttribute), true).Length > 0 };
                tb.Validated += (s, e) => { if (tb.Modified) WriteText(tb.Text); }; // only what the user typed goes back
                c = tb;
            }
            c.Enabled = AllowEdit;
            Control = c;
            ReadValue();
            return c;
        }

        void WriteText(string text) { if (TryParse(Property.PropertyType, text, out object value)) PropertyValue = value; }

        /// <summary>The value of the member's type a typed text gives (a detail view's editor and a list's cell write it): none when it does not convert.</summary>
        internal static bool TryParse(Type type, string text, out object value)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            value = null;
            // a typed text the member's type cannot be made from is not written back
            try { value = text.Length == 0 && !type.IsValueType ? null : type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type); return true; }
            catch (Exception e) when (e is InvalidCastException || e is FormatException) { return false; }
        }

        bool unread, reading;
        /// <summary>Shows the member's value (writing nothing back); one that cannot be computed yet (it reads a reference still empty) shows none until a value is written.</summary>
        internal void ReadValue()
        {
            if (Control == null) return;
            object value = null;
            try { value = PropertyValue; unread = false; } catch (System.Reflection.TargetInvocationException) { unread = true; }
            reading = true;
            if (Control is CheckBox cb) cb.Checked = value is bool b && b;
            else if (Control is ComboBox combo) { if (value != null && !combo.Items.Contains(value)) combo.Items.Add(value); combo.SelectedItem = value; }
            else Control.Text = Convert.ToString(value);
            reading = false;
        }
    }
}
