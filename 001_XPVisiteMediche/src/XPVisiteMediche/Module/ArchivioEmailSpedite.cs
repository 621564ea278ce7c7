/*
 * Stores a record of a sent email as a kind of Documenti, holding sender, recipient, subject, send
 * time, size, UID and a list of attachment rows. GeneraEmail rebuilds the message on demand. It
 * extracts the first stored document to a temporary .zip path and decompresses it into a temporary
 * .eml file. It then loads that stream into a cached MailMessage, deletes both temporary files and
 * fills the non-persistent Body from the message. AggiugiAllegatiEmail turns a parsed attachment
 * collection into numbered, saved attachment objects linked to this record. Dispose releases the
 * cached message.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using System.Drawing;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using System.IO;
using FileSystemData;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [Appearance("Prova", AppearanceItemType = "Action", TargetItems = "SaveAndNew; New; Delete; Cancel; OpenObject", Visibility = ViewItemVisibility.Show, Criteria = "'True' = 'True'")]
    public class ArchivioEmailSpedite : Documenti, IDisposable, IStampaEmail,IMyRefreshListViewEvent, IConfigHTMLEditorStampaViewController
    {
        private DateTime _DataSpedizione;
        private string _Destinatario;
        private string _Body;
        private string _UIDEmail;
        private string _Dimensione;
        private string _Oggetto;
        private string _Mittente;
        /// <summary>
        /// Cached parsed message, created by the msg getter, filled by GeneraEmail and released by
        /// Dispose.
        /// </summary>
        private MailBee.Mime.MailMessage _msg;

        public ArchivioEmailSpedite(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();

           
        }


        [NonPersistent]
        [Browsable(false)]
        public MailBee.Mime.MailMessage msg
        {
            get
            {
                // Created lazily. After Dispose sets the field to null, the next access returns a
                // new, empty message.
                if (_msg == null)
                {
                    _msg = new MailBee.Mime.MailMessage();
                }
                return _msg;
            }
        }

        [Size(200)]
        
        public String Mittente
        {
            get { return _Mittente; }
            set { SetPropertyValue<String>("Mittente", ref _Mittente, value); }
        }

        [Size(200)]
        public String Destinatario
        {
            get { return _Destinatario; }
            set { SetPropertyValue<String>("Destinatario", ref _Destinatario, value); }
        }

        [Size(260)]
        public String Oggetto
        {
            get { return _Oggetto; }
            set { SetPropertyValue<String>("Oggetto", ref _Oggetto, value); }
        }

        [ModelDefault("DisplayFormat", "G")]
        public DateTime DataSpedizione
        {
            get { return _DataSpedizione; }
            set { SetPropertyValue("DataSpedizione", ref _DataSpedizione, value); }
        }




        public void Dispose()
        {

            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// When disposing is false nothing is released. Only the cached message is a managed
        /// resource handled here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

           
            if (disposing)
            {
                // Eliminare le risorse gestite
                if (_msg != null)
                {
                    _msg.Dispose();
                    _msg = null;
                }


            }
        }



        [Browsable(false)]
        public Documenti Self
        {
            get { return base.Self; }
        }

        [Size(40)]
        public String Dimensione
        {
            get { return _Dimensione; }
            set { SetPropertyValue<String>("Dimensione", ref _Dimensione, value); }
        }

        /// <summary>
        /// Not stored in the database, so it is empty after reload until EstraiBody or GeneraEmail
        /// fills it again.
        /// </summary>
        [NonPersistent]
        [Size(SizeAttribute.Unlimited)]
        public String Body
        {
            get { return _Body; }
            set { SetPropertyValue<String>("Body", ref _Body, value); }
        }

        [Size(80)]
        [Browsable(false)]
        public String UIDEmail
        {
            get { return _UIDEmail; }
            set { SetPropertyValue<String>("UIDEmail", ref _UIDEmail, value); }
        }

        [Browsable(false)]
        public XPCollection<FileLista> FileLista
        {
            get { return base.FileLista; }
        }


        [Aggregated, Association("AllegatiArchivio_ArchivioEmailSpedite", typeof(AllegatiArchivioSpedizione))]
        public XPCollection AllegatiArchivioSpedizione
        {
            get
            {
                return GetCollection("AllegatiArchivioSpedizione");
            }
        }



        public void AggiugiAllegatiEmail(MailBee.Mime.AttachmentCollection AllegatiCollection)
        {
            // Attachment IDs start at 1 and follow the enumeration order. An empty collection adds
            // nothing.
            int i = 1;
            foreach (MailBee.Mime.Attachment a in AllegatiCollection)
            {
                AllegatiArchivioSpedizione AA = new AllegatiArchivioSpedizione(this.Session);
                IFileData fileData = new FileSystemData.BusinessObjects.FileSystemLinkObject(this.Session);
                AA.IDAllegato = i;
                // The same truncated filename is given to both the attachment row and the file
                // link object.
                AA.NomeAllegato = CALHelperClass.Truncate(a.Filename, 260);
                fileData.FileName = CALHelperClass.Truncate(a.Filename, 260);
                AA.File = (FileSystemData.BusinessObjects.FileSystemLinkObject)fileData;
                // Each attachment is saved before it is added to the association.
                AA.Save();

                this.AllegatiArchivioSpedizione.Add(AA);
                i++;
            }
        }

        public void EstraiBody()
        {
            // Runs only when the message has HTML text. Otherwise Body keeps its previous value.
            if (msg.BodyHtmlText != null)
            {
                Body = CALHelperClass.EmailPulisciBody(msg);

            }
        }

        public void GeneraEmail()
        {
            string tempDir;
            string zipFilePath;
            FileStream fs;

            // Both paths come from Protocollo in the temporary folder. The .zip path receives the
            // extracted document and the .eml path receives the decompressed message.
            tempDir = CALHelperClass.CALCostruisciFileNameDaNumero(Protocollo, ".zip", CALHelperClass.CALMyTMPPAth);
            zipFilePath = CALHelperClass.CALCostruisciFileNameDaNumero(Protocollo, ".eml", CALHelperClass.CALMyTMPPAth);

            // If extraction fails, no message is loaded. Cleanup and EstraiBody still run, on
            // whatever msg already holds.
            if (EstraiPrimoDocumento(tempDir))
            {
                fs = File.Create(zipFilePath);

                try
                {
                    FileSystemData.ZipCompressionLib.Decompress(tempDir, fs);
                    // Rewinds the stream after decompression writes to it, so LoadMessage reads
                    // from the start.
                    fs.Position = 0;
                    msg.LoadMessage(fs);


                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();
                }



            }



            // These deletions are skipped if the try block throws, because the finally block only
            // disposes the stream.
            CALHelperClass.CALCancellaFileSeEsiste(zipFilePath);
            CALHelperClass.CALCancellaFileSeEsiste(tempDir);

            EstraiBody();

        }

        public bool DestinatarioProtettoDaPassword()
        {
            // Destinatario is uppercased before the lookup, so MittenteEmail entries only
            // match if stored in upper case. A null Destinatario throws here instead of returning
            // false.
            if (Session.FindObject<ElencoEmailDaProteggere>(DevExpress.Data.Filtering.CriteriaOperator.Parse("[MittenteEmail] = ?", Destinatario.ToUpper())) == null)
            {
                return false;
            }

            return true;

        }
    }
}
