/*
 * Builds and queries a Lucene full-text index over Documenti records, keyed by each record's Oid.
 * Indexing turns a record into one Lucene document: catalogue fields go into strRicerca, and text
 * pulled from attached files or from email bodies and attachments goes into strRicercaEmail.
 * AddUpdateLuceneIndex walks every Documenti in batches and reports progress through
 * ProgressChanged. AddRecordToLuceneIndex and ClearLuceneIndexRecord keep single entries in step,
 * and the Search methods return the matching Oid strings. All writers and searchers share one
 * lazily opened FSDirectory, and three caller-supplied StringBuilders are reused across documents,
 * so their clearing order matters.
 */
using System;
using System.Data;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.Collections;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using MailBee.Mime;
using DevExpress.XtraRichEdit;

namespace XPVisiteMediche.Module.LuceneNet
{
    /// <summary>
    /// Classe per la ricerca dei documenti tramite le librererie di lucene
    /// </summary>
    public static class LuceneSearch
    { 
        /// <summary>
        /// Running count of Oids read by AddUpdateLuceneIndex; every multiple of 50 triggers a
        /// batch.
        /// </summary>
        private static int liCount;
        /// <summary>
        /// Reset to false at the start of AddUpdateLuceneIndex and set to true by EseguiLoop100
        /// when any single document fails, because the rebuild itself still returns true.
        /// </summary>
        public static bool ErroreCreazioneIndice;
        /// <summary>
        /// 1-based position of the document being indexed, passed as the first ProgressChanged
        /// value; reset to 0 by AddUpdateLuceneIndex.
        /// </summary>
        private static int progressivoDocumento;
        /// <summary>
        /// Total Documenti counted by the cursor in AddUpdateLuceneIndex, passed as the second
        /// ProgressChanged value.
        /// </summary>
        private static int numeroDocumenti;

        /// <summary>
        /// Index folder, an "Index" subfolder of CALHelperClass.CALMyImmaginiPath, resolved once
        /// when the class is first used.
        /// </summary>
        private static string _luceneDir =
            Path.Combine(CALHelperClass.CALMyImmaginiPath, @"Index");

        /// <summary>
        /// Backing field for _directory; holds the single FSDirectory instance after the first
        /// access.
        /// </summary>
        private static Lucene.Net.Store.FSDirectory _directoryTemp;
        /// <summary>
        /// Opens the index folder on first use and returns the same FSDirectory afterwards, so
        /// every writer and searcher in this class works on one directory object.
        /// </summary>
        private static Lucene.Net.Store.FSDirectory _directory
        {
            get
            {
                if (_directoryTemp == null) _directoryTemp = Lucene.Net.Store.FSDirectory.Open(new DirectoryInfo(_luceneDir));
                return _directoryTemp;
            }
        }

