using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using FileSystemData.BusinessObjects;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.LuceneNet;
using XPVisiteMediche.Module.Win;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace XPVisiteMediche.Tests
{
    /// <summary>The document archive: documents and their files, index and search, folders, scanner.</summary>
    public class DocumentsTests : LoggedOnTests
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "docs" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Numbers here start at 9000, above those of DashboardsTests, so the two classes do not
        /// collide.
        /// </summary>
        static int protocollo = 9000;

        public DocumentsTests(AppFixture app) : base(app)
        {
            Directory.CreateDirectory(folder);
            // INI files written by a test stay in its own folder.
            CALHelperClass.CALMyINIPath = folder + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
        }

        string WriteFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The documents list in a window of its own, as the navigation of a record shows it.</summary>
        Window ShowList(Type type)
        {
            // Each call opens a new object space and a root list view.
            return app.Show(app.App.CreateListView(app.App.CreateObjectSpace(), type, true));
        }

        /// <summary>A new document from the documents list's New, with one file, saved.</summary>
        Documenti NewDocument(string description, bool topSecret = false, string file = null)
        {
            DetailView detail = app.New((ListView)ShowList(typeof(Documenti)).View);
            AppFixture.SetValue(detail, "DescrizioneDocumento", description);
            AppFixture.SetValue(detail, "Protocollo", ++protocollo);
            AppFixture.SetValue(detail, "TopSecret", topSecret);
            // The default file's name and text are what the first test reads back.
            file = file ?? WriteFile("nota.txt", "contenuto " + description);
            ((Documenti)detail.CurrentObject).AggiugiDocumentoSingolo(file, Path.GetFileName(file));
            AppFixture.Save(detail);
            return (Documenti)detail.CurrentObject;
        }

        /// <summary>Selects the document in the documents list: the list's window.</summary>
        Window Select(Documenti doc)
        {
            Window window = ShowList(typeof(Documenti));
            var list = (ListView)window.View;
            list.CurrentObject = list.Objects.Cast<Documenti>().Single(d => d.Oid == doc.Oid);
            return window;
        }

        /// <summary>Selects the document in the documents list and runs Open: the view it shows.</summary>
        View Open(Documenti doc)
        {
            Window window = Select(doc);
            int windows = app.App.ShowViewStrategy.Windows.Count;
            window.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            // Null when Open showed no new window.
            return app.App.ShowViewStrategy.Windows.Count == windows ? null : app.App.ShowViewStrategy.Windows.Last().View;
        }

        [Fact]
        public void NewDocumentKeepsItsFileAndOpeningItAgainIsAudited()
        {
            Documenti doc = NewDocument("Verbale sopralluogo");
            var detail = (DetailView)Open(doc);
            Documenti again = (Documenti)detail.CurrentObject;
            Assert.Equal("nota.txt", again.FileLista.Single().File.FileName);
            string copy = Path.Combine(folder, "copia.txt");
            again.FileLista[0].File.ExportFile(copy);
            Assert.Equal("contenuto Verbale sopralluogo", File.ReadAllText(copy));
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Contains(space.GetObjectByKey<Documenti>(doc.Oid).AuditTrail.Cast<DevExpress.Persistent.BaseImpl.AuditDataItemPersistent>(),
                    a => a.OldValue == "Creazione Documento: " + doc.Protocollo && a.NewValue == "Verbale sopralluogo" && a.OperationType == "CustomData" && a.UserName == "Admin");
        }

        [Fact]
        public void ClosingADocumentWithAnEmptyReadOnlyDateReportsNothing()
        {
            var detail = (DetailView)Open(NewDocument("Lettera"));
            Assert.Null(((Documenti)detail.CurrentObject).DataSpedizioneEmail);
            // An empty read-only date must not stop the view from closing.
            Assert.Null(Close(detail));
        }

        [Fact]
        public void ChangingTheStateOfSelectedDocumentsSavesIt()
        {
            Documenti doc = NewDocument("Contratto fornitore");
            var action = Select(doc).GetController<DocumentiSetStatusViewController>().Actions.OfType<DevExpress.ExpressApp.Actions.SingleChoiceAction>().Single();
            // Choosing Sospeso saves at once, so a fresh object space already sees the state and
            // today's date.
            Assert.True(action.DoExecute(action.Items.Single(i => i.Id == "Sospeso")));
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Documenti saved = space.GetObjectByKey<Documenti>(doc.Oid);
                Assert.Equal(StatoDocumento.Sospeso, saved.StatoDocumento);
                Assert.Equal(DateTime.Today, saved.DataSospensioneDocumento.Date);
            }
        }

        [Fact]
        public void TopSecretDocumentAsksForThePasswordInsteadOfOpening()
        {
            Documenti secret = NewDocument("Cartella riservata", topSecret: true);
            View shown = Open(secret);
            // A top-secret document shows a password popup tied to it; an ordinary one opens its
            // own detail view.
            Assert.Equal(secret.Oid, ((PasswordPopUp)shown.CurrentObject).AccessoDocumento.Oid);
            Assert.IsType<Documenti>(Open(NewDocument("Circolare")).CurrentObject);
        }

        [Fact]
        public void SavedDocumentsAreFoundInTheIndexPlainAndFuzzy()
        {
            Documenti doc = NewDocument("Planimetria magazzino");
            string oid = doc.Oid.ToString();
            Assert.Contains(oid, LuceneSearch.Search("planimetria").Cast<string>());
            // The fuzzy search finds a word whose last two letters are swapped.
            Assert.Contains(oid, LuceneSearch.SearchFuzzy("planimetrai").Cast<string>());
            // A word found in no document gives an empty result.
            Assert.Empty(LuceneSearch.Search("zzqqxx"));
        }

        [Fact]
        public void DocumentConvertedToPdfIsAttachedToANewEmail()
        {
            string image = Path.Combine(folder, "preventivo.png");
            using (var bitmap = new System.Drawing.Bitmap(120, 80)) bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            var detail = (DetailView)Open(NewDocument("Preventivo lavori", file: image));
            detail.Frame.GetController<DocumentiConvert2PDFController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single(a => a.Id == "EsportaInPDFeEmailAction").DoExecute();
            var email = (EmailSpedizione)app.App.ShowViewStrategy.Windows.Last().View.CurrentObject;
            AllegatiEmailSpedizione allegato = email.AllegatiEmail.Cast<AllegatiEmailSpedizione>().Single();
            // The converted file is attached under the fixed name Doc.pdf.
            Assert.Equal("Doc.pdf", allegato.NomeAllegato);
            var content = new MemoryStream();
            allegato.File.SaveToStream(content);
            // The first four bytes are the PDF header.
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(content.ToArray(), 0, 4));
        }

        [Fact]
        public void TextDocumentExportedToPdfIsSavedWhereTheUserChooses()
        {
            var detail = (DetailView)Open(NewDocument("Relazione tecnica"));
            string target = Path.Combine(folder, "relazione.pdf");
            // The user types the target path over the proposed name in the save dialog and saves.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                ComboBox name = dialog?.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("Doc"));
                // The dialog is not shown yet; the timer tries again on the next tick.
                if (name == null) return;
                timer.Stop();
                name.Text = target;
                dialog.Controls.OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            };
            timer.Start();
            detail.Frame.GetController<DocumentiConvert2PDFController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single(a => a.Id == "EsportaInPDFAction").DoExecute();
            timer.Dispose();
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(target))
                Assert.Contains("Relazione", pdf.GetPage(1).Text);
            // Only the chosen target is left; no Doc.pdf copy stays in the temporary folder.
            Assert.False(File.Exists(Path.Combine(CALHelperClass.CALMyTMPPAth, "Doc.pdf")));
        }

        [Fact]
        public void NewDocumentInTheListOfAnAppointmentTakesItsSubject()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Appuntamenti appuntamento = space.CreateObject<Appuntamenti>();
            appuntamento.Subject = "Riunione sicurezza";
            // A list bound to the appointment's Documenti collection: a new document there takes
            // the appointment's subject.
            var nested = app.App.CreateListView("Documenti_ListView", new PropertyCollectionSource(space, typeof(Documenti), appuntamento), false);
            app.Show(nested);
            Assert.Equal("Riunione sicurezza", ((Documenti)app.New(nested).CurrentObject).DescrizioneDocumento);
        }

        [Fact]
        public void OcrOfAnArchivedAttachmentShowsTheTextTheEngineReads()
        {
            string image = Path.Combine(folder, "pagina.png");
            // The page is blank, so the engine reads an empty string.
            using (var bitmap = new System.Drawing.Bitmap(200, 100)) bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            Window list = ShowList(typeof(AllegatiArchivioSpedizione));
            AllegatiArchivioSpedizione allegato = list.View.ObjectSpace.CreateObject<AllegatiArchivioSpedizione>();
            allegato.File = list.View.ObjectSpace.CreateObject<FileSystemLinkObject>();
            allegato.File.FileName = "pagina.png";
            allegato.File.FullName = image;
            list.View.ObjectSpace.CommitChanges();
            list.View.CurrentObject = allegato;
            list.GetController<AllegatiArchivioOCRViewController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single().DoExecute();
            var result = (OCRPopUp)app.App.ShowViewStrategy.Windows.Last().View.CurrentObject;
            Assert.Equal(image, result.NomeFileDaCaricare);
            Assert.Equal("", result.Documento);
        }

        [Fact]
        public void IndexingTheArchiveFromTheSettingsFindsDocumentsSavedOutsideTheViews()
        {
            Guid oid;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Documenti doc = space.CreateObject<Documenti>();
                doc.DescrizioneDocumento = "Registro antincendio";
                doc.Protocollo = ++protocollo;
                space.CommitChanges();
                oid = doc.Oid;
            }
            // A document saved outside the views is not indexed until the settings action indexes
            // the whole archive.
            Assert.DoesNotContain(oid.ToString(), LuceneSearch.Search("antincendio").Cast<string>());
            IObjectSpace settingsSpace = app.App.CreateObjectSpace();
            app.Show(app.App.CreateDetailView(settingsSpace, ImpostazioniGlobali.GetInstance(settingsSpace)));
            app.App.ShowViewStrategy.Windows.Last().GetController<ImpostazioniGlobaliIndicizzaDocumentiViewController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single().DoExecute();
            Assert.Contains(oid.ToString(), LuceneSearch.Search("antincendio").Cast<string>());
        }

        [Fact]
        public void AUserBelowTheAdministratorsSeesOnlyHisDocumentsUpToHisLevel()
        {
            Guid mine, secreted, others;
            MacchineAttrezzature binder;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Lavoratore user = space.CreateObject<Lavoratore>();
                user.UserName = "archivista" + protocollo;
                user.NomeLavoratore = "Archivista";
                user.Company = space.FindObject<Aziende>(new BinaryOperator("Name", "AGENZIA GENERICA"));
                // The user is cleared to level 1 and is the owner of two documents; one of them is
                // raised to level 3.
                user.LivelloSecretazione = space.FindObject<LivelloSecretazione>(new BinaryOperator("Livello", 1));
                user.IsActive = true; // an active worker logs on, with a role
                user.EmployeeRoles.Add(space.FindObject<EmployeeRole>(new BinaryOperator("Name", "LPU")));
                Documenti doc = space.CreateObject<Documenti>(); doc.Protocollo = ++protocollo; doc.Owners.Add(user);
                Documenti high = space.CreateObject<Documenti>(); high.Protocollo = ++protocollo; high.Owners.Add(user);
                high.LivelloSecretazione = space.FindObject<LivelloSecretazione>(new BinaryOperator("Livello", 3));
                Documenti other = space.CreateObject<Documenti>(); other.Protocollo = ++protocollo;
                binder = space.CreateObject<MacchineAttrezzature>();
                binder.Documenti.AddRange(new[] { doc, high, other });
                space.CommitChanges();
                mine = doc.Oid; secreted = high.Oid; others = other.Oid;
                // Logging on as the new user returns null when the logon succeeds.
                Assert.Null(app.Logon(user.UserName, "", "AGENZIA GENERICA"));
            }
            try
            {
                IObjectSpace binderSpace = app.App.CreateObjectSpace();
                // The main list and the list nested in the record must both apply the same filter.
                foreach (ListView list in new[] { (ListView)ShowList(typeof(Documenti)).View, Nested(Show(binderSpace, binderSpace.GetObject(binder)), "Documenti") })
                    Assert.Equal(new[] { mine }, list.Objects.Cast<Documenti>().Select(d => d.Oid).Where(new[] { mine, secreted, others }.Contains));
            }
            finally { Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA")); }
            // Back in that session, the other two documents are visible again.
            var all = ((ListView)ShowList(typeof(Documenti)).View).Objects.Cast<Documenti>().Select(d => d.Oid).ToList();
            Assert.Contains(secreted, all);
            Assert.Contains(others, all);
        }

        [Fact]
        public void NonConformityShowsItsImageFromTheSurveyImagesFolder()
        {
            string images = Path.Combine(folder, "rilievi");
            Directory.CreateDirectory(images);
            using (var bitmap = new System.Drawing.Bitmap(40, 30)) bitmap.Save(Path.Combine(images, "foto.png"), System.Drawing.Imaging.ImageFormat.Png);
            // The viewer looks up image names in the folder given by this INI value.
            new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini").WriteValue("GENERAL", "CartellaImmaginiRilievi", images);
            IObjectSpace space = app.App.CreateObjectSpace();
            RilevazioneNonConformita rilievo = space.CreateObject<RilevazioneNonConformita>();
            rilievo.NomeImmagine = "foto.png";
            var detail = app.App.CreateDetailView(space, rilievo);
            app.Show(detail);
            var viewer = (MyGdPictureViewer)detail.FindItem("Self");
            Assert.Equal(new System.Drawing.Size(40, 30), viewer.Axcontrol.Image.Size);
        }

        /// <summary>The object's detail view in a window of its own.</summary>
        DetailView Show(IObjectSpace space, object obj) { return (DetailView)app.Show(app.App.CreateDetailView(space, obj)).View; }

        /// <summary>The list of the member's objects, nested in the detail view.</summary>
        static ListView Nested(DetailView view, string member)
        {
            return view.GetItems<ListPropertyEditor>().Single(p => p.PropertyName == member).ListView;
        }

        [Fact]
        public void NewDocumentInAWorkersDocumentsListBelongsToTheWorkerOnceSaved()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = space.CreateObject<Lavoratore>();
            // One unique value serves as both name and user name.
            worker.NomeLavoratore = worker.UserName = "Lavoratore " + ++protocollo;
            DetailView detail = app.New(Nested(Show(space, worker), "Documenti"));
            AppFixture.SetValue(detail, "Protocollo", ++protocollo);
            AppFixture.Save(detail);
            using (IObjectSpace check = app.App.CreateObjectSpace())
                Assert.Equal(worker.Oid, check.GetObjectByKey<Documenti>(((Documenti)detail.CurrentObject).Oid).Lavoratore.Oid);
        }

        [Fact]
        public void ScannedPageJoinsTheFilesOfTheDocument()
        {
            var detail = (DetailView)Open(NewDocument("Pratica scansionata"));
            ListView files = Nested(detail, "FileLista");
            files.Frame.GetController<ScanPaginaController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single(a => a.Id == "ScanPaginaAction").DoExecute();
            // The scanned page joins the list with a name that starts with Scansione and is stored
            // as a non-empty PDF.
            Assert.StartsWith("Scansione", ((FileLista)files.CurrentObject).File.FileName);
            AppFixture.Save(detail);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Contains(space.GetObjectByKey<Documenti>(((Documenti)detail.CurrentObject).Oid).FileLista, f => f.File.FileName.EndsWith(".pdf") && f.File.Size > 0);
        }

        [Fact]
        public void OcrOfTheSelectedFileOfADocumentShowsTheTextTheEngineReads()
        {
            string image = Path.Combine(folder, "pagina.png");
            using (var bitmap = new System.Drawing.Bitmap(200, 100)) bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            ListView files = Nested((DetailView)Open(NewDocument("Pratica da leggere", file: image)), "FileLista");
            files.Frame.GetController<FileListaGdPictureImageEOCRController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single().DoExecute();
            Window popup = app.App.ShowViewStrategy.Windows.Last();
            // The OCR result opens in a popup, with the file's name and the text read, empty for a
            // blank page.
            Assert.Equal(TemplateContext.PopupWindow, popup.Context);
            Assert.Equal("pagina.png", ((OCRPopUp)popup.View.CurrentObject).NomeFileDaCaricare);
            Assert.Equal("", ((OCRPopUp)popup.View.CurrentObject).Documento);
        }

        [Fact]
        public void CleaningAPageRemovesSpecksAndTheBlackBorderTheSettingsAskFor()
        {
            var ini = new CALUtilities.IniFile(Path.Combine(CALHelperClass.CALMyINIPath, "OCXZoom.ini"));
            ini.WriteValue("SCANNER", "CropBlackBorders", true);
            ini.WriteValue("SCANNER", "ValueCropBlackBorders", 90);
            string image = Path.Combine(folder, "pagina.png");
            using (var bitmap = new System.Drawing.Bitmap(60, 40))
            {
                // A black 60×40 page with a white 50×30 area at (5,5) and a one-pixel black speck
                // inside it.
                using (var g = System.Drawing.Graphics.FromImage(bitmap)) { g.Clear(System.Drawing.Color.Black); g.FillRectangle(System.Drawing.Brushes.White, 5, 5, 50, 30); }
                bitmap.SetPixel(30, 20, System.Drawing.Color.Black);
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }
            var detail = (DetailView)Open(NewDocument("Pagina sporca", file: image));
            ListView files = Nested(detail, "FileLista");
            files.CurrentObject = files.Objects[0];
            files.Frame.GetController<ScanPaginaController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single(a => a.Id == "ScanPDFAction1").DoExecute();
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // Cleaning replaces the single file with pagina.pdf.
                FileSystemStoreObject cleaned = space.GetObjectByKey<Documenti>(((Documenti)detail.CurrentObject).Oid).FileLista.Single().File;
                Assert.Equal("pagina.pdf", cleaned.FileName);
                string pdf = Path.Combine(folder, "pulita.pdf");
                cleaned.ExportFile(pdf);
                var page = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
                // Once the black border is cropped, the page keeps the white area's ratio: 50 / 30
                // ≈ 1.67, to two decimals.
                Assert.Equal(50.0 / 30, page.Width.Point / page.Height.Point, 2);
            }
        }

        [Fact]
        public void ScannerSettingsSavedAreReadBackAndUsedByTheScan()
        {
            Window files = ShowList(typeof(FileLista));
            files.GetController<ConfigurazioneScannerViewController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single().DoExecute();
            var settings = (DetailView)app.App.ShowViewStrategy.Windows.Last().View;
            // Values saved from the dialog go to the ConfiguraScanner singleton, which a new
            // object space reads back.
            AppFixture.SetValue(settings, "Resolution", 300);
            AppFixture.SetValue(settings, "HideUI", true);
            AppFixture.Save(settings);

            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                ConfiguraScanner read = ConfiguraScanner.GetInstance(((XPObjectSpace)space).Session);
                Assert.Equal(300, read.Resolution);
                Assert.True(read.HideUI);
                using (var scanner = new ScannerEseguiScan())
                {
                    // The scanned page is stored as a PDF.
                    var page = (FileSystemStoreObject)scanner.ScanPagina(space);
                    FileLista row = space.CreateObject<FileLista>();
                    row.File = page;
                    space.CommitChanges();
                    string pdf = Path.Combine(folder, "scan.pdf");
                    space.GetObjectByKey<FileLista>(row.Oid).File.ExportFile(pdf);
                    Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                    Assert.EndsWith(".pdf", page.FileName);
                }
            }
        }

        [Fact]
        public void FilesOfTheImportFolderBecomeRowsOfTheList()
        {
            string import = Path.Combine(folder, "import");
            Directory.CreateDirectory(import);
            File.WriteAllText(Path.Combine(import, "a.txt"), "uno");
            File.WriteAllText(Path.Combine(import, "b.txt"), "due");
            // The import folder is read from this INI value.
            new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "gestprat.ini").WriteValue("SETUP", "PathCartellaImportazione", import);
            Window files = ShowList(typeof(FileLista));
            files.GetController<ImportaFileDaCartellaViewController>().Actions.OfType<DevExpress.ExpressApp.Actions.SimpleAction>().Single().DoExecute();
            // The imported rows stay unsaved until this commit.
            files.View.ObjectSpace.CommitChanges();
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // Rows without a file are skipped.
                var names = space.GetObjects<FileLista>(null).Where(f => f.File != null).Select(f => f.File.FileName).ToList();
                Assert.Contains("a.txt", names);
                Assert.Contains("b.txt", names);
            }
        }

        [Fact]
        public void NewFileInTheMonitoredFolderOpensANewDocumentAndGoesOnceSaved()
        {
            string watched = Path.Combine(folder, "watched");
            Directory.CreateDirectory(watched);
            var ini = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "gestprat.ini");
            ini.WriteValue("SETUP", "AttivaMonitoraggioCartella", true);
            ini.WriteValue("SETUP", "PathCartellaMonitoraggio", watched);
            IntPtr handle = ((Form)app.App.MainWindow.Template).Handle;
            // This window is created after the INI values are written, and it watches the folder
            // until it is disposed.
            Window main = app.App.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            try
            {
                int windows = app.App.ShowViewStrategy.Windows.Count;
                string path = Path.Combine(watched, "fattura.txt");
                File.WriteAllText(path, "fattura 12");
                DateTime until = DateTime.Now.AddSeconds(20);
                while (app.App.ShowViewStrategy.Windows.Count == windows && DateTime.Now < until) Application.DoEvents();
                var detail = (DetailView)app.App.ShowViewStrategy.Windows.Last().View;
                Assert.Equal("fattura.txt", ((Documenti)detail.CurrentObject).FileLista.Single().File.FileName);
                // The file stays in the folder until the document is saved; saving removes it.
                Assert.True(File.Exists(path));
                AppFixture.SetValue(detail, "Protocollo", ++protocollo);
                AppFixture.Save(detail);
                Assert.False(File.Exists(path));
            }
            finally { main.Dispose(); }
        }
        [Fact]
        public void ADocumentTypeOpensWithItsSubTypesListed()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var contratti = space.CreateObject<TipiDocumento>();
            contratti.Name = "Contratti " + protocollo;
            var affitto = space.CreateObject<TipiDocumento>();
            affitto.Name = "Affitto " + protocollo;
            affitto.Parent = contratti;
            space.CommitChanges();
            var detail = app.App.CreateDetailView(space, contratti);
            app.Show(detail);
            // The type's detail view lists its sub-types under Children.
            ListView children = detail.GetItems<ListPropertyEditor>().Single(p => p.PropertyName == "Children").ListView;
            Assert.Equal(new[] { "Affitto " + protocollo }, children.Objects.Cast<DevExpress.Persistent.BaseImpl.HCategory>().Select(c => c.Name));
        }
    }
}
