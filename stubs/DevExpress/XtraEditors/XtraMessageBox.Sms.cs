// Stand-in for the vendor's editor-library message box (DevExpress.XtraEditors.XtraMessageBox): the
// box with a caption and the OK button. A stand-in: shown as the four-argument Show shows it.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption) { return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None); }
    }
}
