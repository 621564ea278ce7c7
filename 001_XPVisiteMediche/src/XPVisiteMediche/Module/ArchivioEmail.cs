/*
 * Archives one received email as a persistent document record. GeneraEmail extracts the record's
 * first stored document to a temporary file, decompresses it into the lazily created msg message
 * and then calls EstraiBody. EstraiBody fills the non-persistent Body and, when a .zip attachment
 * is found, msgInglobato. AggiugiAllegatiEmail turns a message's attachments into aggregated child
 * objects, and ConvertiImmaginiInPDF merges those children into a single PDF. The msg message is
 * shared by these steps and is released by Dispose.
 */
#region Using Directives

using System;
using System.Data;

using System.ComponentModel;
using System.Drawing;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;

using FileSystemData;


using MailBee.Mime;

using GdPicture10;
using System.IO;
using FileSystemData.BusinessObjects;
#endregion

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [Appearance("Prova", AppearanceItemType = "Action", TargetItems = "SaveAndNew; New; Cancel; OpenObject", Visibility = ViewItemVisibility.Show, Criteria = "'True' = 'True'")]
    public class ArchivioEmail : Documenti, IDisposable, IStampaEmail, IConfigHTMLEditorStampaViewController
    {

        #region Fields
        // Fields...

        private EmailLoginServer _LoginServer;
        private bool _PresentiAllegati;
        private String _Body;
        private String _UIDEmail;
        private String _Dimensione;
        private String _Oggetto;
        private DateTime _DataRicezione;
        private String _Mittente;
        /// <summary>
        /// Created on first read of msg, filled by GeneraEmail and set back to null by Dispose.
        /// </summary>
        private MailMessage _msg;
        /// <summary>
        /// Assigned only by EstraiBody, and only when the loaded message has a .zip attachment;
        /// otherwise it stays null.
        /// </summary>
        private MailMessage _msgInglobato;
        #endregion



        public ArchivioEmail(Session session) : base(session) { }

        public override void AfterConstruction() { base.AfterConstruction(); }
        #region Properties

        // Scopo:   gestisce la ricezione delle email da portare in archivio

        [Browsable(false)]
        [NonPersistent]
        public MailMessage msg
        {
            get
            {
                // The getter never returns null; after Dispose has cleared the field, the next
                // read builds a fresh, empty message.
                if (_msg == null) _msg = new MailMessage();
                return _msg;
            }
        }


        [Browsable(false)]
        [NonPersistent]
        public MailMessage msgInglobato { get { return _msgInglobato; }}

        [Size(200)]
        public String Mittente { get { return _Mittente; } set { SetPropertyValue<String>("Mittente", ref _Mittente, value); } }

        [ModelDefault("DisplayFormat", "G")]
        public DateTime DataRicezione { get { return _DataRicezione; } set { SetPropertyValue("DataRicezione", ref _DataRicezione, value); } }

        [Browsable(false)]
        public Boolean PresentiAllegati { get { return _PresentiAllegati; } set { SetPropertyValue<Boolean>("PresentiAllegati", ref _PresentiAllegati, value); } }

        [VisibleInDetailView(false)]
        public Image AllegatoImage
        {
            get
            {
                // Computed only, with nothing stored: PresentiAllegati true gives the "paperclip"
                // icon and false gives "flag_white".
                System.Drawing.Image img = null;
                ImageInfo imageinfo;
                if (_PresentiAllegati)
                {
                    imageinfo = ImageLoader.Instance.GetImageInfo("paperclip");
                    img = imageinfo.Image;
                }
                else
                {
                    imageinfo = ImageLoader.Instance.GetImageInfo("flag_white");
                    img = imageinfo.Image;
                }
                return img;
            }
        }

        [Size(260)]
        public String Oggetto { get { return _Oggetto; } set { SetPropertyValue<String>("Oggetto", ref _Oggetto, value); } }

        [Size(40)]
        public String Dimensione { get { return _Dimensione; } set { SetPropertyValue<String>("Dimensione", ref _Dimensione, value); } }

        /// <summary>
        /// Not persisted, so Body is empty on a reloaded record until EstraiBody rebuilds it from
        /// msg.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [NonPersistent]
        public String Body { get { return _Body; } set { SetPropertyValue<String>("Body", ref _Body, value); } }
        #endregion

        public EmailLoginServer LoginServer { get { return _LoginServer; } set { SetPropertyValue<EmailLoginServer>("LoginServer", ref _LoginServer, value); } }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only _msg is released, and only when disposing is true; a second call finds _msg null
        /// and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_msg != null)
                if (disposing)
                {
                    _msg.Dispose();
                    _msg = null;
                }
        }
        #endregion


        [Browsable(false)]
        [Size(80)]
        public String UIDEmail { get { return _UIDEmail; } set { SetPropertyValue<String>("UIDEmail", ref _UIDEmail, value); } }

        /// <summary>
        /// Passes the base collection through unchanged and adds Browsable(false) so it is hidden
        /// in the UI.
        /// </summary>
        [Browsable(false)]
        public XPCollection<FileLista> FileLista
        {
            get
            {
                return base.FileLista;
            }
        }

        [Browsable(false)]
        public Documenti Self { get { return base.Self; } }

        /// <summary>
        /// Aggregated, so these child records are deleted together with the owning email.
        /// </summary>
        [Aggregated]
        [Association("AllegatiArchivio_RicezioneEmail", typeof(AllegatiArchivio))]
        public XPCollection AllegatiArchivio { get { return GetCollection("AllegatiArchivio"); } }

        [Aggregated]
        [Association("AllegatiArchivioInglobato_RicezioneEmail", typeof(AllegatiArchivioInglobato))]
        public XPCollection AllegatiArchivioInglobato { get { return GetCollection("AllegatiArchivioInglobato"); } }
 

        /// <summary>
        /// Each attachment becomes an AllegatiArchivio numbered from 1 in collection order, linked
        /// to a FileSystemLinkObject that receives only the truncated file name. For a .zip
        /// attachment, the inner message's attachments become AllegatiArchivioInglobato children,
        /// and their counter restarts at 1 for every zip. Example: a.pdf, b.zip holding x and y,
        /// and c.zip holding z give outer IDs 1, 2, 3 and inner IDs x=1, y=2, z=1.
        /// </summary>
        public void AggiugiAllegatiEmail(MailBee.Mime.AttachmentCollection AllegatiCollection)
        {
            int i;
            int Contatore = 1;
            foreach (MailBee.Mime.Attachment Att in AllegatiCollection)
            {
                AllegatiArchivio SingoloAllegato = new AllegatiArchivio(Session);

                IFileData fileData = new FileSystemLinkObject(Session);

                // The name is cut to 260 characters, the same limit used for NomeAllegato below.
                fileData.FileName = CALHelperClass.Truncate(Att.Filename, 260);

				SingoloAllegato.IDAllegato = Contatore; Contatore++;
                SingoloAllegato.NomeAllegato = CALHelperClass.Truncate(Att.Filename, 260);

				//----------------------------------
				// Se l'allegato in questione è uno zippato, lo salvo così com'è ma tratto anche il suo contenuto come
				// una email, i cui allegati finiscono in AllegatiArchivioInglobato
				//----------------------------------
				if (CALHelperClass.CALCompareFileExtension(SingoloAllegato.NomeAllegato, ".zip")) 
				{
					// The nested message is disposed when this block ends; only the names of its
					// attachments are kept, in the child objects.
					using (MailBee.Mime.MailMessage EmailInglobata = new MailMessage())
					{
						// The attachment bytes go straight to LoadMessage, so the zip is parsed as
						// a MIME message rather than unpacked as an archive.
						byte[] messageBytes = Att.GetData();
						EmailInglobata.LoadMessage(messageBytes);

						i = 1;
						foreach (MailBee.Mime.Attachment AttInglobato in EmailInglobata.Attachments)
						{
							AllegatiArchivioInglobato SingoloAlleg = new AllegatiArchivioInglobato(Session);
							IFileData fileDataInglobato = new FileSystemLinkObject(Session);

							SingoloAlleg.IDAllegato = i; i++;
							SingoloAlleg.NomeAllegato = CALHelperClass.Truncate(AttInglobato.Filename, 260);
							fileDataInglobato.FileName = CALHelperClass.Truncate(AttInglobato.Filename, 260);

							SingoloAlleg.File = (FileSystemLinkObject)fileDataInglobato;

							SingoloAlleg.Save();
							AllegatiArchivioInglobato.Add(SingoloAlleg);
						}
					}
				}

				// This runs after the zip branch, so a zip attachment is archived itself as well
				// as having its contents recorded.
				SingoloAllegato.File = (FileSystemLinkObject)fileData;
                SingoloAllegato.Save();
                AllegatiArchivio.Add(SingoloAllegato);
            }
        }

        /// <summary>
        /// Body is replaced only when the message has HTML text; otherwise it keeps its earlier
        /// value. Only the first .zip attachment is handled, and the method returns right after it.
        /// Appending to a null Body works because C# string concatenation treats null as empty,
        /// which gives "&lt;BR&gt;" followed by the nested text.
        /// </summary>
        public void EstraiBody()
        {
            if (msg.BodyHtmlText != null)
                Body = CALHelperClass.EmailPulisciBody(msg);

            foreach (MailBee.Mime.Attachment Att in msg.Attachments)
            {
                // Il primo allegato zippato contiene un'altra email: il suo testo si accoda al body
                if (CALHelperClass.CALCompareFileExtension(CALHelperClass.Truncate(Att.Filename, 260), ".zip"))
                {
                    // This message is not disposed here, because it stays reachable through
                    // msgInglobato.
                    MailMessage NestedMsg = new MailMessage();
                    NestedMsg.LoadMessage(Att.GetData());
                    Body += "<BR>";
                    Body += CALHelperClass.EmailPulisciBody(NestedMsg);

                    _msgInglobato = NestedMsg;
                    return;
                }
            }

        }


        /// <summary>
        /// Both temporary names are built from Protocollo in the temp folder. The file ending in
        /// "_File.zip" receives the first document, and the file ending in "_Email.pdf" receives
        /// its decompressed content, which is then read as the message. If extraction or the
        /// readiness wait fails, msg is not reloaded, but the cleanup and EstraiBody still run.
        /// </summary>
        public void GeneraEmail()
        {
            String FileInOut = "";
            String FilePDF = "";
            FileStream fs;


            FileInOut = CALHelperClass.CALCostruisciFileNameDaNumero(Protocollo, "_Email.pdf", CALHelperClass.CALMyTMPPAth);

            // Devo leggere gli allegati per cercare il file dell'email
            FilePDF = CALHelperClass.CALCostruisciFileNameDaNumero(Protocollo, "_File.zip", CALHelperClass.CALMyTMPPAth);

            if (EstraiPrimoDocumento(FilePDF))
                if (CALHelperClass.WaitForFileReady(FilePDF))
                {
                    // File.Create overwrites any leftover file with the same Protocollo-based
                    // name.
                    fs = File.Create(FileInOut);

                    try
                    {
                        FileSystemData.ZipCompressionLib.Decompress(FilePDF, fs);
                        // Decompressing leaves the stream at its end, so it is rewound before
                        // LoadMessage reads it.
                        fs.Position = 0;

                        msg.LoadMessage((System.IO.Stream)fs);
                    }
                    finally
                    {
                        // Chiudo prima fs, di modo che possa cancellare il file
                        fs.Close();
                    }
                }

            // Both temporary files are deleted whether or not the message was loaded.
            CALHelperClass.CALCancellaFileSeEsiste(FileInOut);
            CALHelperClass.CALCancellaFileSeEsiste(FilePDF);

            EstraiBody();
        }

        /// <summary>
        /// Merges every attachment into one PDF at FileNameandPathofPDF. Files with a ".pdf"
        /// extension are loaded as PDFs with all pages cloned; anything else is opened as an image,
        /// saved to a temporary PDF and only its first page is cloned. Returns false and writes
        /// nothing when no page was collected.
        /// </summary>
        public override bool ConvertiImmaginiInPDF(string FileNameandPathofPDF)
        {
            GdPictureImaging oGdPictureImaging;
            String FileInOutPdf, FileInOutTif;
            GdPicture10.GdPicturePDF gdpdf;
            int i;
            int _imageId = 0;

            oGdPictureImaging = new GdPictureImaging();
            // Both temporary paths have fixed names, so concurrent calls sharing the temp folder
            // would use the same files.
            FileInOutPdf = CALHelperClass.CALMyTMPPAth + "ImgTmp1.pdf";
            FileInOutTif = CALHelperClass.CALMyTMPPAth + "ImgTmp2.pdf";

            using (gdpdf = new GdPicturePDF())
            {
                gdpdf.NewPDF(true);

                foreach (AllegatiArchivio Allegato in AllegatiArchivio)
                {
                    using (GdPicture10.GdPicturePDF pdf1 = new GdPicturePDF())
                    {
                        if (CALHelperClass.CALGetFileExtension(Allegato.File.FileName) == ".pdf")
                        {
                            pdf1.LoadFromFile(Allegato.File.FullName, false);

                            //Importing all pages of pdf1 to gdpdf
                            for (i = 1; i <= pdf1.GetPageCount(); i++)
                                gdpdf.ClonePage(pdf1, i);
                        }
                        else
                        {
                            _imageId = oGdPictureImaging.CreateGdPictureImageFromFile(Allegato.File.FullName);
                            if (oGdPictureImaging.GetStat() == GdPictureStatus.OK)
                            {
                                // Each image is written to the same temporary PDF, overwriting the
                                // previous one before its first page is cloned.
                                oGdPictureImaging.SaveAsPDF(_imageId, FileInOutTif, true, "", "", "", "", "");
                                pdf1.LoadFromFile(FileInOutTif, false);

                                if (oGdPictureImaging.GetStat() == GdPictureStatus.OK)
                                    gdpdf.ClonePage(pdf1, 1);

                                // The image handle is released only inside the OK branch, that is,
                                // only for images that loaded successfully.
                                oGdPictureImaging.ReleaseGdPictureImage(_imageId);
                            }
                        }

                        //Closing source pdf documents
                        pdf1.CloseDocument();
                    }
                }

                // No attachment contributed a page, so the target file is never written and the
                // temporary files and imaging object are cleaned up before returning false.
                if (gdpdf.GetPageCount() == 0)
                {
                    gdpdf.CloseDocument();
                    File.Delete(FileInOutPdf);
                    File.Delete(FileInOutTif);
                    oGdPictureImaging.TwainCloseSource();
                    oGdPictureImaging.Dispose();
                    return false;
                }

                // The output path is written only on this path, after at least one page was
                // cloned.
                gdpdf.SaveToFileInc(FileNameandPathofPDF);
                gdpdf.CloseDocument();
            }

            File.Delete(FileInOutPdf);
            File.Delete(FileInOutTif);
            oGdPictureImaging.TwainCloseSource();
            oGdPictureImaging.Dispose();

            return true;
        }

        public bool MittenteProtettoDaPassword()
        {
            return Session.FindObject<ElencoEmailDaProteggere>(
                   CriteriaOperator.Parse("MittenteEmail=?", Mittente.ToUpper())) == null ? false : true;        // True=protetta
        }

    }
}
