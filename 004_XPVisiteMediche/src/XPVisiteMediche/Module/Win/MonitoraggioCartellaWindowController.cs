/*
 * When the main window activates, an ini setting decides whether to watch a configured folder for
 * new files and show a tray icon. Each created file, once ready, is handed to the UI thread. There
 * a new Documenti record is built from the file in its own object space and opened as a detail
 * view in a new window. Deactivation hides and disposes the icon and stops the watcher.
 * PathCartellaMonitoraggio must be set before CreaIstanza runs, and NewMethod relies on the icon
 * field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using System.IO;

namespace XPVisiteMediche.Module.Win {
    public partial class MonitoraggioCartellaWindowController : WindowController {
        public MonitoraggioCartellaWindowController() {
            InitializeComponent();

            RegisterActions(components);

           
        }

        private FileSystemWatcher myWatcher;
        private System.Windows.Forms.NotifyIcon icon;
        private String PathCartellaMonitoraggio;

        protected override void OnActivated()
        {
            base.OnActivated();

            CALUtilities.IniFile myini = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "gestprat.ini");

            // When the key is false or missing, neither the watcher nor the icon is created, so
            // OnDeactivated finds both fields null and skips cleanup.
            if (myini.GetBool("SETUP", "AttivaMonitoraggioCartella",false) == true)
            {
                PathCartellaMonitoraggio = myini.GetString("SETUP", "PathCartellaMonitoraggio", "");

                CreaIstanza();

                icon = new NotifyIcon();

                // Add Click event
                icon.Click += new EventHandler(icon_Click);

                ImageInfo info = ImageLoader.Instance.GetImageInfo("SoluzioMedici");

                Bitmap bmp = (Bitmap)info.Image;

                // The bitmap registered under that image name becomes the tray icon through an
                // icon handle created from it.
                icon.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());

                string testoIcona = "Sol.Medici: " + PathCartellaMonitoraggio;
                // NotifyIcon.Text accepts at most 63 characters. The prefix "Sol.Medici: " takes
                // 12, so any path longer than 51 characters is cut off here.
                icon.Text = testoIcona.Length > 63 ? testoIcona.Substring(0, 63) : testoIcona;

                // Show Icon in System Tray
                icon.Visible = true;

                icon.ShowBalloonTip(4000, "Verifica cartella", "Sol.Medici: " + PathCartellaMonitoraggio , ToolTipIcon.None);
            }
        }

        protected override void OnDeactivated()
        {

            if (icon != null)
            {
                icon.Visible = false;
                // A fresh delegate still detaches the handler, because delegates compare equal by
                // target and method.
                icon.Click -= new EventHandler(icon_Click);
                icon.Dispose();
                icon = null;
            }

            if (myWatcher != null)
            {
                // Turn off monitoring
                myWatcher.EnableRaisingEvents = false;

                // Clean-up resources
                myWatcher.Dispose();
            }

            base.OnDeactivated();
        }

        // This method is invoked by pressing the notification tray icon
        void icon_Click(object sender, EventArgs e)
        {
            ((Form)this.Application.MainWindow.Template).WindowState = System.Windows.Forms.FormWindowState.Normal;
            ((Form)this.Application.MainWindow.Template).TopMost = true;
            ((Form)this.Application.MainWindow.Template).TopMost = false;
        }


        public void CreaIstanza()
        {
            // The watcher reports only file creations, and the filter "*" includes every name.
            myWatcher = new FileSystemWatcher(PathCartellaMonitoraggio, "*");
            myWatcher.Created += new FileSystemEventHandler(MyWatcher_Created);
            myWatcher.EnableRaisingEvents = true;
        }

        private void MyWatcher_Created(object sender, FileSystemEventArgs e){
            // FileSystemWatcher raises events on a worker thread, and the form must be touched on
            // its own thread, so the work is marshalled with Invoke. Files that never become ready
            // are ignored.
            if (CALHelperClass.WaitForFileReady(e.FullPath))
            {
                ((Form)Application.MainWindow.Template).Invoke(new MethodInvoker(() => NewMethod(e.FullPath, e.Name)));
            }
        }

        private void NewMethod(String myFullPath, string myName)
        {
            icon.ShowBalloonTip(5000, "Nuovo Documento ", myName, System.Windows.Forms.ToolTipIcon.None);

            ((Form)Application.MainWindow.Template).WindowState = System.Windows.Forms.FormWindowState.Normal;
            ((Form)Application.MainWindow.Template).TopMost = true;

            XafApplication Xapp = (XafApplication)this.Application;
            // Each new file gets its own object space, so committing one document does not save
            // the others. This space also raises the Committed event used further down.
            IObjectSpace os = Xapp.CreateObjectSpace();

            Documenti doc = os.CreateObject<Documenti>();

            doc.AggiugiDocumentoSingolo(myFullPath, myName);

            ShowViewParameters showViewParameters = new ShowViewParameters();
            showViewParameters.CreatedView = Xapp.CreateDetailView(os, doc);
            showViewParameters.TargetWindow = TargetWindow.NewWindow;
            showViewParameters.Context = TemplateContext.View;
            showViewParameters.CreateAllControllers = true;

            // The view opens without a source frame or action.
            Xapp.ShowViewStrategy.ShowView(showViewParameters, new ShowViewSource(null, null));

            ((Form)Application.MainWindow.Template).TopMost = false;

            // The source file is deleted once the new document has been saved.
            os.Committed += (s, e) => CALHelperClass.CALCancellaFileSeEsiste(myFullPath);
        }
    }
}
