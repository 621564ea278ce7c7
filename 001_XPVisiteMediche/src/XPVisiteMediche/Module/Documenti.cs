/*
 * Stores one document record as an XPO business object, with its protocol number, dates, status,
 * secrecy level and links to company, department, worker, appointment and nonconformity, plus an
 * aggregated list of attached files in FileLista. The AggiugiDocumentoSingolo methods read a file
 * from disk into a FileSystemStoreObject, wrap it in a new FileLista item and add that item to the
 * collection. ConvertiImmaginiInPDF walks the same collection and turns each attachment into PDF
 * pages by its extension. It uses RichEditDocumentServer for text formats,
 * ElaboraWorkbookDocumenti for spreadsheets and GdPicture imaging for everything else, then clones
 * the pages into one output PDF. IndicizzaDocumento adds the record to the Lucene index and
 * OnDeleted removes it. The email properties are persistent aliases evaluated against the
 * ArchivioEmail and ArchivioEmailSpedite relations.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp;
using System.Data.SqlClient;
using System.Data;
using DevExpress.Xpo.Metadata;
using CALUtilities;
using FileSystemData.BusinessObjects;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.Security;
using BelbenoFramework.Module;
using GdPicture10;
using DevExpress.XtraRichEdit;
using DevExpress.Spreadsheet;
using System.Reflection;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
   /// <summary>
   /// The two uniqueness rules split by company: among records whose CodiceAzienda is null,
   /// Protocollo alone must be unique on save, and otherwise the pair Protocollo plus CodiceAzienda
   /// must be unique, so the same protocol number may repeat across companies. The Appearance rules
   /// keep the Delete action visible in the two worker document list views.
   /// </summary>
   [DefaultProperty("DescrizioneDocumento")]
   [Appearance("DeleteDocumenti", AppearanceItemType = "Action", TargetItems = "Delete", Visibility = ViewItemVisibility.Show, Context = "Lavoratore_Documenti_ListView")]
   [Appearance("DeleteDocumenti1", AppearanceItemType = "Action", TargetItems = "Delete", Visibility = ViewItemVisibility.Show, Context = "Lavoratore_DocumentiPropri_ListView")]
   [RuleCombinationOfPropertiesIsUnique("Protocollo1", DefaultContexts.Save, "Protocollo", TargetCriteria = "CodiceAzienda Is Null")]
   [RuleCombinationOfPropertiesIsUnique("Protocollo", DefaultContexts.Save, "Protocollo, CodiceAzienda")]
   public class Documenti : MyFilterAziendaBaseObject, IGestioneAccesso, IFilterReparti, IMyRefreshListViewEvent, IFilteringCriterion {
      public bool indicizzazioneFatta = false;
      private Aziende _Azienda;
      private System.DateTime _DataSospensioneDocumento;
      private System.DateTime _DataArchiviazioneDocumento;
      private StatoDocumento _StatoDocumento;
      private bool _TopSecret;
      private LivelloSecretazione _LivelloSecretazione;
      private string _TagRicerca;
      private string _DescrizioneDocumento;
      private Lavoratore _Lavoratore;
      private Appuntamenti _Appuntamenti;
      private GestioneNonConformita _GestioneNonConformita;
      private int _Protocollo;
      private Reparto _Reparto;
      private DocumentiIntermedio _DocumentiIntermedio;
      private System.DateTime _DataDocumento;
      private System.DateTime _DataOblio;
      private string _NumeroDocumento;
      /// <summary>
      /// Passes the current user id and company id to the base class, which uses them for its
      /// company filtering; the single-argument constructor is the one XPO uses when loading.
      /// </summary>
      public Documenti(Session session, Guid currentUserOID, Guid codiceAzienda) : base(session, currentUserOID, codiceAzienda) { }
      public Documenti(Session session) : base(session) { }
      TipiDocumento _TipoDocumento;

      public override void AfterConstruction() {
         base.AfterConstruction();
      }
      /// <summary>
      /// Indexed because uniqueness rules and lookups filter on this column; the uniqueness itself
      /// is enforced by the class-level validation rules, not by the index.
      /// </summary>
      [Indexed]
      public int Protocollo {
         get { return _Protocollo; }
         set { SetPropertyValue("Protocollo", ref _Protocollo, value); }
      }
      /// <summary>
      /// Removes this record from the Lucene index before the base deletion runs, so full-text
      /// searches stop returning a document that no longer exists.
      /// </summary>
      protected override void OnDeleted() {
         LuceneNet.LuceneSearch.ClearLuceneIndexRecord(this);
         base.OnDeleted();
      }

      public string DescrizioneDocumento {
         get {
            return _DescrizioneDocumento;
         }
         set {
            SetPropertyValue("DescrizioneDocumento", ref _DescrizioneDocumento, value);
         }
      }
      /// <summary>
      /// Limits the column to 200 characters; longer values are rejected or cut by the database,
      /// depending on its settings.
      /// </summary>
      [Size(200)]
      public string TagRicerca {
         get {
            return _TagRicerca;
         }
         set {
            SetPropertyValue("TagRicerca", ref _TagRicerca, value);
         }
      }
      /// <summary>
      /// Shows every document type in the lookup editor with a search box, rather than a paged
      /// list.
      /// </summary>
      [ModelDefault("LookupEditorMode", "AllItemsWithSearch")]
      public TipiDocumento TipoDocumento {
         get { return _TipoDocumento; }
         set { SetPropertyValue("TipoDocumento", ref _TipoDocumento, value); }
      }

      public Aziende Azienda {
         get { return _Azienda; }
         set { SetPropertyValue("Azienda", ref _Azienda, value); }
      }
      public Reparto Reparto {
         get { return _Reparto; }
         set { SetPropertyValue("Reparto", ref _Reparto, value); }
      }
      /// <summary>
      /// Many-to-one side of the worker relation; the matching collection lives on Lavoratore under
      /// the same association name.
      /// </summary>
      [Association("Documenti-Lavoratori", typeof(Lavoratore))]
      public Lavoratore Lavoratore {
         get { return _Lavoratore; }
         set { SetPropertyValue("Lavoratore", ref _Lavoratore, value); }
      }
      /// <summary>
      /// Pairs with the collection on DocumentiIntermedio that uses the same association name, so
      /// setting this property adds the document to that collection.
      /// </summary>
      [Association("DomainObjectBase-Files")]
      public DocumentiIntermedio DocumentiIntermedio {
         get {
            return _DocumentiIntermedio;
         }
         set {
            SetPropertyValue("DocumentiIntermedio", ref _DocumentiIntermedio, value);
         }
      }
      [Association("Documenti-Appuntamenti", typeof(Appuntamenti))]
      public Appuntamenti Appuntamenti {
         get { return _Appuntamenti; }
         set { SetPropertyValue("Appuntamenti", ref _Appuntamenti, value); }
      }
      public LivelloSecretazione LivelloSecretazione {
         get { return _LivelloSecretazione; }
         set {
            SetPropertyValue("LivelloSecretazione", ref _LivelloSecretazione, value);
         }
      }
      /// <summary>
      /// Besides storing the status, the setter stamps the date of the status change, but only for
      /// edits made at run time.
      /// </summary>
      public StatoDocumento StatoDocumento {
         get { return _StatoDocumento; }
         set {
            SetPropertyValue("StatoDocumento", ref _StatoDocumento, value);
            // The IsLoading and IsSaving guard stops loading or saving from overwriting the stored
            // dates with the current time. For example, setting Sospeso at run time sets
            // DataSospensioneDocumento to now. Other values leave both dates as they are, and
            // dates are never cleared when the status changes away again.
            if (!IsLoading && !IsSaving) {
               if (value == StatoDocumento.Sospeso) {
                  DataSospensioneDocumento = System.DateTime.Now;
               } else if (value == StatoDocumento.Archiviato) {
                  DataArchiviazioneDocumento = System.DateTime.Now;
               }
            }
         }
      }
      /// <summary>
      /// Read-only in the UI because its value comes from the StatoDocumento setter when the status
      /// becomes Archiviato.
      /// </summary>
      [Appearance("DataArchiviazioneDocumento", Enabled = false)]
      public System.DateTime DataArchiviazioneDocumento {
         get { return _DataArchiviazioneDocumento; }
         set { SetPropertyValue("DataArchiviazioneDocumento", ref _DataArchiviazioneDocumento, value); }
      }
      /// <summary>
      /// Read-only in the UI; filled by the StatoDocumento setter when the status becomes Sospeso.
      /// </summary>
      [Appearance("DataSospensioneDocumento", Enabled = false)]
      public System.DateTime DataSospensioneDocumento {
         get { return _DataSospensioneDocumento; }
         set { SetPropertyValue("DataSospensioneDocumento", ref _DataSospensioneDocumento, value); }
      }
      [Indexed]
      public DateTime DataDocumento {
         get { return _DataDocumento; }
         set {
            SetPropertyValue("DataDocumento", ref _DataDocumento, value);
         }
      }

      public System.DateTime DataOblio {
         get { return _DataOblio; }
         set { SetPropertyValue("DataOblio", ref _DataOblio, value); }
      }
      /// <summary>
      /// Indexed for lookups by number and limited to 20 characters.
      /// </summary>
      [Indexed, Size(20)]
      public string NumeroDocumento {
         get { return _NumeroDocumento; }
         set { SetPropertyValue("NumeroDocumento", ref _NumeroDocumento, value); }
      }
      public bool TopSecret {
         set { SetPropertyValue("TopSecret", ref _TopSecret, value); }
         get { return _TopSecret; }
      }
      [Association("Documenti-NonConformita", typeof(GestioneNonConformita))]
      public GestioneNonConformita GestioneNonconformita {
         get { return _GestioneNonConformita; }
         set { SetPropertyValue("GestioneNonconformita", ref _GestioneNonConformita, value); }
      }

      /// <summary>
      /// Joins the trimmed subject of the related sent email and of the related received email into
      /// one string. While the object is loading, the getter returns an empty string and skips
      /// evaluation. Convert.ToString turns a null result into an empty string.
      /// </summary>
      [Size(190)]
      [PersistentAlias("Trim(<ArchivioEmailSpedite>Oggetto)+Trim(<ArchivioEmail>Oggetto)")]
      public string OggettoEmail {
         get {
            if (!IsLoading)
               return Convert.ToString(EvaluateAlias("OggettoEmail"));
            else
               return string.Empty;
         }
      }

      /// <summary>
      /// Trimmed sender of the related received email; empty while loading or when no value comes
      /// back.
      /// </summary>
      [PersistentAlias("Trim(<ArchivioEmail>Mittente)")]
      public string MittenteEmail {
         get {
            if (!IsLoading)
               return Convert.ToString(EvaluateAlias("MittenteEmail"));
            else
               return string.Empty;
         }
      }

      /// <summary>
      /// Trimmed recipient of the related sent email; empty while loading or when no value comes
      /// back.
      /// </summary>
      [PersistentAlias("Trim(<ArchivioEmailSpedite>Destinatario)")]
      public string DestinatarioEmailSpedite {
         get {
            if (!IsLoading)
               return Convert.ToString(EvaluateAlias("DestinatarioEmailSpedite"));
            else
               return string.Empty;
         }
      }
      /// <summary>
      /// Convert.ToDateTime turns a null alias result into DateTime.MinValue, so a document with no
      /// sent email yields MinValue here and the getter maps it to null instead of showing year 1.
      /// </summary>
      [PersistentAlias("<ArchivioEmailSpedite>DataSpedizione")]

      public DateTime? DataSpedizioneEmail {
         get {
            if (!IsLoading) {
               DateTime sped = Convert.ToDateTime(EvaluateAlias("DataSpedizioneEmail"));
               if (sped > DateTime.MinValue)
                  return sped;
               else
                  return null;
            }
            else
               return null;
         }
      }
      /// <summary>
      /// Unlike the sent date, this one is not nullable: with no received email, or while loading,
      /// it returns DateTime.MinValue, and callers must treat that value as no date.
      /// </summary>
      [PersistentAlias("<ArchivioEmail>DataRicezione")]
      public DateTime DataRicezioneEmail {
         get {
            if (!IsLoading)
               return Convert.ToDateTime(EvaluateAlias("DataRicezioneEmail"));
            else
               return DateTime.MinValue;
         }
      }
      [ModelDefault("Caption", "Accessi al documento")]
      public XPCollection<AuditDataItemPersistent> AuditTrail
      {
         // Fetches the audit entries for this object on first access and caches them in
         // auditTrail, so later reads reuse the same collection.
         get { return auditTrail ?? (auditTrail = AuditedObjectWeakReference.GetAuditTrail(Session, this)); }
      }
      XPCollection<AuditDataItemPersistent> auditTrail;
      /// <summary>
      /// Returns the object itself so the custom viewer editor named in ModelDefault gets the whole
      /// document, with its attachments, as its value; it is not stored and is hidden in list
      /// views.
      /// </summary>
      [NonPersistent, VisibleInListView(false), ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.MyGdPictureViewer")]
      public Documenti Self
      {
         get { return this; }
      }
      /// <summary>
      /// Aggregated makes the attachment items part of this document, so they are saved and deleted
      /// together with it.
      /// </summary>
      [Aggregated]
      [Association("Documenti-FileLista", typeof(FileLista))]
      public XPCollection<FileLista> FileLista
      {
         get { return GetCollection<FileLista>("FileLista"); }
      }
      /// <summary>
      /// Untyped side of the many-to-many folder relation; GetCollection returns the base
      /// collection type, so it is cast to XPCollection.
      /// </summary>
      [Association("Documenti_Faldone", typeof(Faldone))]
      public XPCollection Faldone
      {
         get { return (XPCollection)GetCollection("Faldone"); }
      }
      /// <summary>
      /// Adds this record to the Lucene index through the session object layer. Nothing in this
      /// class calls it, so callers decide when indexing happens.
      /// </summary>
      public void IndicizzaDocumento()
      {
            //Fare indicizzazione file lucene
            LuceneNet.LuceneSearch.AddRecordToLuceneIndex(this.Session.ObjectLayer,this);
      }
      /// <summary>
      /// Reads the file fully through a read-only stream, which closes before the store object is
      /// attached, and stores it under FileNameOnly rather than the full path. The new FileLista
      /// item is only added to the collection; committing the session is left to the caller. A
      /// missing file makes the FileStream constructor throw.
      /// </summary>
      public void AggiugiDocumentoSingolo(string FileNameandPath, string FileNameOnly) {
         FileLista lf = new FileLista(this.Session);
         IFileData fileData = new FileSystemStoreObject(this.Session);
         using (FileStream fs = new FileStream(FileNameandPath, FileMode.Open, FileAccess.Read)) {
            fileData.LoadFromStream(FileNameOnly, fs);
         }
         lf.File = (FileSystemStoreObject)fileData;
         FileLista.Add(lf);
      }
      /// <summary>
      /// Variant for callers outside the UI that returns a status code instead of throwing for the
      /// expected failures. It returns -10 when none of the three INI locations it checks exists,
      /// -11 when the source file is missing, -12 when the file never becomes ready for reading,
      /// and 0 after the file is attached.
      /// </summary>
      public int AggiugiDocumentoSingoloDaEsterno(string FileNameandPath, string FileNameOnly) {
         FileLista lf = null;
         IFileData fileData = null;
         // Each branch that matches sets CALMyINIPath, which the next step joins into the INI file
         // path; the checks run in order and the first match wins.
         if (CALHelperClass.CALFileEsiste("")) {
            CALHelperClass.CALMyINIPath = "";
         } else if (CALHelperClass.CALFileEsiste(Environment.CurrentDirectory + "")) {
            CALHelperClass.CALMyINIPath = Environment.CurrentDirectory;
         } else if (File.Exists(Environment.CurrentDirectory + "")) {
            CALHelperClass.CALMyINIPath = Environment.CurrentDirectory + "";
         } else
            return -10;
         IniFile iniFile = new IniFile(CALHelperClass.CALMyINIPath + "");
         // Loads the image and temporary folder settings into static helper fields, so they stay
         // in effect for later calls such as ConvertiImmaginiInPDF.
         CALHelperClass.CALMyImmaginiPath = iniFile.GetString("", "", string.Empty);
         CALHelperClass.CALMyTMPPAth = iniFile.GetString("", "", string.Empty);
         lf = new FileLista(this.Session);
         fileData = new FileSystemStoreObject(this.Session);
         // This check runs after the FileLista and store objects have been created, so on -11
         // those objects are left in the session without being added to the collection.
         if (!CALHelperClass.CALFileEsiste(FileNameandPath))
            return -11;
         // WaitForFileReady decides whether the file can be opened, which covers files that
         // another process is still writing; if it reports false the method returns -12 without
         // reading.
         if (CALUtilities.CALHelperClass.WaitForFileReady(FileNameandPath)) {
            using (FileStream fs = new FileStream(FileNameandPath, FileMode.Open, FileAccess.Read)) {
               fileData.LoadFromStream(FileNameOnly, fs);
            }
         } else
            return -12;
         lf.File = (FileSystemStoreObject)fileData;
         FileLista.Add(lf);
         return 0;
      }
      /// <summary>
      /// Compresses the source into a sibling archive named by appending .zip, for example
      /// C:\in\a.pdf becomes C:\in\a.pdf.zip, and stores that archive under FileNameOnly as given.
      /// Any earlier archive at that path is deleted first; File.Delete does nothing if it does not
      /// exist.
      /// </summary>
      public void AggiugiDocumentoSingoloZIP(string FileNameandPath, string FileNameOnly) {
         File.Delete(FileNameandPath + ".zip");
         FileSystemData.ZipCompressionLib.Compress(FileNameandPath);
         FileLista lf = new FileLista(this.Session);
         IFileData fileData = new FileSystemStoreObject(this.Session);
         using (FileStream fs = new FileStream(FileNameandPath + ".zip", FileMode.Open, FileAccess.Read)) {
            fileData.LoadFromStream(FileNameOnly, fs);
         }
         lf.File = (FileSystemStoreObject)fileData;
         FileLista.Add(lf);
      }

      /// <summary>
      /// Exports only the first attachment to the given path after deleting any file already there.
      /// With no attachments it returns false and leaves the path untouched.
      /// </summary>
      public bool EstraiPrimoDocumento(string FileNameandPath) {
         if (this.FileLista.Count > 0) {
            File.Delete(FileNameandPath);
            this.FileLista[0].File.ExportFile(FileNameandPath);
            return true;
         }
         return false;
      }

      /// <summary>
      /// Merges every attachment, in collection order, into one PDF at the given path. It returns
      /// false when no page could be collected, in which case no output file is written. The three
      /// work files are fixed names in the TempDoc folder under CALHelperClass.CALMyTMPPAth and are
      /// overwritten for each attachment.
      /// </summary>
      public virtual bool ConvertiImmaginiInPDF(string FileNameandPathofPDF) {
         GdPictureImaging gdp = new GdPictureImaging();
         string scBuffer = CALHelperClass.CALMyTMPPAth + "TempDoc\\" + "TmpFile.pdf";
         string scEXClonedFileName = CALHelperClass.CALMyTMPPAth + "TempDoc\\" + "CLFile.pdf";
         string scDocFile = CALHelperClass.CALMyTMPPAth + "TempDoc\\" + "DOCFile.doc";
         using (GdPicturePDF gdfinale = new GdPicturePDF()) {
            // The final document starts empty; each branch below appends pages to it by cloning
            // them from a temporary PDF.
            gdfinale.NewPDF(true);
            foreach (FileLista fl in FileLista) {
               using (GdPicturePDF tmpGdDoc = new GdPicturePDF()) {
                  // Exact string matches on the extension pick the conversion, and any extension
                  // not listed falls through to the image branch at the end.
                  if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".pdf") {
                     // A PDF attachment is copied out and all its pages are cloned across;
                     // GdPicture page numbers run from 1 to GetPageCount inclusive.
                     fl.File.ExportFile(scEXClonedFileName);
                     tmpGdDoc.LoadFromFile(scEXClonedFileName, false);
                     for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                        gdfinale.ClonePage(tmpGdDoc, i);
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".doc") {
                     fl.File.ExportFile(scEXClonedFileName);
                     // The word-processing branches differ only in the input format: the rich-edit
                     // server loads the file, writes it as PDF to scDocFile, and then all pages of
                     // that PDF are cloned into the output.
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.Doc);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".rtf") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".docx") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".txt") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.PlainText);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".odt") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.OpenDocument);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".html") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.Html);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".mht") {
                     fl.File.ExportFile(scEXClonedFileName);
                     using (RichEditDocumentServer re = new RichEditDocumentServer()) {
                        re.LoadDocument(scEXClonedFileName, DevExpress.XtraRichEdit.DocumentFormat.Mht);
                        using (FileStream pdfFileStream = new FileStream(scDocFile, FileMode.Create)) {
                           re.ExportToPdf(pdfFileStream);
                        }
                        tmpGdDoc.LoadFromFile(scDocFile, false);
                        for (int i = 1; i <= tmpGdDoc.GetPageCount(); i++) {
                           gdfinale.ClonePage(tmpGdDoc, i);
                        }
                     }
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".xlsx") {
                     fl.File.ExportFile(scEXClonedFileName);
                     // Spreadsheet formats go through ElaboraWorkbookDocumenti, which appends the
                     // pages straight into gdfinale, so tmpGdDoc stays unused for them.
                     ElaboraWorkbookDocumenti(this.Session.ObjectLayer, scEXClonedFileName, DevExpress.Spreadsheet.DocumentFormat.OpenXml, gdfinale);
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".xls") {
                     fl.File.ExportFile(scEXClonedFileName);
                     ElaboraWorkbookDocumenti(this.Session.ObjectLayer, scEXClonedFileName, DevExpress.Spreadsheet.DocumentFormat.Xls, gdfinale);
                  } else if (CALHelperClass.CALGetFileExtension(fl.File.FileName) == ".xlsm") {
                     fl.File.ExportFile(scEXClonedFileName);
                     ElaboraWorkbookDocumenti(this.Session.ObjectLayer, scEXClonedFileName, DevExpress.Spreadsheet.DocumentFormat.Xlsm, gdfinale);

                  } else {
                     // Any other extension is treated as a raster image. It is loaded into
                     // GdPictureImaging, saved as a one-page PDF, and only page 1 is cloned. If
                     // the image fails to load, the attachment adds no pages and the loop moves
                     // on.
                     fl.File.ExportFile(scBuffer);
                     int gdPictureKey = gdp.CreateGdPictureImageFromFile(scBuffer);
                     if (gdp.GetStat() == GdPictureStatus.OK) {
                        gdp.SaveAsPDF(gdPictureKey, scEXClonedFileName, true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                        tmpGdDoc.LoadFromFile(scEXClonedFileName, false);
                        if (gdp.GetStat() == GdPictureStatus.OK) {
                           gdfinale.ClonePage(tmpGdDoc, 1);
                        }
                        // Frees the image slot returned by CreateGdPictureImageFromFile; this only
                        // runs when the load succeeded and a slot exists.
                        gdp.ReleaseGdPictureImage(gdPictureKey);
                     }
                  }
                  // Closes the per-attachment PDF before the next iteration reuses the same work
                  // file names.
                  tmpGdDoc.CloseDocument();
               }
            }
            // An empty result means no attachment produced a page, including the case of no
            // attachments at all. The method cleans up the work files and imaging object and
            // returns false before anything is saved.
            if (gdfinale.GetPageCount() == 0) {
               gdfinale.CloseDocument();
               File.Delete(scBuffer);
               File.Delete(scEXClonedFileName);
               File.Delete(scDocFile);
               gdp.TwainCloseSource();
               gdp.Dispose();
               return false;
            }
            gdfinale.SaveToFileInc(FileNameandPathofPDF);
            gdfinale.CloseDocument();
         }
         // Deletes the three work files, closes the TWAIN source and disposes the imaging object
         // on the success path as well.
         File.Delete(scBuffer);
         File.Delete(scEXClonedFileName);
         File.Delete(scDocFile);
         gdp.TwainCloseSource();
         gdp.Dispose();
         return true;
      }
      /// <summary>
      /// Static helper that converts one spreadsheet to PDF and appends all its pages to
      /// outputDocument. If the file does not become ready, it returns without appending anything.
      /// dataLayer is used only to create the temporary PDF file.
      /// </summary>
      public static void ElaboraWorkbookDocumenti(IObjectLayer dataLayer, string filePath, DevExpress.Spreadsheet.DocumentFormat myDocumentFormat, GdPicturePDF outputDocument) {
         if (!CALHelperClass.WaitForFileReady(filePath))
            return;
         using (FileStream input = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
            using (Workbook workbook = new Workbook()) {
               workbook.LoadDocument(input, myDocumentFormat);
               using (FileStream pdfFileStream = new FileStream(CALUtilities.CALHelperClass.CreaTMPFile(dataLayer, "TempDocuments.pdf"), FileMode.Create)) {
                  workbook.ExportToPdf(pdfFileStream);
                  // ExportToPdf leaves the stream position at the end of what it wrote, so the
                  // stream is rewound before GdPicture reads the PDF back from the same stream.
                  pdfFileStream.Seek(0, SeekOrigin.Begin);
                  using (GdPicturePDF outputDocument1 = new GdPicturePDF()) {
                     // When the exported PDF cannot be loaded, no pages are appended and the
                     // caller gets no error, since the method returns void.
                     if (outputDocument1.LoadFromStream(pdfFileStream) == GdPictureStatus.OK) {
                        int PageCount = outputDocument1.GetPageCount();
                        int i = 1;
                        while (i <= PageCount) {
                           outputDocument.ClonePage(outputDocument1, i);
                           i++;
                        }
                        outputDocument1.CloseDocument();
                     }
                  }
               }
            }
         }
      }
      /// <summary>
      /// Many-to-many link to the workers listed as owners of the document; it is separate from the
      /// single Lavoratore reference above.
      /// </summary>
      [Association("Lavoratore-Owners")]
      public XPCollection<Lavoratore> Owners
      {
         get
         {
            return GetCollection<Lavoratore>("Owners");
         }
      }
   }
}
