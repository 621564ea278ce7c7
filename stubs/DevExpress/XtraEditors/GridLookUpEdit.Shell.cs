// Stand-in for the vendor's grid lookup editor and editor buttons (DevExpress.XtraEditors:
// GridLookUpEdit, PopupFilterMode; DevExpress.XtraEditors.Repository: RepositoryItemGridLookUpEdit,
// the button edit's Buttons and ButtonClick; DevExpress.XtraEditors.Controls: EditorButton,
// EditorButtonCollection, ButtonPredefines, TextEditStyles, ButtonPressedEventArgs, BorderStyles;
// DevExpress.Xpo.XPServerCollectionSource's displayable properties). A stand-in in plain WinForms
// written from the program's calls: the lookup is a drop-down list of the objects of its data source
// whose selected object is the edit value; its glyph buttons are the items of its context menu, and
// clicking one raises ButtonClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, Delete }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public string ToolTip { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton button) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button)); }
    }

    /// <summary>The settings of a grid lookup: its data source and what the drop-down shows.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemPopupBase, IDisposable
    {
        public Utils.DefaultBoolean AllowNullInput { get; set; } = Utils.DefaultBoolean.Default;
        public bool AutoComplete { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowPopupShadow { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool PopupSizeable { get; set; }
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public int PopupFormWidth { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        /// <summary>The plain drop-down shows each object's text, so there are no grid columns to make.</summary>
        public void PopulateViewColumns() { }
        /// <summary>The rows of the data source.</summary>
        internal IList Rows { get { return DataSource is IListSource source ? source.GetList() : DataSource as IList; } }
        public void Dispose() { DataSource = null; Buttons.Clear(); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }

    /// <summary>A drop-down list of the data source's objects; the selected object is the edit value.</summary>
    public class GridLookUpEdit : ComboBox, IBaseEdit
    {
        readonly RepositoryItemGridLookUpEdit properties = new RepositoryItemGridLookUpEdit();
        bool filling;
        public GridLookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            SelectedIndexChanged += (s, e) => { if (!filling) EditValueChanged?.Invoke(this, EventArgs.Empty); };
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += (s, e) => ShowButtons(e);
        }
        public RepositoryItemGridLookUpEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return SelectedItem; }
            set { Fill(); SelectedItem = value; if (value == null) SelectedIndex = -1; }
        }

        void Fill()
        {
            object current = SelectedItem;
            filling = true;
            Items.Clear();
            if (properties.Rows != null) foreach (object row in properties.Rows) Items.Add(row);
            SelectedItem = current;
            filling = false;
        }

        protected override void OnDropDown(EventArgs e) { Fill(); base.OnDropDown(e); }

        void ShowButtons(CancelEventArgs e)
        {
            ContextMenuStrip.Items.Clear();
            foreach (EditorButton button in properties.Buttons)
            {
                EditorButton b = button;
                var item = new ToolStripMenuItem(b.ToolTip, b.Image) { Enabled = b.Enabled };
                item.Click += (s, a) => properties.RaiseButtonClick(this, b);
                ContextMenuStrip.Items.Add(item);
            }
            e.Cancel = ContextMenuStrip.Items.Count == 0;
        }
    }
}

namespace DevExpress.Xpo
{
    public partial class XPServerCollectionSource : IDisposable
    {
        /// <summary>The members the source exposes, separated by ';' ("This" is the object itself).</summary>
        public string DisplayableProperties { get; set; }
        public void Reload() { collection.Reload(); }
        public void Dispose() { }
    }
}
