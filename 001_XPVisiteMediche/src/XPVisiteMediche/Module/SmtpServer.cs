/*
 * Holds the settings for one SMTP server: host name, provider, credentials, port, sender and
 * reply-to address. It is listed under the display text built by MyDefaultProperty. A license
 * check runs once in the static constructor. A unique-value rule lets only one record be marked
 * for automatic sending; when a save would create a second one, it fails with a message.
 */
using System.ComponentModel; 
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    [ImageName("smtp")]
    [DefaultProperty("MyDefaultProperty")]
    [LicenseProvider(typeof(License.LicenceChecker))]
    public class SmtpServer : MyFilterAziendaBaseObject, IMyRefreshListViewEvent
    {
        static SmtpServer()
        {
            // Validate throws when the license checker refuses, blocking any use of the type.
            LicenseManager.Validate(typeof(SmtpServer));
        }

        public SmtpServer(Session session) : base(session)
        { 
        }

        private string _NomeServer;
        private string _SmtpProvider;
        private string _SmtpUtente;
        private string _SmtpPassword;
        private int _NumeroPorta;
        private bool _SMTP_UtilizzaAutenticazione;
        private string _Mittente;
        private string _ReplayTo;

        /// <summary>
        /// Hidden from the UI and used only as the display text named by DefaultProperty.
        /// </summary>
        [Browsable(false)]
        public string MyDefaultProperty
        {
            // For NomeServer "Posta" and SmtpProvider "mailhost" this yields "Posta (mailhost)";
            // with both null the concatenation treats them as empty and gives " ()".
            get { return _NomeServer + " (" + _SmtpProvider + ")"; }
            
        }
        public override void AfterConstruction()
        {
            // Only defers to the base class; no defaults are set, so NumeroPorta starts at 0 and
            // the flags at false.
            base.AfterConstruction(); 
        }

        public string NomeServer
        {
            get { return _NomeServer; }
            set { SetPropertyValue(nameof(NomeServer), ref _NomeServer, value); }
        }

        public string SmtpProvider
        {
            get { return _SmtpProvider; }
            set { SetPropertyValue(nameof(SmtpProvider), ref _SmtpProvider, value); }
        }

     

        public string SmtpUtente
        {
            get { return _SmtpUtente; }
            set { SetPropertyValue(nameof(SmtpUtente), ref _SmtpUtente, value); }
        }
        /// <summary>
        /// Masks the value in property editors; the field is still a plain string persisted like
        /// the others.
        /// </summary>
        [PasswordPropertyText(true)]
        public string SmtpPassword
        {
            get { return _SmtpPassword; }
            set { SetPropertyValue(nameof(SmtpPassword), ref _SmtpPassword, value); }
        }


        public bool SMTP_UtilizzaAutenticazione
        {
            get { return _SMTP_UtilizzaAutenticazione; }
            set { SetPropertyValue(nameof(SMTP_UtilizzaAutenticazione), ref _SMTP_UtilizzaAutenticazione, value); }
        }
        private bool _UtilizzaPerInvioEmailAutomatico;
        /// <summary>
        /// No range check is applied here, so any int, including 0 or negatives, is accepted.
        /// </summary>
        public int NumeroPorta
        {
            get { return _NumeroPorta; }
            set { SetPropertyValue(nameof(NumeroPorta), ref _NumeroPorta, value); }
        }

        /// <summary>
        /// Size(200) caps the database column length for the sender address.
        /// </summary>
        [Size(200)]
        public string Mittente
        {
            get { return _Mittente; }
            set { SetPropertyValue(nameof(Mittente), ref _Mittente, value); }
        }
        [Size(200)]
        public string ReplayTo
        {
            get { return _ReplayTo; }
            set { SetPropertyValue(nameof(ReplayTo), ref _ReplayTo, value); }
        }

        /// <summary>
        /// TargetCriteria limits the uniqueness check to records with the flag set, so many records
        /// may be false but only one may be true. InTransaction makes the check include unsaved
        /// objects in the current session.
        /// </summary>
        [RuleUniqueValue("", DefaultContexts.Save, CriteriaEvaluationBehavior = CriteriaEvaluationBehavior.InTransaction, TargetCriteria = "UtilizzaPerInvioEmailAutomatico = true", CustomMessageTemplate = "Server email già impostato in altro record")]
        public bool UtilizzaPerInvioEmailAutomatico
        {
            get { return _UtilizzaPerInvioEmailAutomatico; }
            set { SetPropertyValue(nameof(UtilizzaPerInvioEmailAutomatico), ref _UtilizzaPerInvioEmailAutomatico, value); }
        }
    }
}
