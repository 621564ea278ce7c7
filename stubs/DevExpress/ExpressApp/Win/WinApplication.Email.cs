// Stand-in for the application framework's wait screen while the program works
// (DevExpress.ExpressApp.Win: WinApplication.StartSplash/StopSplash; DevExpress.ExpressApp.Win.Utils:
// DXSplashScreen with its text). A stand-in in plain WinForms: a small window with the text.
using System.Windows.Forms;

namespace DevExpress.ExpressApp
{
    public partial interface ISplash
    {
        void SetDisplayText(string displayText);
    }
}

namespace DevExpress.ExpressApp.Win
{
    public partial class WinApplication
    {
        public void StartSplash() { SplashScreen?.Start(); }
        public void StopSplash() { SplashScreen?.Stop(); }
    }
}

namespace DevExpress.ExpressApp.Win.Utils
{
    public partial class DXSplashScreen
    {
        /// <summary>The wait window: a small form whose caption is the display text.</summary>
        public DXSplashScreen() : this(typeof(Form)) { }
        public void SetDisplayText(string displayText) { if (form != null) form.Text = displayText; }
    }
}