        /// <summary>
        /// Adds one Lucene document for obj to writer. _sb collects short catalogue text, _sb1
        /// collects body and file text, and _sb2 is scratch space for the helper methods. All three
        /// are cleared at the end, so the next call starts empty. obj must be castable to
        /// BaseObject and Documenti, or the casts throw.
        /// </summary>
        private static void _addToLuceneIndex(IObjectLayer dataLayer, object obj, Lucene.Net.Index.IndexWriter writer, StringBuilder _sb, StringBuilder _sb1, StringBuilder _sb2)
        {
            var doc = new Lucene.Net.Documents.Document();
            MailMessage msg, msgg;

            // Id is stored and not analyzed, so it can be read back from hits and matched exactly
            // by the TermQuery that AddRecordToLuceneIndex and ClearLuceneIndexRecord use for
            // deletion.
            doc.Add(new Lucene.Net.Documents.Field("Id", ((BaseObject)obj).Oid.ToString(), Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.NOT_ANALYZED));

            // Protocollo is kept as is. TagRicerca and DescrizioneDocumento are lowercased and
            // space-separated. For example, protocol 12 with tag "Cardio" gives "12 cardio".
            _sb.AppendFormat("{0}", ((Documenti)obj).Protocollo);

            if (!string.IsNullOrEmpty(((Documenti)obj).TagRicerca))
                _sb.Append(" " + ((Documenti)obj).TagRicerca.ToLower());

            if (!string.IsNullOrEmpty(((Documenti)obj).DescrizioneDocumento))
                _sb.AppendFormat(" {0}", ((Documenti)obj).DescrizioneDocumento.ToLower());

            // GetType() equality matches only the exact runtime type, so subclasses do not take
            // these branches. Plain Documenti read their attached files, while the email types
            // read message bodies instead.
            if (obj.GetType() == typeof(Documenti))
            {
                // ElaboraListaDocumenti clears _sb2 itself, so the text it returns belongs to this
                // document only.
                _sb1.Append(" " + ElaboraListaDocumenti(dataLayer, (Documenti)obj, _sb2));
            }
            // GeneraEmail is called before msg or msgInglobato are read, so they reflect the
            // current record.
            if (obj.GetType() == typeof(ArchivioEmail))
            {
                ((ArchivioEmail)obj).GeneraEmail();

                // The sender is added twice: once raw, and once with ">" turned into a space. This
                // lets the address inside "<...>" be indexed without the closing bracket stuck to
                // it.
                if (!string.IsNullOrEmpty(((ArchivioEmail)obj).Mittente))
                {
                    _sb.Append(" " + ((ArchivioEmail)obj).Mittente.ToLower());
                    _sb.Append(" " + ((ArchivioEmail)obj).Mittente.Replace(">", " ").ToLower());
                }

                if (!string.IsNullOrEmpty(((ArchivioEmail)obj).Oggetto))
                    _sb.Append(" " + ((ArchivioEmail)obj).Oggetto.ToLower());

                // The parser options are set and applied before BodyPlainText is read, so the
                // plain text reflects these settings.
                msg = (MailMessage)((ArchivioEmail)obj).msg;
                msg.Parser.HtmlToPlainMode = MailBee.Mime.HtmlToPlainAutoConvert.Never;
                msg.Parser.HtmlToPlainOptions = HtmlToPlainConvertOptions.HtmlDecode;
                msg.Parser.Apply();
                _sb1.Append(" " + msg.BodyPlainText.ToLower());
                // The attachment text is copied into _sb1 here, before the embedded-message call
                // below clears _sb2 again.
                _sb1.Append(" " + ElaborazioneAllegatiEmail(dataLayer, msg, _sb2));

                // When an embedded message is present, msg is pointed at it and its body and
                // attachments are appended the same way.
                if (((ArchivioEmail)obj).msgInglobato != null)
                {
                    msg = (MailMessage)((ArchivioEmail)obj).msgInglobato;
                    msg.Parser.HtmlToPlainMode = MailBee.Mime.HtmlToPlainAutoConvert.Never;
                    msg.Parser.HtmlToPlainOptions = HtmlToPlainConvertOptions.HtmlDecode;
                    msg.Parser.Apply();
                    _sb1.Append(" " + msg.BodyPlainText.ToLower());
                    _sb1.Append(" " + ElaborazioneAllegatiEmail(dataLayer, msg, _sb2));
                }

                msg.Dispose();
                msg = null;
            }
            else if (obj.GetType() == typeof(ArchivioEmailSpedite))
            {
                ((ArchivioEmailSpedite)obj).GeneraEmail();

                // For sent mail, the recipient plays the role the sender plays above, with the
                // same raw and ">"-stripped copies.
                if (!string.IsNullOrEmpty(((ArchivioEmailSpedite)obj).Destinatario))
                {
                    _sb.Append(" " + ((ArchivioEmailSpedite)obj).Destinatario.ToLower());
                    _sb.Append(" " + ((ArchivioEmailSpedite)obj).Destinatario.Replace(">", " ").ToLower());
                }

                if (!string.IsNullOrEmpty(((ArchivioEmailSpedite)obj).Oggetto))
                    _sb.Append(" " + ((ArchivioEmailSpedite)obj).Oggetto.ToLower());

                // Uses its own variable msgg but the same parse, body and attachment steps as the
                // received-mail branch.
                msgg = (MailMessage)((ArchivioEmailSpedite)obj).msg;
                msgg.Parser.HtmlToPlainMode = MailBee.Mime.HtmlToPlainAutoConvert.Never;
                msgg.Parser.HtmlToPlainOptions = HtmlToPlainConvertOptions.HtmlDecode;
                msgg.Parser.Apply();
                _sb1.Append(" " + msgg.BodyPlainText.ToLower());
                _sb1.Append(" " + ElaborazioneAllegatiEmail(dataLayer, msgg, _sb2));

                msgg.Dispose();
                msgg = null;
            }

            // Neither text field is stored, so a hit can be mapped back only through Id. A field
            // is added only when its builder has text.
            if (!string.IsNullOrEmpty(_sb.ToString()))
                doc.Add(new Lucene.Net.Documents.Field("strRicerca", _sb.ToString(), Lucene.Net.Documents.Field.Store.NO, Lucene.Net.Documents.Field.Index.ANALYZED));

            // strRicercaEmail holds the long extracted text; both fields are analyzed with the
            // writer's StandardAnalyzer.
            if (!string.IsNullOrEmpty(_sb1.ToString()))
                doc.Add(new Lucene.Net.Documents.Field("strRicercaEmail", _sb1.ToString(), Lucene.Net.Documents.Field.Store.NO, Lucene.Net.Documents.Field.Index.ANALYZED));

            // The document is only buffered by the writer and becomes visible to searchers once
            // the writer commits or is disposed.
            writer.AddDocument(doc);
            doc = null;

            // Clearing here lets the callers reuse the same three builders for the next document.
            _sb.Clear();
            _sb1.Clear();
            _sb2.Clear();
        }

