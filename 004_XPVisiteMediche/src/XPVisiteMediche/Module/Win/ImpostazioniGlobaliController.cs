/*
 * Ties global settings to the ImpostazioniGlobali detail view and adds four maintenance actions to
 * it. Each time the view's controls are built, the shown object is loaded from an INI file. The
 * actions do the following: delete all RicezioneEmail records; stamp the current company and group
 * from MyGlobalValues onto the records of a long list of business types; seed named
 * chart-of-accounts groups when none exists for the current company; and import suppliers from a
 * spreadsheet through a popup. Each action works in a fresh object space that it commits and
 * disposes itself, so the detail view's own object space does not share its pending changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using System.Data;
using System.Data.OleDb;
using System.Net.Mail;
using DevExpress.Diagram.Core;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using XPVisiteMediche.Module.Win.Controllers;
using MailBee.Pop3Mail;
using DevExpress.XtraGrid.Columns;
using MailBee.ImapMail;
using System.Security.Cryptography;
using DevExpress.Xpo.DB.Exceptions;
using System.Reflection;
using MailBee;
using System.Security.Cryptography.X509Certificates;
using MailBee.Security;
using MailBee.DkimMail;
using MailBee.Security.Cryptography;
using MailBee.StandardMail;
using DevExpress.Charts.ResultOperators;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using XPVisiteMediche.Module.Win.Sicurezza;
using XPVisiteMediche.Module.Win.Report;
using System.ComponentModel;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// The controller is active only on DetailViews of ImpostazioniGlobali, as set at the end of
    /// InitializeComponent. Its four action fields are created there, not in field initializers.
    /// </summary>
    public class ImpostazioniGlobaliController : ViewController
    {
        /// <summary>
        /// Holds the four actions created in InitializeComponent and is disposed in Dispose(bool),
        /// which releases them with the controller.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public DevExpress.ExpressApp.Actions.SimpleAction CancellaRecordRicezioneEmail;
        private DevExpress.ExpressApp.Actions.SimpleAction AggiornaLavoratorisimpleAction1;
        private DevExpress.ExpressApp.Actions.SimpleAction CreaPianoDeiContiAction1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ImportaAziendepopupWindowShowAction1;

        /// <summary>
        /// The call order matters: InitializeComponent creates the components container and the
        /// actions inside it. RegisterActions(components) must come second, because before that
        /// call the container field is still null.
        /// </summary>
        public ImpostazioniGlobaliController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        /// <summary>
        /// Settings are not read from the database. Every time the detail view's controls are
        /// built, they are overwritten from SyvoLia.ini in the CALMyINIPath folder (the file and
        /// sections ImpostazioniGlobali saves to), and a missing key falls back to an empty string or false.
        /// </summary>
        protected override void OnViewControlsCreated()
        {
            // The base call runs first so the view's controls exist before the current object is
            // overwritten from the file.
            base.OnViewControlsCreated();

            // The path is plain string concatenation, so CALMyINIPath has to end with a directory
            // separator. Without it, the folder name and "SyvoLia.ini" would run together into one
            // wrong file name.
            CALUtilities.IniFile MyIniFile = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");
            // The cast uses "as", and nothing below checks the result. Every assignment that
            // follows relies on the current object being an ImpostazioniGlobali, which the
            // controller's TargetObjectType is set up to ensure.
            ImpostazioniGlobali _ImpostazioniGlobali = View.CurrentObject as ImpostazioniGlobali;
            // Folders sit in GENERAL, e-mail addresses in EMAIL_AVVISI, monitoring flags in
            // MONITORAGGIO and the SMS account in INVIO_SMS.
            _ImpostazioniGlobali.TempPath = MyIniFile.GetString("GENERAL", "TempPath", "");
            _ImpostazioniGlobali.EMAIL_Mittente = MyIniFile.GetString("EMAIL_AVVISI", "EMAIL_Mittente", "");
            _ImpostazioniGlobali.EMAIL_ReplayTo = MyIniFile.GetString("EMAIL_AVVISI", "EMAIL_ReplayTo", "");

            _ImpostazioniGlobali.CartellaImportFileManuale = MyIniFile.GetString("GENERAL", "CartellaImportFileManuale", "");
            _ImpostazioniGlobali.CartellaImmagini = MyIniFile.GetString("GENERAL", "CartellaImmagini", "");
            _ImpostazioniGlobali.CartellaImmaginiRilievi = MyIniFile.GetString("GENERAL", "CartellaImmaginiRilievi", "");
            _ImpostazioniGlobali.CartellaDaMonitorare = MyIniFile.GetString("MONITORAGGIO", "CartellaDaMonitorare", "");
            _ImpostazioniGlobali.AttivaMonitoraggio = MyIniFile.GetBool("MONITORAGGIO", "AttivaMonitoraggio", false);
            _ImpostazioniGlobali.AttivaMonitoraggioAllarmi = MyIniFile.GetBool("MONITORAGGIO", "AttivaMonitoraggioAllarmi", false);
            _ImpostazioniGlobali.AttivaControlloMonitoraggioAllarmi = MyIniFile.GetBool("MONITORAGGIO", "AttivaControlloMonitoraggioAllarmi", false);
            _ImpostazioniGlobali.AttivaInvioPromemoriaSMS = MyIniFile.GetBool("MONITORAGGIO", "AttivaInvioPromemoriaSMS", false);
            _ImpostazioniGlobali.UtenteSMS = MyIniFile.GetString("INVIO_SMS", "UtenteSMS", "");
            // The text read from the INI file goes through CALHelperClass.CALDecryptSimple before
            // it is assigned. PasswordSMS therefore holds that method's output, not the raw text
            // stored in the file.
            _ImpostazioniGlobali.PasswordSMS = CALHelperClass.CALDecryptSimple(MyIniFile.GetString("INVIO_SMS", "PasswordSMS", ""));

        }
        /// <summary>
        /// Deletes every RicezioneEmail record in its own object space. No criteria is passed, so
        /// nothing limits which records are loaded. The action's ConfirmationMessage is null, so
        /// the deletion starts as soon as the action is clicked.
        /// </summary>
        private void CancellaRecordRicezioneEmail_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // A separate object space keeps this deletion apart from any unsaved edits on the
            // ImpostazioniGlobali view. The commit below writes only what was changed here.
            IObjectSpace TmpObjectSpace = Application.CreateObjectSpace();
            try
            {
                Session TmpSession = ((XPObjectSpace)TmpObjectSpace).Session;
                System.Collections.ArrayList _ListaDaEliminare1 = new System.Collections.ArrayList();
                // GetObjects returns the objects of the type; they are copied into an ArrayList so
                // that Delete receives the whole set in one call.
                _ListaDaEliminare1.AddRange(TmpObjectSpace.GetObjects(typeof(RicezioneEmail)));
                TmpObjectSpace.Delete(_ListaDaEliminare1);
                TmpObjectSpace.CommitChanges();
                // Purging runs after the commit. XPO's deferred deletion first only marks rows as
                // deleted, and PurgeDeletedObjects then removes such marked records from the
                // database.
                TmpSession.PurgeDeletedObjects();
            }
            finally
            {
                // The object space is disposed even if loading, deleting or committing throws.
                // Changes that were not committed are then discarded.
                if (TmpObjectSpace != null)
                    TmpObjectSpace.Dispose();
            }
        }
        /// <summary>
        /// For every record of each listed type, sets CodiceAzienda and CodiceGruppo to the objects
        /// whose keys are the current values in MyGlobalValues. Near the end, some types get only
        /// the group. All changes pile up in one object space and are written by a single
        /// CommitChanges. An exception in any loop therefore leaves the database untouched, because
        /// the finally block disposes the object space before the commit is reached.
        /// </summary>
        private void AggiornaLavoratorisimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace TmpObjectSpace = Application.CreateObjectSpace();
            try
            {
                // Every loop below shares this one session, so all the saved objects belong to the
                // same unit of work and are committed together.
                Session TmpSession = ((XPObjectSpace)TmpObjectSpace).Session;
                // Each block follows the same pattern: load the whole type into an XPCollection on
                // the shared session, assign, Save, and let "using" dispose the collection. To add
                // a type, copy a block and keep it before the final CommitChanges.
                using (XPCollection<Lavoratore> _LavoratoriLIST = new XPCollection<Lavoratore>(TmpSession))
                {
                    foreach (Lavoratore Lav in _LavoratoriLIST)
                    {
                        // The same two key lookups repeat for every record of every type. If no
                        // Aziende or GruppoAziende matches the key, GetObjectByKey returns null
                        // and the record's reference is set to null rather than left unchanged.
                        Lav.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        Lav.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        // In an object space's session, Save only marks the object as changed.
                        // Nothing reaches the database until CommitChanges after the last loop.
                        Lav.Save();
                    }
                }
                using (XPCollection<ChiusuraCasse> _ChiusuraCasseLIST = new XPCollection<ChiusuraCasse>(TmpSession))
                {
                    foreach (ChiusuraCasse I in _ChiusuraCasseLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<StampaDistintaVersamento> _StampaDistintaVersamentoLIST = new XPCollection<StampaDistintaVersamento>(TmpSession))
                {
                    foreach (StampaDistintaVersamento I in _StampaDistintaVersamentoLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Appuntamenti> _AppuntamentiLIST = new XPCollection<Appuntamenti>(TmpSession))
                {
                    foreach (Appuntamenti I in _AppuntamentiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<AulaCorsiLavoratori> _AulaCorsiLavoratoriLIST = new XPCollection<AulaCorsiLavoratori>(TmpSession))
                {
                    foreach (AulaCorsiLavoratori I in _AulaCorsiLavoratoriLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Carriera> _CarrieraLIST = new XPCollection<Carriera>(TmpSession))
                {
                    foreach (Carriera I in _CarrieraLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Corso> _CorsoLIST = new XPCollection<Corso>(TmpSession))
                {
                    foreach (Corso I in _CorsoLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Documenti> _DocumentiLIST = new XPCollection<Documenti>(TmpSession))
                {
                    foreach (Documenti I in _DocumentiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<EmailLoginServer> _EmailLoginServerLIST = new XPCollection<EmailLoginServer>(TmpSession))
                {
                    foreach (EmailLoginServer I in _EmailLoginServerLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<EmailSpedizione> _EmailSpedizioneLIST = new XPCollection<EmailSpedizione>(TmpSession))
                {
                    foreach (EmailSpedizione I in _EmailSpedizioneLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<IndirizziEmail> _IndirizziEmailLIST = new XPCollection<IndirizziEmail>(TmpSession))
                {
                    foreach (IndirizziEmail I in _IndirizziEmailLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<InvioSMS> _InvioSMSLIST = new XPCollection<InvioSMS>(TmpSession))
                {
                    foreach (InvioSMS I in _InvioSMSLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<NumeriTelefonici> _NumeriTelefoniciLIST = new XPCollection<NumeriTelefonici>(TmpSession))
                {
                    foreach (NumeriTelefonici I in _NumeriTelefoniciLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Promemoria> _PromemoriaLIST = new XPCollection<Promemoria>(TmpSession))
                {
                    foreach (Promemoria I in _PromemoriaLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<SmtpServer> _SmtpServerLIST = new XPCollection<SmtpServer>(TmpSession))
                {
                    foreach (SmtpServer I in _SmtpServerLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<VestiarioDPI> _VestiarioDPILIST = new XPCollection<VestiarioDPI>(TmpSession))
                {
                    foreach (VestiarioDPI I in _VestiarioDPILIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<VisitaMedica> _VisitaMedicaLIST = new XPCollection<VisitaMedica>(TmpSession))
                {
                    foreach (VisitaMedica I in _VisitaMedicaLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Bakeka> _BakekaLIST = new XPCollection<Bakeka>(TmpSession))
                {
                    foreach (Bakeka I in _BakekaLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<CostoOrarioLavoratore> _CostoOrarioLavoratoreLIST = new XPCollection<CostoOrarioLavoratore>(TmpSession))
                {
                    foreach (CostoOrarioLavoratore I in _CostoOrarioLavoratoreLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<IncassiReparti> _IncassiRepartiLIST = new XPCollection<IncassiReparti>(TmpSession))
                {
                    foreach (IncassiReparti I in _IncassiRepartiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Messaggi> _MessaggiLIST = new XPCollection<Messaggi>(TmpSession))
                {
                    foreach (Messaggi I in _MessaggiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<MessaggiLavoratori> _MessaggiLavoratoriLIST = new XPCollection<MessaggiLavoratori>(TmpSession))
                {
                    foreach (MessaggiLavoratori I in _MessaggiLavoratoriLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<OreOrdinarie> _OreOrdinarieLIST = new XPCollection<OreOrdinarie>(TmpSession))
                {
                    foreach (OreOrdinarie I in _OreOrdinarieLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<PauseLavoratori> _PauseLavoratoriLIST = new XPCollection<PauseLavoratori>(TmpSession))
                {
                    foreach (PauseLavoratori I in _PauseLavoratoriLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<PresenzeGiorno> _PresenzeGiornoLIST = new XPCollection<PresenzeGiorno>(TmpSession))
                {
                    foreach (PresenzeGiorno I in _PresenzeGiornoLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<ProduttivitaReparti> _ProduttivitaRepartiLIST = new XPCollection<ProduttivitaReparti>(TmpSession))
                {
                    foreach (ProduttivitaReparti I in _ProduttivitaRepartiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<RaccordoReparti> _RaccordoRepartiLIST = new XPCollection<RaccordoReparti>(TmpSession))
                {
                    foreach (RaccordoReparti I in _RaccordoRepartiLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TabellaOrario> _TabellaOrarioLIST = new XPCollection<TabellaOrario>(TmpSession))
                {
                    foreach (TabellaOrario I in _TabellaOrarioLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TipiTurnoLavoro> _TipiTurnoLavoroLIST = new XPCollection<TipiTurnoLavoro>(TmpSession))
                {
                    foreach (TipiTurnoLavoro I in _TipiTurnoLavoroLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TurniLavoro> _TurniLavoroLIST = new XPCollection<TurniLavoro>(TmpSession))
                {
                    foreach (TurniLavoro I in _TurniLavoroLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TurniLavoroRisorse> _TurniLavoroRisorseLIST = new XPCollection<TurniLavoroRisorse>(TmpSession))
                {
                    foreach (TurniLavoroRisorse I in _TurniLavoroRisorseLIST)
                    {
                        I.CodiceAzienda = TmpSession.GetObjectByKey<Aziende>(MyGlobalValues.CodiceAzienda.Value);
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }



                // From this block to the end, the types receive only CodiceGruppo. No company
                // reference is assigned to them here.
                using (XPCollection<TipoCorso> _TipoCorsoLIST = new XPCollection<TipoCorso>(TmpSession))
                {
                    foreach (TipoCorso I in _TipoCorsoLIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<Reparto> _RepartoLIST = new XPCollection<Reparto>(TmpSession))
                {
                    foreach (Reparto I in _RepartoLIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<LivelloInquadramento> _LivelloInquadramentoLIST = new XPCollection<LivelloInquadramento>(TmpSession))
                {
                    foreach (LivelloInquadramento I in _LivelloInquadramentoLIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<PrescrizioniMediche> _PrescrizioniMedicheLIST = new XPCollection<PrescrizioniMediche>(TmpSession))
                {
                    foreach (PrescrizioniMediche I in _PrescrizioniMedicheLIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TipiLavori> _TipiLavoriLIST = new XPCollection<TipiLavori>(TmpSession))
                {
                    foreach (TipiLavori I in _TipiLavoriLIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                using (XPCollection<TipoVestiarioDPI> _TipoVestiarioDPILIST = new XPCollection<TipoVestiarioDPI>(TmpSession))
                {
                    foreach (TipoVestiarioDPI I in _TipoVestiarioDPILIST)
                    {
                        I.CodiceGruppo = TmpSession.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
                        I.Save();
                    }
                }
                // This is the single commit for all the loops above. When every collection is
                // empty, there is nothing pending and nothing is written.
                TmpObjectSpace.CommitChanges();
            }
            finally
            {
                // Disposal also runs when a loop throws. All the assignments made so far are then
                // dropped.
                if (TmpObjectSpace != null)
                    TmpObjectSpace.Dispose();
            }
        }
        /// <summary>
        /// Seeds chart-of-accounts groups for the current company. It looks for any
        /// PianoDeiContiGruppi whose CodiceAzienda equals MyGlobalValues.CodiceAzienda.Value, and
        /// only when none is found does it create seven groups with fixed names. When a match
        /// exists, the action adds nothing. This makes the guard the only barrier against
        /// duplicates across repeated clicks.
        /// </summary>
        private void CreaPianoDeiContiAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace TmpObjectSpace = Application.CreateObjectSpace();
            try
            {
                // The "?" placeholder in CriteriaOperator.Parse takes the company value as a
                // parameter of the criteria rather than splicing it into the criteria text.
                if (TmpObjectSpace.FindObject<PianoDeiContiGruppi>(CriteriaOperator.Parse("CodiceAzienda=?", MyGlobalValues.CodiceAzienda.Value)) == null)
                {
                    // Generale
                    PianoDeiContiGruppi _A1 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A1.Name = "Generale";
                    _A1.Save();
                    // Patrimoniale
                    PianoDeiContiGruppi _A2 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A2.Name = "Patrimoniale";
                    _A2.Save();
                    // Economico
                    PianoDeiContiGruppi _A3 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A3.Name = "Economico";
                    _A3.Save();
                    // Immobilizzazioni
                    PianoDeiContiGruppi _A4 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A4.Name = "Immobilizzazioni";
                    _A4.Save();
                    // Consumo di Materie Prime
                    PianoDeiContiGruppi _A5 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A5.Name = "Consumo di Materie";
                    _A5.Save();
                    // Ricerca e Sviluppo
                    PianoDeiContiGruppi _A6 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _A6.Name = "Ricerca e Sviluppo";
                    _A6.Save();
                    // Costi (+) Ricavi (-) del Personale
                    PianoDeiContiGruppi _B1 = TmpObjectSpace.CreateObject<PianoDeiContiGruppi>();
                    _B1.Name = "Costi (+) Ricavi (-) del Personale";
                    _B1.Save();
                }
                // CommitChanges runs on both branches. When the guard finds an existing group, no
                // objects were created and the commit has nothing to write.
                TmpObjectSpace.CommitChanges();
            }
            finally
            {
                // Disposing here discards the new groups if any Save or the commit throws.
                if (TmpObjectSpace != null)
                    TmpObjectSpace.Dispose();
            }
        }
        /// <summary>
        /// Builds the popup's content: a detail view over an IncassoRepartiPopUpImportExcel
        /// instance obtained through GetInstance on a new object space's session. Passing true
        /// creates a root view, which in XAF owns its object space; that is why this method does
        /// not dispose TmpObjectSpace. The view id comes from FindDetailViewId for that type.
        /// </summary>
        private void ImportaAziendepopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            IObjectSpace TmpObjectSpace = Application.CreateObjectSpace();
            e.View = Application.CreateDetailView(TmpObjectSpace, Application.FindDetailViewId(typeof(IncassoRepartiPopUpImportExcel)), true, IncassoRepartiPopUpImportExcel.GetInstance(((XPObjectSpace)TmpObjectSpace).Session));
        }
        /// <summary>
        /// Runs when the popup is accepted. It reads the parameter object from the popup's view,
        /// loads the spreadsheet at its PathFileExcel and creates one Aziende supplier per
        /// qualifying row in a new object space. The import does not check for existing Aziende, so
        /// running it twice on the same file creates every row's supplier twice.
        /// </summary>
        private void ImportaAziendepopupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            IObjectSpace TmpObjectSpace = Application.CreateObjectSpace();
            try
            {
                Session TmpSession = ((XPObjectSpace)TmpObjectSpace).Session;
                // The parameter object lives in the popup's own object space; only its
                // PathFileExcel value is used here, and nothing is written back to it.
                IncassoRepartiPopUpImportExcel _Parametri = (IncassoRepartiPopUpImportExcel)e.PopupWindowViewCurrentObject;
                Workbook workbook = new Workbook();
                // The format is fixed to Xls instead of being inferred from the file name. A file
                // that is not in that binary format is therefore not read as one.
                workbook.LoadDocument(_Parametri.PathFileExcel, DevExpress.Spreadsheet.DocumentFormat.Xls);
                // Only the first worksheet is scanned; any other sheets in the workbook are
                // ignored.
                Worksheet worksheet = workbook.Worksheets[0];
                // RigheVuote counts consecutive rows that fail the test in column 0, and the loop
                // stops when it reaches 5. Example: rows 1 to 3 qualify and rows 4 to 8 do not, so
                // the scan ends after index 8. If row 6 had qualified, the counter would reset and
                // the scan would continue past it.
                int RigheVuote = 0;
                // Cells is zero-based, and i starts at 1, so the sheet's first row (index 0) is
                // never read.
                for (int i = 1; RigheVuote < 5; i++)
                {
                    Cell range = worksheet.Cells[i, 0];
                    // A row counts as a company only when column 0 holds text that is exactly two
                    // characters after trimming. Example: " AB " becomes "AB" and is imported,
                    // while "ABC" counts toward RigheVuote. TextValue is null for cells holding
                    // numbers, so a numeric code in column 0 also counts as empty.
                    if (range.Value.TextValue != null && range.Value.TextValue.Trim().Length == 2)
                    {
                        Aziende _Aziende = TmpObjectSpace.CreateObject<Aziende>();
                        // Columns are mapped by fixed index: 1 Codice, 2 Descrizione and Name, 3
                        // Descrizione2, 4 P_IVA, 5 Indirizzo, 6 Citta, 7 CAP, 8 Provincia, 9
                        // C_Fiscale. Each cell is checked for null text on its own, so a missing
                        // value leaves only that property unset.
                        Cell range1 = worksheet.Cells[i, 1];
                        if (range1.Value.TextValue != null)
                            _Aziende.Codice = range1.Value.TextValue.Trim();
                        Cell range2 = worksheet.Cells[i, 2];
                        if (range2.Value.TextValue != null)
                        {
                            _Aziende.Descrizione = range2.Value.TextValue.Trim();
                            // Name receives the same text passed through CALHelperClass.Truncate
                            // with 25, while Descrizione keeps the text whole.
                            _Aziende.Name = CALHelperClass.Truncate(range2.Value.TextValue.Trim(), 25);
                        }
                        Cell range3 = worksheet.Cells[i, 3];
                        if (range3.Value.TextValue != null)
                            _Aziende.Descrizione2 = range3.Value.TextValue.Trim();
                        Cell range4 = worksheet.Cells[i, 4];
                        if (range4.Value.TextValue != null)
                            _Aziende.P_IVA = range4.Value.TextValue.Trim();
                        Cell range9 = worksheet.Cells[i, 9];
                        if (range9.Value.TextValue != null)
                            _Aziende.C_Fiscale = range9.Value.TextValue.Trim();
                        Cell range5 = worksheet.Cells[i, 5];
                        if (range5.Value.TextValue != null)
                            _Aziende.Indirizzo = range5.Value.TextValue.Trim();
                        Cell range6 = worksheet.Cells[i, 6];
                        if (range6.Value.TextValue != null)
                            _Aziende.Citta = range6.Value.TextValue.Trim();
                        // A CAP or P_IVA stored in the sheet as a number has a null TextValue and
                        // is skipped. Such values are imported only when the cells are formatted
                        // as text.
                        Cell range7 = worksheet.Cells[i, 7];
                        if (range7.Value.TextValue != null)
                            _Aziende.CAP = range7.Value.TextValue.Trim();
                        Cell range8 = worksheet.Cells[i, 8];
                        if (range8.Value.TextValue != null)
                            _Aziende.Provincia = range8.Value.TextValue.Trim();
                        // Every imported record is flagged as a supplier, whatever the row
                        // contains.
                        _Aziende.Fornitore = true;
                        // The group with Descrizione "A" is looked up again for every imported row. If
                        // it does not exist, the supplier is saved without a group rather than
                        // failing.
                        GruppoAziende _GruppoAziende = TmpObjectSpace.FindObject<GruppoAziende>(new BinaryOperator("Descrizione", "A"));
                        if (_GruppoAziende != null)
                            _Aziende.GruppoAzienda = _GruppoAziende;
                        _Aziende.Save();
                        // The counter resets only on a qualifying row, so the five-row stop needs
                        // five non-qualifying rows in a row.
                        RigheVuote = 0;
                    }
                    else
                        RigheVuote++;
                }
                // One commit covers all the imported rows. A failure on any row, or in the commit
                // itself, means no supplier is stored, since the finally block then disposes the
                // object space.
                TmpObjectSpace.CommitChanges();
                // The records were written through a different object space, so the view's own
                // object space is refreshed to re-read them from the database.
                View.ObjectSpace.Refresh();
            }
            finally
            {
                if (TmpObjectSpace != null)
                    TmpObjectSpace.Dispose();
            }

            // This refresh is outside the try block, so it runs only when the import completed. If
            // an exception escapes, the finally block disposes the object space and this line is
            // skipped.
            View.Refresh();
        }
        /// <summary>
        /// Disposes the container that owns the four actions before the base controller cleans up.
        /// When called from a finalizer, disposing is false and the container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the four actions inside the container, sets their captions, and connects each
        /// one to its handler; the popup action gets both CustomizePopupWindowParams and Execute.
        /// It then adds the actions to the controller and limits it to DetailViews of
        /// ImpostazioniGlobali. The action Id values, not the field names, are what the application
        /// model uses. For example, the field AggiornaLavoratorisimpleAction1 has the Id
        /// AggiornaLavoratori. Each action's ConfirmationMessage is null, so no prompt appears
        /// before it runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CancellaRecordRicezioneEmail = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.AggiornaLavoratorisimpleAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.CreaPianoDeiContiAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ImportaAziendepopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // CancellaRecordRicezioneEmail
            // 
            this.CancellaRecordRicezioneEmail.Caption = "Cancella Ricezione Email";
            this.CancellaRecordRicezioneEmail.ConfirmationMessage = null;
            this.CancellaRecordRicezioneEmail.Id = "CancellaRecordRicezioneEmail";
            this.CancellaRecordRicezioneEmail.ToolTip = null;
            this.CancellaRecordRicezioneEmail.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CancellaRecordRicezioneEmail_Execute);
            // 
            // AggiornaLavoratorisimpleAction1
            // 
            this.AggiornaLavoratorisimpleAction1.Caption = "Aggiorna Lavoratori";
            this.AggiornaLavoratorisimpleAction1.ConfirmationMessage = null;
            this.AggiornaLavoratorisimpleAction1.Id = "AggiornaLavoratori";
            this.AggiornaLavoratorisimpleAction1.ToolTip = null;
            this.AggiornaLavoratorisimpleAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AggiornaLavoratorisimpleAction1_Execute);
            // 
            // CreaPianoDeiContiAction1
            // 
            this.CreaPianoDeiContiAction1.Caption = "Crea Piano dei Conti";
            this.CreaPianoDeiContiAction1.ConfirmationMessage = null;
            this.CreaPianoDeiContiAction1.Id = "CreaPianoDeiConti";
            this.CreaPianoDeiContiAction1.ToolTip = null;
            this.CreaPianoDeiContiAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CreaPianoDeiContiAction1_Execute);
            // 
            // ImportaAziendepopupWindowShowAction1
            // 
            this.ImportaAziendepopupWindowShowAction1.AcceptButtonCaption = null;
            this.ImportaAziendepopupWindowShowAction1.CancelButtonCaption = null;
            this.ImportaAziendepopupWindowShowAction1.Caption = "Importa VisiteMediche";
            this.ImportaAziendepopupWindowShowAction1.ConfirmationMessage = null;
            this.ImportaAziendepopupWindowShowAction1.Id = "ImportaAziende";
            this.ImportaAziendepopupWindowShowAction1.ToolTip = null;
            this.ImportaAziendepopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ImportaAziendepopupWindowShowAction1_CustomizePopupWindowParams);
            this.ImportaAziendepopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ImportaAziendepopupWindowShowAction1_Execute);
            // 
            // ImpostazioniGlobaliController
            // 
            this.Actions.Add(this.CancellaRecordRicezioneEmail);
            this.Actions.Add(this.AggiornaLavoratorisimpleAction1);
            this.Actions.Add(this.CreaPianoDeiContiAction1);
            this.Actions.Add(this.ImportaAziendepopupWindowShowAction1);
            this.TargetObjectType = typeof(XPVisiteMediche.Module.ImpostazioniGlobali);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);

        }
    }
}
