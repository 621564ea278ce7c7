// Stand-in for the vendor's editor-library message box (DevExpress.XtraEditors.XtraMessageBox): the
// form with caption, buttons and icon. A stand-in in plain WinForms: modal while the application's
// message loop runs; without one (code run from a test or a try) the box is shown without waiting
// and answers OK, so that nothing blocks.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Application.MessageLoop) return MessageBox.Show(text, caption, buttons, icon);
            var form = new Form { Text = caption, Width = 420, Height = 160 };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            form.Show();
            return DialogResult.OK;
        }
    }
}