        /// <summary>
        /// Extracts lowercased text from the message's attachments into _sb2 and returns it. _sb2
        /// is cleared first, so the result covers this message only. The file name picks the
        /// branch: PDF goes through GdPicture page by page, and the word-processing and markup
        /// formats load into a RichEditDocumentServer. Attachments with other extensions add
        /// nothing.
        /// </summary>
        public static string ElaborazioneAllegatiEmail(IObjectLayer dataLayer, MailMessage message, StringBuilder _sb2)
        {
            // Non-greedy pattern that removes each "<script ...>...</script>" run found on a
            // single line, since "." does not match newlines here, and puts a space in its place.
            Regex r = new System.Text.RegularExpressions.Regex("<script.*?>.*?</script>");
            _sb2.Clear();

            // Each attachment's bytes come from GetData and are wrapped in a MemoryStream, so
            // nothing is written to disk.
            foreach (MailBee.Mime.Attachment item in message.Attachments)
            {
                string estensione = item.Filename;
                // Branches are tried in order. The first whose extension check passes handles the
                // attachment and then continues to the next one.
                if (CALHelperClass.CALCompareFileExtension(estensione, ".pdf"))
                {
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        // PDF
                        using (var pdf = new GdPicture10.GdPicturePDF())
                        {
                            // A PDF that fails to load is skipped silently; continue still runs.
                            if (pdf.LoadFromStream(ms) == GdPicture10.GdPictureStatus.OK)
                            {
                                int numpag = 0;
                                int i;
                                numpag = pdf.GetPageCount();

                                // GdPicture page numbers run from 1 to GetPageCount inclusive, so
                                // a 3-page PDF selects pages 1, 2 and 3.
                                for (i = 1; i <= numpag; i++)
                                {
                                    pdf.SelectPage(i);
                                    _sb2.Append(" " + r.Replace(pdf.GetPageText().ToLower(), " "));
                                }
                                pdf.CloseDocument();
                            }
                        }
                        // continue leaves the using blocks, so the PDF object and stream are
                        // disposed before the next attachment.
                        continue;
                    }
                }
                // The remaining branches differ only in the DocumentFormat passed to LoadDocument.
                // Each one appends the document's plain Text, lowercased and with script runs
                // removed.
                if (CALHelperClass.CALCompareFileExtension(estensione, ".doc"))
                {
                    //Elaborazione doc
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.Doc);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".rtf"))
                {
                    //Elaborazione rtf
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.Rtf);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".docx"))
                {
                    //Elaborazione docx
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.OpenXml);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".txt"))
                {
                    //Elaborazione txt
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.PlainText);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".odt"))
                {
                    // Elaborazione odt
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.OpenDocument);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".html"))
                {
                    //Elaborazione html
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.Html);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".mht"))
                {
                    //Elaborazione mht
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.Mht);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
                if (CALHelperClass.CALCompareFileExtension(estensione, ".xml"))
                {
                    //Elaborazione WordML
                    using (var ms = new MemoryStream(item.GetData()))
                    {
                        using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                        {
                            lrc.LoadDocument(ms, DocumentFormat.WordML);
                            _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                        }
                        continue;
                    }
                }
            }

            // Returns the builder's text; the caller must copy it before _sb2 is cleared again.
            return _sb2.ToString();
        }

        /// <summary>
        /// Appends lowercased text from a spreadsheet attachment to _sb2 by rendering the workbook
        /// to a temporary PDF and reading each page back. Unlike the methods above, it does not
        /// clear _sb2 and does not apply the script pattern.
        /// </summary>
        public static void ElaboraWorkbook(IObjectLayer dataLayer, MailBee.Mime.Attachment entity, DevExpress.Spreadsheet.DocumentFormat myDocumentFormat, StringBuilder _sb2)
        {
            using (var ms = new MemoryStream(entity.GetData()))
            {
                using (var workbook = new DevExpress.Spreadsheet.Workbook())
                {
                    workbook.LoadDocument(ms, myDocumentFormat);

                    // The PDF goes to a file created by CALHelperClass.CreaTMPFile with a "pdf"
                    // argument, opened with FileMode.Create.
                    using (FileStream fileOut = new FileStream(CALHelperClass.CreaTMPFile(dataLayer, "pdf"), FileMode.Create))
                    {
                        workbook.ExportToPdf(fileOut);
                        fileOut.Position = 0;

                        // PDF
                        using (var pdf = new GdPicture10.GdPicturePDF())
                        {
                            // The PDF is read back from the same stream the export wrote to,
                            // rewound to its start.
                            if (pdf.LoadFromStream(fileOut) == GdPicture10.GdPictureStatus.OK)
                            {
                                // Same 1-based page walk as in the attachment PDF branch, with a
                                // space before each page's text.
                                int numpag = pdf.GetPageCount();
                                int i;

                                for (i = 1; i <= numpag; i++)
                                {
                                    pdf.SelectPage(i);
                                    _sb2.Append(" ");
                                    _sb2.Append(pdf.GetPageText().ToLower());
                                }
                                pdf.CloseDocument();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports each file in obj.FileLista to the temp folder under its own FileName, waits for
        /// it, then extracts lowercased text into _sb2 with the same branch order as
        /// ElaborazioneAllegatiEmail. _sb2 is cleared first and its text is returned.
        /// </summary>
        public static string ElaboraListaDocumenti(IObjectLayer dataLayer, Documenti obj, StringBuilder _sb2)
        {
            Regex r = new System.Text.RegularExpressions.Regex("<script.*?>.*?</script>");

            String CALMyNewNomefileTMP = String.Empty;

            _sb2.Clear();
            // An empty FileLista leaves _sb2 empty, so the caller appends just a space.
            foreach (var item in obj.FileLista)
            {
                // The temp path reuses the stored FileName, so two files with the same name map to
                // the same temp path.
                CALMyNewNomefileTMP = Path.Combine(CALHelperClass.CALMyTMPPAth, ((FileSystemData.BusinessObjects.FileSystemStoreObject)item.File).FileName);
                ((FileSystemData.BusinessObjects.FileSystemStoreObject)item.File).ExportFile(CALMyNewNomefileTMP);

                // Files for which WaitForFileReady returns false are skipped without adding text.
                if (CALHelperClass.WaitForFileReady(CALMyNewNomefileTMP))
                {
                    using (FileStream ms = new FileStream(CALMyNewNomefileTMP, FileMode.Open, FileAccess.Read))
                    {
                        // The extension check reads the temp path, which ends with the stored
                        // FileName.
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".pdf"))
                        {
                            // PDF
                            using (var pdf = new GdPicture10.GdPicturePDF())
                            {
                                if (pdf.LoadFromStream(ms) == GdPicture10.GdPictureStatus.OK)
                                {
                                    int numpag = 0;
                                    int i;
                                    numpag = pdf.GetPageCount();

                                    for (i = 1; i <= numpag; i++)
                                    {
                                        pdf.SelectPage(i);
                                        _sb2.Append(" " + r.Replace(pdf.GetPageText().ToLower(), " "));
                                    }
                                    pdf.CloseDocument();
                                }

                                // continue exits the FileStream using block, closing the temp file
                                // handle before the next item is exported.
                                continue;
                            }
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".doc"))
                        {
                            //Elaborazione doc
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.Doc);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".rtf"))
                        {
                            //Elaborazione rtf
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.Rtf);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".docx"))
                        {
                            //Elaborazione docx
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.OpenXml);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".txt"))
                        {
                            //Elaborazione txt
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.PlainText);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".odt"))
                        {
                            // Elaborazione odt
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.OpenDocument);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".html"))
                        {
                            //Elaborazione html
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.Html);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".mht"))
                        {
                            //Elaborazione mht
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.Mht);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                        if (CALHelperClass.CALCompareFileExtension(CALMyNewNomefileTMP, ".xml"))
                        {
                            //Elaborazione WordML
                            using (RichEditDocumentServer lrc = new RichEditDocumentServer())
                            {
                                lrc.LoadDocument(ms, DocumentFormat.WordML);
                                _sb2.Append(" " + r.Replace(lrc.Text.ToLower(), " "));
                            }
                            continue;
                        }
                    }
                }
            }
            // Deletes the file at CALMyNewNomefileTMP, the path of the last exported item, once
            // the loop ends.
            CALHelperClass.CALCancellaFileSeEsiste(CALMyNewNomefileTMP);
            return _sb2.ToString();
        }

        /// <summary>
        /// Same spreadsheet-to-PDF extraction as ElaboraWorkbook, but it reads from a file on disk
        /// and returns immediately when WaitForFileReady fails.
        /// </summary>
        public static void ElaboraWorkbookDocumenti(IObjectLayer dataLayer, string filePath, DevExpress.Spreadsheet.DocumentFormat myDocumentFormat, StringBuilder _sb2)
        {
            // Leaves _sb2 untouched when the file is not ready.
            if (!CALHelperClass.WaitForFileReady(filePath))
                return;

            using (FileStream ms = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (var workbook = new DevExpress.Spreadsheet.Workbook())
                {
                    workbook.LoadDocument(ms, myDocumentFormat);

                    using (FileStream fileOut = new FileStream(CALHelperClass.CreaTMPFile(dataLayer, "pdf"), FileMode.Create))
                    {
                        workbook.ExportToPdf(fileOut);
                        fileOut.Position = 0;

                        // PDF
                        using (var pdf = new GdPicture10.GdPicturePDF())
                        {
                            if (pdf.LoadFromStream(fileOut) == GdPicture10.GdPictureStatus.OK)
                            {
                                int numpag = pdf.GetPageCount();
                                int i;

                                for (i = 1; i <= numpag; i++)
                                {
                                    pdf.SelectPage(i);
                                    _sb2.Append(" ");
                                    _sb2.Append(pdf.GetPageText().ToLower());
                                }
                                pdf.CloseDocument();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an index entry for every Documenti in the database. It returns true even when
        /// individual documents fail, since those failures only set ErroreCreazioneIndice. Entries
        /// already in the index for the same Id are not deleted here.
        /// </summary>
        public static bool AddUpdateLuceneIndex(XPObjectSpace objectSpace)
        {
            // init lucene
            var analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
            StringBuilder _sb;
            StringBuilder _sb1;
            StringBuilder _sb2;
            // Collects the Oids of the current batch of up to 50; it is emptied after each full
            // batch.
            ArrayList keys = new ArrayList();

            // Progress restarts at 0 so the first ProgressChanged reports document 1 of
            // numeroDocumenti.
            progressivoDocumento = 0;

            // This IndexWriter constructor opens the existing index in append mode, or creates one
            // if none exists. One writer is used for the whole run.
            using (var writer = new Lucene.Net.Index.IndexWriter(_directory, analyzer, Lucene.Net.Index.IndexWriter.MaxFieldLength.UNLIMITED))
            {
                _sb = new StringBuilder();
                _sb1 = new StringBuilder();
                _sb2 = new StringBuilder();

                // The flag is reset here and raised by EseguiLoop100, so after the call it covers
                // only this run.
                ErroreCreazioneIndice = false;

                // The cursor on the caller's session only collects Oids. The objects are reloaded
                // per batch in EseguiLoop100.
                XPCursor xPCursor = new XPCursor(objectSpace.Session, typeof(Documenti));

                liCount = 0;
                numeroDocumenti = xPCursor.Count;
                // The cursor fetches records 50 at a time, matching the batch size used below.
                xPCursor.PageSize = 50;
                foreach (Documenti item in xPCursor)
                {
                    keys.Add(item.Oid);
                    // Pre-increment and modulo make every 50th Oid flush a batch. With 120
                    // documents, batches run after items 50 and 100, and the last 20 are handled
                    // after the loop.
                    if ((liCount = liCount + 1) % 50 == 0)
                    {
                        EseguiLoop100(objectSpace, keys, writer, _sb, _sb1, _sb2);
                        keys.Clear();
                    }
                }
                // Indexes whatever Oids are left after the last full batch of 50.
                EseguiLoop100(objectSpace, keys, writer, _sb, _sb1, _sb2);
                writer.Dispose();
            }
            analyzer.Close();
            GC.Collect();
            // The result is always true; ErroreCreazioneIndice is the way to tell whether any
            // document was skipped.
            return true;
        }

        /// <summary>
        /// Reloads the Documenti listed in keys inside a new UnitOfWork on the same data layer,
        /// indexes each one, and disposes the unit when the batch ends. One failing document is
        /// logged and skipped without stopping the batch.
        /// </summary>
        private static bool EseguiLoop100(XPObjectSpace objectSpace, ArrayList keys, Lucene.Net.Index.IndexWriter writer, StringBuilder _sb, StringBuilder _sb1, StringBuilder _sb2)
        {
            var objsp = objectSpace.Session;

            // init xpo
            using (UnitOfWork workerObjectSpace = new UnitOfWork(objsp.DataLayer))
            {
                // InOperator on Oid fetches exactly the batch's records in one cursor.
                var xPCursor = new XPCursor(workerObjectSpace, typeof(Documenti), new InOperator("Oid", keys));
                foreach (Documenti item in xPCursor)
                {
                    // The counter is incremented before it is passed on, so handlers see
                    // 1..numeroDocumenti.
                    RaiseProgressChanged(progressivoDocumento = progressivoDocumento + 1, numeroDocumenti, string.Format("Indice documento {0} GUID:{1}", item.Protocollo, item.DescrizioneDocumento));
                    try
                    {
                        _addToLuceneIndex(objsp.ObjectLayer, item, writer, _sb, _sb1, _sb2);
                    }
                    catch (Exception ex)
                    {
                        // The builders are cleared because a document that fails halfway may have
                        // left partial text, which would otherwise leak into the next document's
                        // fields.
                        ErroreCreazioneIndice = true;
                        _sb.Clear();
                        _sb1.Clear();
                        _sb2.Clear();
                        DevExpress.Persistent.Base.Tracing.Tracer.LogText(string.Format("Creazione indice - Errore gusid:{0} - Errore:{1}", item.Protocollo, ex.Message));
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Replaces the index entry for one record: it deletes every document whose Id equals obj's
        /// Oid, then adds a freshly built one. The deletion and the add are committed together when
        /// the writer is disposed.
        /// </summary>
        public static void AddRecordToLuceneIndex(IObjectLayer dataLayer, Documenti obj)
        {
            // init lucene
            var analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
            StringBuilder _sb = new StringBuilder();
            StringBuilder _sb1 = new StringBuilder();
            StringBuilder _sb2 = new StringBuilder();

            using (var writer = new Lucene.Net.Index.IndexWriter(_directory, analyzer, Lucene.Net.Index.IndexWriter.MaxFieldLength.UNLIMITED))
            {
                // remove older index entry
                var searchQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("Id", obj.Oid.ToString()));
                // Id is indexed NOT_ANALYZED, so this exact-term match hits only entries with this
                // Oid.
                writer.DeleteDocuments(searchQuery);

                try
                {
                    // write new index entry
                    _addToLuceneIndex(dataLayer, obj, writer, _sb, _sb1, _sb2);
                }
                catch (Exception ex)
                {
                    DevExpress.Persistent.Base.Tracing.Tracer.LogText(string.Format("Creazione indice - Errore gusid:{0} - Errore:{1}", obj.Protocollo, ex.Message));
                    // The error is logged and then raised as a UserFriendlyException carrying
                    // Protocollo and the message, so the caller sees it rather than a flag.
                    throw new UserFriendlyException(string.Format("Creazione indice - Documento:{0} - Errore:{1}", obj.Protocollo, ex.Message));
                }
                finally
                {
                    _sb.Clear();
                    _sb1.Clear();
                    _sb2.Clear();
                }

                //关闭索引
                writer.Dispose();
            }

            analyzer.Close();

        }

        /// <summary>
        /// Deletes every index document whose Id equals obj's Oid; nothing is added back.
        /// </summary>
        public static void ClearLuceneIndexRecord(Documenti obj)
        {
            // init lucene
            var analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
            using (var writer = new Lucene.Net.Index.IndexWriter(_directory, analyzer, Lucene.Net.Index.IndexWriter.MaxFieldLength.UNLIMITED))
            {
                // remove older index entry
                var searchQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("Id", obj.Oid.ToString()));
                writer.DeleteDocuments(searchQuery);
                analyzer.Close();
                writer.Dispose();
            }
        }

        /// <summary>
        /// Empties the whole index. It returns false when any exception occurs and true otherwise.
        /// </summary>
        public static bool ClearLuceneIndex()
        {
            try
            {
                var analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
                // Passing true as the create argument makes the writer start a new, empty index in
                // the folder; DeleteAll then removes anything still buffered.
                using (var writer = new Lucene.Net.Index.IndexWriter(_directory, analyzer, true, Lucene.Net.Index.IndexWriter.MaxFieldLength.UNLIMITED))
                {
                    writer.DeleteAll();
                    analyzer.Close();
                    writer.Dispose();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens a writer on the shared directory and calls Optimize to merge the index segments.
        /// </summary>
        public static void Optimize()
        {
            Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
            using (Lucene.Net.Index.IndexWriter writer = new Lucene.Net.Index.IndexWriter(_directory, analyzer, Lucene.Net.Index.IndexWriter.MaxFieldLength.UNLIMITED))
            {
                analyzer.Close();
                writer.Optimize();
                writer.Dispose();
            }
        }


        /// <summary>
        /// Parses the trimmed query. If it has invalid syntax, it retries once after
        /// QueryParser.Escape, which turns every special character, including "*" and "?", into a
        /// literal.
        /// </summary>
        private static Lucene.Net.Search.Query parseQuery(object searchQuery, Lucene.Net.QueryParsers.QueryParser parser)
        {
            try
            {
                return parser.Parse(((string)searchQuery).Trim());
            }
            catch (Lucene.Net.QueryParsers.ParseException)
            {
                // A ParseException from this second parse is not caught and reaches the caller.
                return parser.Parse(Lucene.Net.QueryParsers.QueryParser.Escape(((string)searchQuery).Trim()));
            }
        }

        /// <summary>
        /// Builds a FuzzyQuery on strRicerca with minimum similarity 0.5. The input is neither
        /// analyzed nor lowercased, so it is compared as one whole term with the indexed tokens.
        /// </summary>
        private static Lucene.Net.Search.FuzzyQuery fparseQuery(object searchQuery)
        {
            return new Lucene.Net.Search.FuzzyQuery(new Lucene.Net.Index.Term("strRicerca", (string)searchQuery), 0.5f);
        }


        /// <summary>
        /// Runs a parsed query and returns up to 800 Id strings in hit order. With no searchField
        /// it searches both strRicerca and strRicercaEmail. Queries made only of "*" and "?" return
        /// an empty list without touching the index.
        /// </summary>
        private static ArrayList _search(object searchQuery, string searchField = "")
        {
            ArrayList paginatorStatistics;

            // For example, "*" or "**?" is empty once the wildcards are removed, so it returns an
            // empty list.
            if (string.IsNullOrEmpty(searchQuery.ToString().Replace("*", "").Replace("?", "")))
            {
                return new ArrayList();
            }

            // Each search opens its own IndexSearcher on the shared directory, so it sees what
            // writers have committed so far.
            using (var indexSearcher = new Lucene.Net.Search.IndexSearcher(_directory, false))
            {
                // set up lucene searcher
                int hitsLimit = 800;
                var analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
                Lucene.Net.Search.Query query;
                Lucene.Net.Search.ScoreDoc[] hits;
                System.Collections.ArrayList resultsCol = new System.Collections.ArrayList();

                // search by single field
                if (!string.IsNullOrEmpty(searchField))
                {
                    // With a field name, unqualified terms search only that field. AND as the
                    // default operator makes every term required.
                    var parser = new Lucene.Net.QueryParsers.QueryParser(Lucene.Net.Util.Version.LUCENE_30, searchField, analyzer);
                    parser.AllowLeadingWildcard = true;
                    // AllowLeadingWildcard lets patterns like "*rossi" parse instead of throwing.
                    parser.DefaultOperator = Lucene.Net.QueryParsers.QueryParser.Operator.AND;
                    query = parseQuery(searchQuery, parser);

                    hits = indexSearcher.Search(query, hitsLimit).ScoreDocs;
                    paginatorStatistics = resultsCol;
                }
                else
                {
                    // MultiFieldQueryParser expands each term over both fields. "rossi* mario*"
                    // becomes +(strRicerca:rossi* strRicercaEmail:rossi*) +(strRicerca:mario*
                    // strRicercaEmail:mario*), so each word must appear in at least one of the two
                    // fields.
                    var parser = new Lucene.Net.QueryParsers.MultiFieldQueryParser(Lucene.Net.Util.Version.LUCENE_30, new[] { "strRicerca", "strRicercaEmail" }, analyzer);
                    parser.AllowLeadingWildcard = true;
                    parser.DefaultOperator = Lucene.Net.QueryParsers.QueryParser.Operator.AND;
                    query = parseQuery(searchQuery, parser);
                    // Sort.RELEVANCE orders by score, the same order the single-field search uses
                    // by default.
                    hits = indexSearcher.Search(query, null, hitsLimit, Lucene.Net.Search.Sort.RELEVANCE).ScoreDocs;
                    paginatorStatistics = resultsCol;
                }

                // Only the stored Id is read back; the text fields were not stored.
                foreach (Lucene.Net.Search.ScoreDoc hit in hits)
                {
                    Lucene.Net.Documents.Document doc = indexSearcher.Doc(hit.Doc);
                    resultsCol.Add(doc.Get("Id"));
                }
                analyzer.Close();
            }
            // paginatorStatistics refers to the same list as resultsCol, so it already holds the
            // Ids added in the loop.
            return paginatorStatistics;

        }

        /// <summary>
        /// Turns free text into a prefix search: commas become spaces, empty pieces are dropped,
        /// and "*" is appended to each word.
        /// </summary>
        public static ArrayList Search(string input, string fieldName = "")
        {
            if (string.IsNullOrEmpty(input))
                return new ArrayList();

            // For example, " rossi, mario " is trimmed to "rossi, mario", becomes "rossi  mario",
            // splits into "rossi", "" and "mario", and gives "rossi* mario*". Input made only of
            // spaces gives "", which _search answers with an empty list.
            input = string.Join(" ", input.Trim().Replace(",", " ").Split(' ').Where(x => !string.IsNullOrEmpty(x)).Select(x => x.Trim() + "*"));

            return _search(input, fieldName);
        }

        /// <summary>
        /// Passes the input unchanged to _search, so Lucene query syntax is used as typed.
        /// </summary>
        public static ArrayList SearchDefault(string input, string fieldName = "")
        {
            if (string.IsNullOrEmpty(input))
                return new ArrayList();

            return _search(input, fieldName);
        }

        /// <summary>
        /// Fuzzy search over strRicerca only; null or empty input returns an empty list.
        /// </summary>
        public static ArrayList SearchFuzzy(string input)
        {
            if (string.IsNullOrEmpty(input))
                return new ArrayList();

            if (!string.IsNullOrEmpty(input))
                return _searchFuzzy(input);
            else
                return new ArrayList();
        }

        /// <summary>
        /// Returns up to 800 Ids whose strRicerca terms are within the 0.5 similarity of the whole
        /// input string.
        /// </summary>
        private static ArrayList _searchFuzzy(object searchQuery)
        {
            if (string.IsNullOrEmpty(searchQuery.ToString().Replace("*", "").Replace("?", "")))
            {
                return new ArrayList();
            }

            // Uses the same per-call IndexSearcher on the shared directory as _search.
            using (var indexSearcher = new Lucene.Net.Search.IndexSearcher(_directory, false))
            {
                // set up lucene searcher
                int hitsLimit = 800;
                Lucene.Net.Search.FuzzyQuery query;
                // No QueryParser is involved, so query syntax in the input is not interpreted.
                query = fparseQuery(searchQuery);
                Lucene.Net.Search.ScoreDoc[] hits;
                System.Collections.ArrayList resultsCol;

                // Results come back in score order, as the searcher ranks them by default.
                hits = indexSearcher.Search(query, hitsLimit).ScoreDocs;
                resultsCol = new System.Collections.ArrayList();

                foreach (Lucene.Net.Search.ScoreDoc hit in hits)
                {
                    Lucene.Net.Documents.Document doc = indexSearcher.Doc(hit.Doc);
                    resultsCol.Add(doc.Get("Id"));
                }
                return resultsCol;
            }
        }

        /// <summary>
        /// Static event raised once per document during AddUpdateLuceneIndex with the current
        /// number, the total and a text message; handlers stay attached until they remove
        /// themselves.
        /// </summary>
        public static event EventHandler<LuceneProgressChangedEventArgs> ProgressChanged;
        /// <summary>
        /// Raises ProgressChanged with a null sender; a, b and c go to
        /// LuceneProgressChangedEventArgs in that order.
        /// </summary>
        public static void RaiseProgressChanged(int a, int b, string c)
        {
            if (ProgressChanged != null)
                ProgressChanged(null, new LuceneProgressChangedEventArgs(a, b, c));
        }
    }
}
