/*
 * Runs a background reminder for the application's main window, only when the INI flag for SMS
 * reminders is on. On activation it reads that flag from SyvoLia.ini and, if it is set, shows a
 * tray icon with a balloon tip and then calls NewMethod. NewMethod starts a Quartz scheduler that
 * runs JobReminder at once and then every 15 minutes. On deactivation the scheduler is shut down
 * and the tray icon is removed. The two fields hold that state between the calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.iCalendar.Components;
using Quartz;
using Quartz.Impl;
using System.IO;
using DevExpress.ExpressApp.Utils;
using XPVisiteMediche.Module.BusinessObjects;
using CALUtilities;
using PleaseWait;
using System.Drawing.Imaging;
using DevExpress.Persistent.Validation;
using PersonalUtilities;

namespace XPVisiteMediche.Module.Win
{
    public class ImpostazioniGlobaliReminderQuartzWinController : WindowController
    {
        /// <summary>
        /// Stays null when the INI flag is off, which is why OnDeactivated checks it before hiding
        /// and disposing it.
        /// </summary>
        NotifyIcon icon;
        /// <summary>
        /// Set only by NewMethod, so it is null whenever the flag was off at activation.
        /// </summary>
        IScheduler sched;
        ISchedulerFactory sf;
        private System.ComponentModel.IContainer components;
        public ImpostazioniGlobaliReminderQuartzWinController() : base()
        {
            InitializeComponent();
            this.RegisterActions(components);
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // The folder and file name are joined by plain concatenation, so CALMyINIPath has to
            // end with a path separator.
            IniFile ini = new IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");
            // A missing section or key counts as false, so then neither the icon nor the scheduler
            // is created.
            if (ini.GetBool("MONITORAGGIO", "AttivaInvioPromemoriaSMS", false))
            {
                icon = new NotifyIcon();
                icon.Text = "Jenny il tuo Assistente Personale";
                ImageInfo ii = ImageLoader.Instance.GetImageInfo("Icona");
                Bitmap bi = (Bitmap)ii.Image;

                // GetHicon builds a native icon handle from the bitmap, and FromHandle wraps that
                // handle for the tray icon.
                icon.Icon = System.Drawing.Icon.FromHandle(bi.GetHicon());
                icon.Visible = true;
                icon.ShowBalloonTip(4000, "Jenny", "Richiedo la tua attenzione", ToolTipIcon.None);
                NewMethod();
            }
        }

        protected override void OnDeactivated()
        {
            if (sched != null)
            {
                // Passing true makes Shutdown wait for any running reminder job to finish before
                // the icon is torn down.
                sched.Shutdown(true);
            }
            Tracing.Tracer.LogText("ImpostazioniGlobaliReminderQuartzWinController");
            if (icon != null)
            {
                icon.Visible = false;
                icon.Dispose();
                icon = null;
            }
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TargetWindowType = WindowType.Main;
        }
        #endregion
        public void NewMethod()
        {
            sf = new StdSchedulerFactory();
            sched = sf.GetScheduler();

            IJobDetail job = JobBuilder.Create<JobReminder>()
                            .WithIdentity("job1", "group1")
                            .Build();

            // Trigger the job to run now, and then every 15 minutes
            ITrigger trigger = TriggerBuilder.Create()
                                                    .WithIdentity("trigger1", "group1")
                                                    .StartAt(DateTimeOffset.UtcNow)
                                                    .WithSimpleSchedule(x => x
                                                        .WithIntervalInMinutes(15)
                                                        .RepeatForever())
                                                    .Build();

            // Registering the job and trigger does not fire anything; jobs only run after Start on
            // the next line.
            sched.ScheduleJob(job, trigger);
            sched.Start();
        }
    }
}
