/*
 * Defines the single global-settings record and the converter that encrypts its lock password.
 * Settings split two ways: properties marked NonPersistent live only in memory and are written to
 * an INI file after a commit, while the others are ordinary database columns. GetInstance finds
 * the one record, or creates it when called with an object space, and OnDeleting stops the record
 * from being removed. PasswordEncoderConverter turns PasswordBlocco into encrypted bytes on the
 * way to storage and back into text on load.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using System.Drawing;
using CALUtilities;
using Microsoft.Win32;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering.Helpers;
using MailBee.Mime;
using MailBee;
using BelbenoFramework;
using DevExpress.Xpo.Helpers;
using DevExpress.Data.WinUICommandParser.ParseTrees;
using CASAEvolution;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Settings object shown as a navigation item with the "config" image; the license check runs
    /// before any instance or static member is used.
    /// </summary>
    [LicenseProvider(typeof(LicenseProviderMy))]
    [ImageName("config")]
    [NavigationItem]

    public class ImpostazioniGlobali : BaseObject, IMyRefreshListViewEvent
    {
        static ImpostazioniGlobali()
        {
            // Runs once per application domain, before the first use of the type, so an invalid
            // license stops any settings access.
            LicenseManager.Validate(typeof(ImpostazioniGlobali));
        }

        /// <summary>
        /// XPO uses this constructor when it loads a record or when GetInstance creates one in a
        /// given session.
        /// </summary>
        internal ImpostazioniGlobali(Session session) : base(session) { }
        public ImpostazioniGlobali()
        {
        }

        /// <summary>
        /// Returns the first settings record, creating one on first run, so callers can count on
        /// getting an object.
        /// </summary>
        public static ImpostazioniGlobali GetInstance(IObjectSpace objectSpace)
        {
            ImpostazioniGlobali myImpostazioniGlobali;
            // A null criteria matches any record, so this returns whichever one is found;
            // uniqueness rests on the create-once path below and on deletion being blocked.
            myImpostazioniGlobali = objectSpace.FindObject<ImpostazioniGlobali>(null);
            if (myImpostazioniGlobali == null)
            {
                // The cast throws InvalidCastException unless the object space is an
                // XPObjectSpace, because the new object needs its underlying XPO session.
                myImpostazioniGlobali = new ImpostazioniGlobali((Session)((XPObjectSpace)objectSpace).Session);
                myImpostazioniGlobali.Save();
            }
            return myImpostazioniGlobali;
        }

        /// <summary>
        /// Unlike the object-space overload, this never creates the record; it fails with a user
        /// message when none exists yet.
        /// </summary>
        public static ImpostazioniGlobali GetInstance(Session mySession)
        {
            ImpostazioniGlobali myImpostazioniGlobali;
            myImpostazioniGlobali = mySession.FindObject<ImpostazioniGlobali>(null);
            if (myImpostazioniGlobali == null)
            {
                // The message is built from the not-found template with the Azienda label filled
                // in.
                throw new UserFriendlyException(string.Format(Messages.ERR_ObjectNotFound, Messages.Azienda));
            }
            return myImpostazioniGlobali;

        }

        /// <summary>
        /// Every NonPersistent property from here to PasswordSMS has no database column; its value
        /// reaches disk only through the INI writes in OnSaved.
        /// </summary>
        private string _TempPath;
        [NonPersistent]
        public string TempPath { get { return _TempPath; } set { SetPropertyValue("TempPath", ref _TempPath, value); } }

        private string _CartellaImmagini;
        [NonPersistent]
        public string CartellaImmagini { get { return _CartellaImmagini; } set { SetPropertyValue("CartellaImmagini", ref _CartellaImmagini, value); } }

        private string _CartellaImmaginiRilievi;
        /// <summary>
        /// The application model swaps in the WinForms folder-picker editor for this field.
        /// </summary>
        [ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.MyCustomFolderEditor")]
        [NonPersistent]
        public string CartellaImmaginiRilievi { get { return _CartellaImmaginiRilievi; } set { SetPropertyValue("CartellaImmaginiRilievi", ref _CartellaImmaginiRilievi, value); } }

        private string _EMAIL_Mittente;
        [NonPersistent]
        public string EMAIL_Mittente { get { return _EMAIL_Mittente; } set { SetPropertyValue("EMAIL_Mittente", ref _EMAIL_Mittente, value); } }

        private string _EMAIL_ReplayTo;
        [NonPersistent]
        public string EMAIL_ReplayTo { get { return _EMAIL_ReplayTo; } set { SetPropertyValue("EMAIL_ReplayTo", ref _EMAIL_ReplayTo, value); } }

        private string _CartellaDaMonitorare;
        [NonPersistent]
        public string CartellaDaMonitorare { get { return _CartellaDaMonitorare; } set { SetPropertyValue("CartellaDaMonitorare", ref _CartellaDaMonitorare, value); } }

        private bool _AttivaMonitoraggio;
        [NonPersistent]
        public bool AttivaMonitoraggio { get { return _AttivaMonitoraggio; } set { SetPropertyValue("AttivaMonitoraggio", ref _AttivaMonitoraggio, value); } }

        private string _CartellaImportFileManuale;
        [NonPersistent]
        public string CartellaImportFileManuale { get { return _CartellaImportFileManuale; } set { SetPropertyValue("CartellaImportFileManuale", ref _CartellaImportFileManuale, value); } }

        private bool _AttivaInvioPromemoriaSMS;
        [NonPersistent]
        public bool AttivaInvioPromemoriaSMS { get { return _AttivaInvioPromemoriaSMS; } set { SetPropertyValue("AttivaInvioPromemoriaSMS", ref _AttivaInvioPromemoriaSMS, value); } }

        private bool _AttivaMonitoraggioAllarmi;
        [NonPersistent]
        public bool AttivaMonitoraggioAllarmi { get { return _AttivaMonitoraggioAllarmi; } set { SetPropertyValue("AttivaMonitoraggioAllarmi", ref _AttivaMonitoraggioAllarmi, value); } }

        private bool _AttivaControlloMonitoraggioAllarmi;
        [NonPersistent]
        public bool AttivaControlloMonitoraggioAllarmi { get { return _AttivaControlloMonitoraggioAllarmi; } set { SetPropertyValue("AttivaControlloMonitoraggioAllarmi", ref _AttivaControlloMonitoraggioAllarmi, value); } }


        private string _UtenteSMS;
        [NonPersistent]
        public string UtenteSMS { get { return _UtenteSMS; } set { SetPropertyValue("UtenteSMS", ref _UtenteSMS, value); } }

        private string _PasswordSMS;
        [NonPersistent]
        public string PasswordSMS { get { return _PasswordSMS; } set { SetPropertyValue("PasswordSMS", ref _PasswordSMS, value); } }

        /// <summary>
        /// This and the properties after it are persistent columns, saved with the record in the
        /// database.
        /// </summary>
        private string _EmailPayPal;
        public string EmailPayPal { get { return _EmailPayPal; } set { SetPropertyValue("EmailPayPal", ref _EmailPayPal, value); } }

        /// <summary>
        /// The arrival and exit rounding and tolerance values are stored here as plain integers;
        /// their unit is set by whatever code reads them.
        /// </summary>
        private int _ArrotondamentoOrarioEntrata;
        public int ArrotondamentoOrarioEntrata { get { return _ArrotondamentoOrarioEntrata; } set { SetPropertyValue("ArrotondamentoOrarioEntrata", ref _ArrotondamentoOrarioEntrata, value); } }

        private int _TolleranzaOrarioEntrata;
        public int TolleranzaOrarioEntrata { get { return _TolleranzaOrarioEntrata; } set { SetPropertyValue("TolleranzaOrarioEntrata", ref _TolleranzaOrarioEntrata, value); } }

        private int _ArrotondamentoOrarioUscita;
        public int ArrotondamentoOrarioUscita { get { return _ArrotondamentoOrarioUscita; } set { SetPropertyValue("ArrotondamentoOrarioUscita", ref _ArrotondamentoOrarioUscita, value); } }

        private int _TolleranzaOrarioUscita;
        public int TolleranzaOrarioUscita { get { return _TolleranzaOrarioUscita; } set { SetPropertyValue("TolleranzaOrarioUscita", ref _TolleranzaOrarioUscita, value); } }

        private double _PrezzoManualeHACCP;
        public double PrezzoManualeHACCP { get { return _PrezzoManualeHACCP; } set { SetPropertyValue("PrezzoManualeHACCP", ref _PrezzoManualeHACCP, value); } }



        /// <summary>
        /// Size(3) limits each ledger code column to three characters.
        /// </summary>
        [Size(3)]
        public string MastroClienti { get { return _MastroClienti; } set { SetPropertyValue("MastroClienti", ref _MastroClienti, value); } }
        string _MastroClienti;

        [Size(3)]
        public string MastroFornitori { get { return _MastroFornitori; } set { SetPropertyValue("MastroFornitori", ref _MastroFornitori, value); } }
        string _MastroFornitori;

        [Size(3)]
        public string MastroAltri { get { return _MastroAltri; } set { SetPropertyValue("MastroAltri", ref _MastroAltri, value); } }
        string _MastroAltri;

        [Size(3)]
        public string CodiceMastroFinanziario { get { return _CodiceMastroFinanziario; } set { SetPropertyValue("CodiceMastroFinanziario", ref _CodiceMastroFinanziario, value); } }
        string _CodiceMastroFinanziario;

        [Size(3)]
        public string CodiceMastroCosti { get { return _CodiceMastroCosti; } set { SetPropertyValue("CodiceMastroCosti", ref _CodiceMastroCosti, value); } }
        string _CodiceMastroCosti;

        [Size(3)]
        public string CodiceMastroRicavi { get { return _CodiceMastroRicavi; } set { SetPropertyValue("CodiceMastroRicavi", ref _CodiceMastroRicavi, value); } }
        string _CodiceMastroRicavi;

        /// <summary>
        /// Stored as a byte array produced by PasswordEncoderConverter, not as readable text.
        /// </summary>
        [ValueConverter(typeof(PasswordEncoderConverter))]
        public string PasswordBlocco { get { return _PasswordBlocco; } set { SetPropertyValue("PasswordBlocco", ref _PasswordBlocco, value); } }
        string _PasswordBlocco;

        /// <summary>
        /// Read-only and not stored; passing true makes GC.GetTotalMemory wait for a garbage
        /// collection, so every read of this value can pause the process.
        /// </summary>
        [NonPersistent]
        public Int64 MemoriaUtilizzata { get { return GC.GetTotalMemory(true); } }

        /// <summary>
        /// Runs after the record is committed. Every non-persistent folder, e-mail, monitoring and
        /// SMS value goes to SyvoLia.ini instead of the database. Nothing is written while
        /// TempPath is null, so that one field gates the whole file update.
        /// </summary>
        protected override void OnSaved()
        {
            // A record loaded from the database starts with TempPath null, so saving it without
            // setting TempPath leaves the INI file as it was.
            if (_TempPath != null)
            {
                // The file path is the helper's INI folder joined directly to the file name, so
                // that folder value must already end with a separator.
                IniFile ini = new IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");
                ini.WriteValue("GENERAL", "TempPath", _TempPath);
                ini.WriteValue("EMAIL_AVVISI", "EMAIL_Mittente", _EMAIL_Mittente);
                ini.WriteValue("EMAIL_AVVISI", "EMAIL_ReplayTo", _EMAIL_ReplayTo);
                ini.WriteValue("GENERAL", "CartellaImmagini", _CartellaImmagini);
                ini.WriteValue("GENERAL", "CartellaImmaginiRilievi", _CartellaImmaginiRilievi);
                ini.WriteValue("GENERAL", "CartellaImportFileManuale", _CartellaImportFileManuale);
                ini.WriteValue("MONITORAGGIO", "CartellaDaMonitorare", _CartellaDaMonitorare);
                ini.WriteValue("MONITORAGGIO", "AttivaMonitoraggio", _AttivaMonitoraggio);
                ini.WriteValue("MONITORAGGIO", "AttivaMonitoraggioAllarmi", _AttivaMonitoraggioAllarmi);
                ini.WriteValue("MONITORAGGIO", "AttivaControlloMonitoraggioAllarmi", _AttivaControlloMonitoraggioAllarmi);
                ini.WriteValue("MONITORAGGIO", "AttivaInvioPromemoriaSMS", _AttivaInvioPromemoriaSMS);
                ini.WriteValue("INVIO_SMS", "UtenteSMS", _UtenteSMS);
                // The SMS password goes to the file only in encrypted form, through the string
                // extension EncryptString.
                ini.WriteValue("INVIO_SMS", "PasswordSMS", _PasswordSMS.EncryptString() );

            }
        }

        /// <summary>
        /// Any delete attempt throws, so the single record that GetInstance depends on cannot be
        /// removed through the object.
        /// </summary>
        protected override void OnDeleting()
        {
            throw new UserFriendlyException(Messages.ERR_CannotDelete);
        }

    }

    /// <summary>
    /// Licensed the same way as the settings class, so the converter also fails to load without a
    /// valid license.
    /// </summary>
    [LicenseProvider(typeof(LicenseProviderMy))]

    public class PasswordEncoderConverter : ValueConverter
    {
        static PasswordEncoderConverter()
        {
            LicenseManager.Validate(typeof(PasswordEncoderConverter));
        }

        /// <summary>
        /// Tells XPO that the database column holds binary data, while the property itself stays a
        /// string.
        /// </summary>
        public override Type StorageType
        {
            get
            {
                return typeof(byte[]);
            }
        }
        /// <summary>
        /// Turns stored bytes back into text; any failure, such as bytes that do not decrypt,
        /// yields an empty string instead of an exception.
        /// </summary>
        public override object ConvertFromStorageType(object value)
        {
            try
            {
                return CALHelperClass.CALDecrypt((byte[])value);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// A null password stays null, so the column can be empty, while any other string,
        /// including an empty one, is encrypted.
        /// </summary>
        public override object ConvertToStorageType(object value)
        {
            string strValue = (string)value;
            if (strValue != null)
                return CALHelperClass.CALEncrypt((string)value);
            return (null);
        }
    }

}
