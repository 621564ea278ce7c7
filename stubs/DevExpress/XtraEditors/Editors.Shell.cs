// Stand-in for the vendor's editor controls and their settings (DevExpress.XtraEditors: BaseEdit,
// TextEdit, DateEdit, TrackBarControl, MRUEdit; DevExpress.XtraEditors.Repository: the repository
// items; DevExpress.XtraEditors.Controls: the MRU events; DevExpress.Utils: DefaultBoolean,
// AppearanceObject). A stand-in in plain WinForms written from the program's calls: a text edit
// is a text box whose typed text becomes its EditValue when validated; a track bar keeps its value
// within the range its settings give; an MRU edit adds a new value to its list when validated.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        /// <summary>
        /// ReadOnly is only stored, so the text box stays editable. In DevExpress a read-only
        /// editor blocks typing.
        /// </summary>
        public bool ReadOnly { get; set; }
        public event MouseEventHandler MouseUp;
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// The mask is only stored, so typed text is neither restricted nor formatted. DevExpress
        /// applies the edit mask to input.
        /// </summary>
        public string EditMask { get; set; }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit { }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Utils.DefaultBoolean AllowDropDownWhenReadOnly { get; set; } = Utils.DefaultBoolean.Default;
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public Utils.DefaultBoolean VistaDisplayMode { get; set; } = Utils.DefaultBoolean.Default;
        public Utils.DefaultBoolean VistaEditTime { get; set; } = Utils.DefaultBoolean.Default;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// This stub has no spin buttons, so Increment is never used. In DevExpress the buttons
        /// step the value by it.
        /// </summary>
        public decimal Increment { get; set; } = 1;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase { }

    /// <summary>The remembered values of an MRU edit.</summary>
    public class MRUEditItemCollection : IEnumerable<object>
    {
        readonly List<object> items = new List<object>();
        public event CollectionChangeEventHandler CollectionChanged;
        public int Count { get { return items.Count; } }
        public bool Contains(object item) { return items.Contains(item); }
        public void Add(object item) { items.Add(item); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, item)); }
        public void Remove(object item) { if (items.Remove(item)) CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, item)); }
        public IEnumerator<object> GetEnumerator() { return items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public MRUEditItemCollection Items { get; } = new MRUEditItemCollection();
        public event AddingMRUItemEventHandler AddingMRUItem;
        internal bool RaiseAddingMRUItem(AddingMRUItemEventArgs e) { AddingMRUItem?.Invoke(this, e); return !e.Cancel; }
        /// <summary>Reads the remembered values, one a line.</summary>
        public void LoadItemsFromStream(System.IO.Stream stream)
        {
            var reader = new System.IO.StreamReader(stream);
            for (string line; (line = reader.ReadLine()) != null;) if (line.Length > 0 && !Items.Contains(line)) Items.Add(line);
        }
        /// <summary>Writes the remembered values, one a line.</summary>
        public void SaveItemsToStream(System.IO.Stream stream)
        {
            var writer = new System.IO.StreamWriter(stream);
            foreach (object item in Items) writer.WriteLine(item);
            writer.Flush();
        }
    }

    /// <summary>The range and steps of a track bar; a change reaches the track bar that owns them.</summary>
    public class RepositoryItemTrackBar : RepositoryItem
    {
        internal TrackBar Owner;
        int minimum, maximum = 10, smallChange = 1, largeChange = 5, tickFrequency = 1;
        public int Minimum { get { return minimum; } set { minimum = value; Apply(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Apply(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; Apply(); } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; Apply(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; Apply(); } }
        public bool ShowValueToolTip { get; set; }
        public bool ShowLabels { get; set; }
        public int DistanceFromTickToLabel { get; set; }
        public bool AutoSize { get; set; }
        public List<TrackBarLabel> Labels { get; } = new List<TrackBarLabel>();
        void Apply()
        {
            if (Owner == null) return;
            Owner.Minimum = Math.Min(minimum, maximum); Owner.Maximum = Math.Max(minimum, maximum);
            Owner.SmallChange = smallChange; Owner.LargeChange = largeChange; Owner.TickFrequency = tickFrequency;
        }
    }

    public class TrackBarLabel
    {
        public TrackBarLabel(string label, int value) { Label = label; Value = value; }
        public string Label { get; set; }
        public int Value { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum MRUItemAddReason { AddNew, Internal }

    public class AddingMRUItemEventArgs : CancelEventArgs
    {
        public AddingMRUItemEventArgs(object item, MRUItemAddReason addReason) { Item = item; AddReason = addReason; }
        public object Item { get; }
        public MRUItemAddReason AddReason { get; }
    }

    public delegate void AddingMRUItemEventHandler(object sender, AddingMRUItemEventArgs e);
}

namespace DevExpress.XtraEditors
{
    /// <summary>The edit contract of the editor controls: the value, its change, validation and the settings.</summary>
    public interface IBaseEdit
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
        RepositoryItem Properties { get; }
    }

    /// <summary>A text box whose text becomes the edit value when the edit is validated (left, or DoValidate).</summary>
    public partial class TextEdit : TextBox, IBaseEdit
    {
        object editValue;
        readonly RepositoryItemTextEdit properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { this.properties = properties; }
        public RepositoryItemTextEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Text = value is DateTime d ? d.ToString("g") : Convert.ToString(value); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public virtual bool DoValidate()
        {
            if (Text != Convert.ToString(editValue)) EditValue = Text;
            return true;
        }
        protected override void OnValidated(EventArgs e) { DoValidate(); base.OnValidated(e); }
        protected override void OnMouseUp(MouseEventArgs mevent) { base.OnMouseUp(mevent); properties.RaiseMouseUp(this, mevent); }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    }

    public class DateEdit : ButtonEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit()) { }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        /// <summary>
        /// After the user types a date, validation stores the text as a string, so this returns
        /// MinValue. A DevExpress DateEdit holds a DateTime after editing.
        /// </summary>
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }
        protected SpinEdit(RepositoryItemSpinEdit properties) : base(properties) { }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
    }

    /// <summary>A text edit with the remembered values; validating a value not yet remembered adds it (unless a handler cancels).</summary>
    public class MRUEdit : ButtonEdit
    {
        public MRUEdit() : base(new RepositoryItemMRUEdit()) { }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
        public override bool DoValidate()
        {
            base.DoValidate();
            if (!string.IsNullOrEmpty(Text) && !Properties.Items.Contains(Text) && Properties.RaiseAddingMRUItem(new AddingMRUItemEventArgs(Text, MRUItemAddReason.AddNew)))
                Properties.Items.Add(Text);
            return true;
        }
    }

    /// <summary>A track bar whose value is the edit value, in the range of its settings.</summary>
    public class TrackBarControl : TrackBar, IBaseEdit
    {
        readonly RepositoryItemTrackBar properties = new RepositoryItemTrackBar();
        public TrackBarControl() { properties.Owner = this; ValueChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty); }
        public RepositoryItemTrackBar Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value ?? 0))); } }
        public int CalcMinHeight() { return PreferredSize.Height; }
    }
}
