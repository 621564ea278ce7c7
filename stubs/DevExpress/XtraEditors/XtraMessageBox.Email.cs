// Stand-in for the vendor's editor-library message box (DevExpress.XtraEditors.XtraMessageBox): the
// form with caption, buttons and icon. A stand-in in plain WinForms: modal while the application's
// message loop runs; without one (code run from a test or a try) the box is shown without waiting
// and answers OK (or the answer set in AnswerWithoutMessageLoop), so that nothing blocks.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Application.MessageLoop || MainLoopRuns) return MessageBox.Show(text, caption, buttons, icon);
            var form = new Form { Text = caption, Width = 420, Height = 160 };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            form.Show();
            return AnswerWithoutMessageLoop;
        }
        /// <summary>Set on the thread whose main window runs the application's message loop: Mono's MessageLoop reads false there again once a modal box or dialog has closed.</summary>
        [System.ThreadStatic] internal static bool MainLoopRuns;
        /// <summary>The answer of a box shown when no message loop runs (no one to ask): OK unless its caller (a test) gives another.</summary>
        public static DialogResult AnswerWithoutMessageLoop { get; set; } = DialogResult.OK;
    }
}
