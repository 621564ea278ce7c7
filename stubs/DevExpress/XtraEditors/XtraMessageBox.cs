// Stand-in for the vendor's editor-library message box and settings (DevExpress.XtraEditors:
// XtraMessageBox, WindowsFormsSettings). A stand-in in plain WinForms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text) { return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None); }
    }

    public static class WindowsFormsSettings
    {
        /// <summary>Asks for DirectX drawing; the plain controls here always draw with GDI, so nothing changes.</summary>
        public static void ForceDirectXPaint() { }
    }
}
