using System.Drawing;
using System.Windows.Forms;

namespace XPVisiteMediche.Win
{
    /// <summary>The splash screen shown while the program starts: the program's name in a plain borderless form.</summary>
    public class LoginSplashScreen : Form
    {
        public LoginSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 120);
            Controls.Add(new Label { Text = "XPVisiteMediche", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16f) });
        }
    }
}
