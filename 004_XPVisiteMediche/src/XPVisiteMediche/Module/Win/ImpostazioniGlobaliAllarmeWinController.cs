/*
 * Shows a tray icon with a balloon warning to check for open alarms when the main window's
 * controller activates and the settings enable alarm monitoring, then calls NewMethod.
 * Deactivation shuts down the Quartz scheduler if one is set, then hides and disposes the icon.
 * The fields carry state from activation to deactivation, so both hooks must stay paired.
 */
using DevExpress.ExpressApp;
using System.Windows.Forms;
using System.Security.Cryptography;
using CALUtilities;
using System.Reflection;
using System.Media;
using Quartz;
using Quartz.Impl;

namespace XPVisiteMediche.Module.Win
{
    public partial class ImpostazioniGlobaliAllarmeWinController : DevExpress.ExpressApp.WindowController
    {
        NotifyIcon icon;
        IScheduler sched;
        ISchedulerFactory sf;

        public ImpostazioniGlobaliAllarmeWinController()
        {
            #region XAF Inviolabili
            InitializeComponent();
            RegisterActions(components);
            #endregion
        }
        protected override void OnActivated()
        {
            #region XAF Inviolabili
            base.OnActivated();
            #endregion
            #region Allarme Globale
            // The tray icon and schedule exist only when the settings' alarm switch is on; a
            // missing key counts as disabled.
            if (CALHelperClass.CALIniFile.GetBool(CALHelperClass.CALIniFileSection, "AttivaMonitoraggioAllarmi", false) == true)
            {
                icon = new NotifyIcon();
                DevExpress.ExpressApp.Utils.ImageInfo imageInfo = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetImageInfo("QualeRo_LetturaErrore16x16");
                System.Drawing.Bitmap objBmp = (System.Drawing.Bitmap)imageInfo.Image;
                icon.Icon = System.Drawing.Icon.FromHandle(objBmp.GetHicon());
                icon.Text = "GestionaleSylevikPronto";
                icon.Visible = true;
                // The balloon is requested for 4000 milliseconds, that is 4 seconds.
                icon.ShowBalloonTip(4000, "GestionaleSylevikPronto", "Attenzione: Controllare se ci sono allarmi aperti.", ToolTipIcon.None);
                NewMethod();
            }
            #endregion
        }
        protected override void OnDeactivated()
        {
            #region Allarme Globale
            if (sched != null)
            {
                // Passing true makes Quartz wait for running jobs to finish before returning.
                sched.Shutdown(true);
            }
            if (icon != null)
            {
                // Hiding before disposing takes the icon off the tray at once.
                icon.Visible = false;
                icon.Dispose();
            }
            // Reset so a later activation with the switch off has no old icon to dispose again.
            icon = null;
            #endregion
            #region XAF Inviolabili
            base.OnDeactivated();
            #endregion
        }
    }
}
