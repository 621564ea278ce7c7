// Stand-in for the application framework's Windows property editors (DevExpress.ExpressApp.Win.Editors:
// WinPropertyEditor, LookupPropertyEditor, LookupEdit) and the text edit's Enter key setting
// (DevExpress.XtraEditors.TextEdit.EnterMoveNextControl). A stand-in: a Windows property editor is a
// property editor with a WinForms control; with EnterMoveNextControl, Enter moves the focus on.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors
{
    public abstract partial class WinPropertyEditor : ExpressApp.Editors.PropertyEditor
    {
        protected WinPropertyEditor(DetailView view, IModelPropertyEditor model) : base(view, model) { }
    }

    /// <summary>A reference editor whose control is a lookup; ControlCreated tells when the control exists.</summary>
    public class LookupPropertyEditor : DXPropertyEditor
    {
        public LookupPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new LookupEdit Control { get { return base.Control as LookupEdit; } }
        public event EventHandler<EventArgs> ControlCreated;
        protected override object CreateControlCore() { var edit = new LookupEdit(); base.Control = edit; ControlCreated?.Invoke(this, EventArgs.Empty); return edit; }
    }

    public partial class LookupEdit
    {
        public event CancelEventHandler QueryCloseUp;
        public event XtraEditors.Controls.CloseUpEventHandler CloseUp;
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        public bool EnterMoveNextControl { get; set; }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter) { Parent?.SelectNextControl(this, true, true, true, true); e.Handled = true; }
            base.OnKeyDown(e);
        }
    }
}
