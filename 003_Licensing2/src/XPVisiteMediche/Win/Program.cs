/*
 * Starts the Windows Forms application: sets XPO and rendering defaults, checks the license, and
 * builds the application object with a splash screen, an audit trail handler and a logon handler.
 * It then prepares the temporary folder and its EmailBianca and Data subfolders, and stores their
 * paths in static fields of CALHelperClass. Next it applies the configured connection string and
 * runs Setup. After that it checks the image folder, builds a thread-safe XPO data layer and calls
 * Start. The internal static members that follow are thin wrappers that cast an object argument
 * and read one member or make one call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Security;
using XPVisiteMediche.Module;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.AuditTrail;
using System.Configuration;
using DevExpress.Xpo;
using XPVisiteMediche.Module.Win;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;


namespace XPVisiteMediche.Win {
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppApplicationtopic.
    [LicenseProvider(typeof(AppLicenseProvider))]
    static partial class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {

            // Assigned before the outer try, so that try's catch block can pass failures to
            // HandleException.
            XPVisiteMedicheWindowsFormsApplication winApplication;

            // Makes XPO track which properties of persistent objects have been modified.
            DevExpress.Xpo.XpoDefault.TrackPropertiesModifications = true;

            // Both visual-style calls must run before any window is created, and
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs outside any try, so a LicenseException from the provider named in the class
            // attribute leaves Main before the application object exists.
            LicenseManager.Validate(typeof(Program));
            // Model editing is granted to everyone only when a debugger is attached.
            DevExpress.ExpressApp.Security.EditModelPermission.AlwaysGranted = System.Diagnostics.Debugger.IsAttached;

           //Default applicaiton settings
            winApplication = new XPVisiteMedicheWindowsFormsApplication();
            //Splash screen
            winApplication.SplashScreen = new DevExpress.ExpressApp.Win.Utils.DXSplashScreen(typeof(LoginSplashScreen));
            // Subscribed before Setup and Start run.
            AuditTrailService.Instance.CustomizeAuditTrailSettings += new CustomizeAuditSettingsEventHandler(Instance_CustomizeAuditTrailSettings);

            // Stores the application, cast to its WinApplication base, in a static field shared
            // through CALHelperClass.
            CALHelperClass.CALApplication = (DevExpress.ExpressApp.Win.WinApplication)winApplication;

            DevExpress.XtraEditors.WindowsFormsSettings.ForceDirectXPaint();
            winApplication.LoggedOn += new EventHandler<LogonEventArgs>(winApplication_LoggedOn);

            winApplication.UseLightStyle = true;
            winApplication.UseOldTemplates = false; //Enable new DevExpress ribbon XAF template

            // preparazione directory temporanee
            try
            {
                // A missing temp folder raises a notice and is created. The write test below then
                // decides whether the folder can be used.
                if (!CALHelperClass.CALDirectoryEsiste(CALHelperClass.CALMyTMPPAth))
                {
                    // The message box is modal, so startup waits here until the user closes it.
                    XtraMessageBox.Show("La cartella temporanea non esiste - verrā indicizzata: " + CALHelperClass.CALMyTMPPAth);
                    Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
                }
                //testo se posso scrivere da qualche parte con contetto Using
                using (var stream = File.Create(Path.Combine(CALHelperClass.CALMyTMPPAth, "test.txt"), 1, FileOptions.DeleteOnClose)) { }

                // Each subfolder path is the temp path, passed through CALRimuoviPathSeparator,
                // followed by a backslash and the folder name. If the write test above throws,
                // neither this path nor the Data path is assigned.
                CALHelperClass.CALmyEmailTMPPath = CALHelperClass.CALRimuoviPathSeparator(CALHelperClass.CALMyTMPPAth) + @"\EmailBianca";
                if (!CALHelperClass.CALDirectoryEsiste(CALHelperClass.CALmyEmailTMPPath))
                {
                    CALHelperClass.CALCreateDirectory("EmailBianca", CALHelperClass.CALMyTMPPAth);
                }
                CALHelperClass.CALmyDataPath = CALHelperClass.CALRimuoviPathSeparator(CALHelperClass.CALMyTMPPAth) + @"\Data";
                if (!CALHelperClass.CALDirectoryEsiste(CALHelperClass.CALmyDataPath))
                {
                    CALHelperClass.CALCreateDirectory("Data", CALHelperClass.CALMyTMPPAth);
                }
            }
            catch (DirectoryNotFoundException dirEx)
            {
                // This block is outside the outer try, so the wrapped exception propagates out of
                // Main instead of reaching HandleException.
                throw new UserFriendlyException(dirEx);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a denied write test, only shows a message, and
                // startup continues.
                XtraMessageBox.Show("Non si ha accesso alla cartella temporaea: " + CALHelperClass.CALMyTMPPAth);
            }


            // The application's connection string is replaced only when a CALConnectionString
            // entry exists; otherwise the existing value is kept.
            if (System.Configuration.ConfigurationManager.ConnectionStrings["CALConnectionString"] != null)
            {
                winApplication.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["CALConnectionString"].ConnectionString;
            }

            try {
                // Setup runs before the image folder checks, so those checks use CALMyImmaginiPath
                // as it stands after Setup.
                winApplication.Setup();
                //Controllo se le cartelle di immagini esistono, sennò vuol dire che manca il disco
                 try
                {
                    // A missing folder or a missing default image becomes a UserFriendlyException,
                    // which the outer catch passes to HandleException, so Start is never reached.
                    if (!System.IO.Directory.Exists(CALHelperClass.CALMyImmaginiPath))
                    {
                        throw new System.IO.DirectoryNotFoundException(
                            string.Format("La cartella {0} non esiste o non è raggiungibile. Attivare la share del disco {1} attraverso Esplora Risorse di Microsoft Windows Explorer.", CALHelperClass.CALMyImmaginiPath, CALHelperClass.CALMyTMPPAth));
                    }

                    if (!System.IO.File.Exists(Path.Combine(CALHelperClass.CALMyImmaginiPath, "OspedaleCardio.jpg")))
                    {
                        throw new System.IO.FileNotFoundException(
                            string.Format("Il file di default \"{0}\" non esiste o non è raggiungibile.", Path.Combine(CALHelperClass.CALMyImmaginiPath, "OspedaleCardio.jpg")));
                    }
                }
                catch (System.IO.DirectoryNotFoundException dirEx)
                {
                    throw new DevExpress.ExpressApp.UserFriendlyException(dirEx);
                }
                catch (System.IO.FileNotFoundException dirEx)
                {
                    throw new DevExpress.ExpressApp.UserFriendlyException(dirEx);
                }
                //test se posso scrivere da qualche parte con contetto Using
                try
                {
                    // Uses the same zero-length DeleteOnClose file as the temp folder test; a
                    // failure here only warns.
                    using (var stream = File.Create(Path.Combine(CALHelperClass.CALMyImmaginiPath, "test.txt"), 1, FileOptions.DeleteOnClose)) { }

                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Non si ha accesso alla cartella percorso immagini #1: " + CALHelperClass.CALMyImmaginiPath);
                }

                //Uso XPO e non EF
                string connectionString = winApplication.ConnectionString;

                // The reflection dictionary is filled from the executing assembly's persistent
                // classes before the data layer is built, because ThreadSafeDataLayer needs
                // complete class metadata when it is created.
                var provider = new ReflectionDictionary();
                // DatabaseAndSchema lets XPO create the database and any missing tables or
                // columns.
                IDataStore ds = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.DatabaseAndSchema);

                provider.GetDataStoreSchema(Assembly.GetExecutingAssembly());

                    XpoDefault.DataLayer = new ThreadSafeDataLayer(provider, ds);
                
                
        
                // The default Session is cleared only after the thread-safe data layer has been
                // installed.
                XpoDefault.Session = null;
               
                //END XPO
                winApplication.Start();
            }
            catch (Exception e) {
                // Receives every exception from Setup through Start, including the wrapped image
                // exceptions above.
                winApplication.HandleException(e);
            }
        }

        /// <summary>
        /// Handles CustomizeAuditTrailSettings and rewrites the settings object carried by its
        /// event arguments in place.
        /// </summary>
        static void Instance_CustomizeAuditTrailSettings(object sender, CustomizeAuditTrailSettingsEventArgs e) {
            // The default audited types are removed first. Only the document type and date of Documenti
            // are then audited, and changes to every other type go unrecorded.
            e.AuditTrailSettings.Clear();
            e.AuditTrailSettings.AddType(typeof(XPVisiteMediche.Module.Documenti), new string[] {"TipoDocumento", "DataDocumento" });
        }

        /// <summary>
        /// Most helpers from here down cast their argument to one concrete type, so a wrong type
        /// throws InvalidCastException and a null argument makes the member access throw
        /// NullReferenceException.
        /// </summary>
        internal static object GetAuditTrailSettings(object e) {
            return ((CustomizeAuditTrailSettingsEventArgs)e).AuditTrailSettings;
        }

        internal static void ClearAuditTrailSettings(object e) {
            ((AuditTrailSettings)e).Clear();
        }

        /// <summary>
        /// t must be a string array of property names, as in the handler above.
        /// </summary>
        internal static void AddAuditTrailType(object e, Type o, object t) {
            ((AuditTrailSettings)e).AddType(o, (string[])t);
        }

        internal static object CreateObjectSpace2(object e) {
            // Each call returns a new object space, which the caller can commit through
            // CommitChanges2 and release through DisposeObject.
            return ((XafApplication)e).CreateObjectSpace();
        }

        internal static object GetLogonParameters(object e) {
            return ((LogonEventArgs)e).LogonParameters;
        }

        internal static object GetUserName(object e) {
            return ((CustomLogonParameters)e).UserName;
        }

        internal static object GetCompany(object e) {
            return ((CustomLogonParameters)e).Company;
        }

        internal static Guid GetOid(object e) {
            return ((DevExpress.Persistent.BaseImpl.BaseObject)e).Oid;
        }

        internal static object GetSecurityLevel(object e) {
            // Used together with GetLevel: this returns a Lavoratore's LivelloSecretazione object,
            // and GetLevel reads its integer Livello.
            return ((Lavoratore)e).LivelloSecretazione;
        }

        internal static int GetLevel(object e) {
            return ((LivelloSecretazione)e).Livello;
        }

        /// <summary>
        /// Takes a plain int and makes no cast; it only forwards to CALHelperClass.
        /// </summary>
        internal static void SetCurrentWebSession(int e) {
            CALHelperClass.CALSetCurrentWebSession(e);
        }

        internal static void CommitChanges2(object e) {
            ((IObjectSpace)e).CommitChanges();
        }

        internal static object GetGlobalSettings(object e) {
            // Obtains the global settings through the given object space; the ledger getters below
            // read fields of that returned object.
            return ImpostazioniGlobali.GetInstance((IObjectSpace)e);
        }

        internal static object GetClientLedger(object e) {
            return ((ImpostazioniGlobali)e).MastroClienti;
        }

        internal static object GetSupplierLedger(object e) {
            return ((ImpostazioniGlobali)e).MastroFornitori;
        }

        internal static object GetOtherLedger(object e) {
            return ((ImpostazioniGlobali)e).MastroAltri;
        }

        internal static object GetFinancialLedgerCode(object e) {
            return ((ImpostazioniGlobali)e).CodiceMastroFinanziario;
        }

        internal static object GetCostLedgerCode(object e) {
            return ((ImpostazioniGlobali)e).CodiceMastroCosti;
        }

        internal static object GetRevenueLedgerCode(object e) {
            return ((ImpostazioniGlobali)e).CodiceMastroRicavi;
        }

        internal static void RegisterCustomFunction(object e) {
            // Registration applies to CriteriaOperator as a whole, not to one session or object
            // space.
            CriteriaOperator.RegisterCustomFunction((ICustomFunctionOperator)e);
        }

        internal static object GetCompanyCode(object e) {
            return ((Aziende)e).Codice;
        }

        internal static object TrimString(object e) {
            // A null argument throws NullReferenceException instead of returning an empty string.
            return ((string)e).Trim();
        }

        internal static object GetCompanyName(object e) {
            return ((Aziende)e).Name;
        }

        internal static object GetCompanyGroup(object e) {
            return ((Aziende)e).GruppoAzienda;
        }

        internal static object GetGroupDescription(object e) {
            return ((GruppoAziende)e).Descrizione;
        }

        internal static void DisposeObject(object e) {
            ((IDisposable)e).Dispose();
        }
    }
}
