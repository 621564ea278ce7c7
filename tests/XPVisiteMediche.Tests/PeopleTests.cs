using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.BusinessObjects;
using DevExpress.ExpressApp.Win.Editors;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>Workers, courses, the critical points and the global settings screen, through their controllers.</summary>
    public class PeopleTests : LoggedOnTests
    {

        public PeopleTests(AppFixture app) : base(app) { }

        /// <summary>Shows the object in its own window as a detail view (or the class's list view) and returns the window.</summary>
        Window Show(IObjectSpace space, object obj)
        {
            // A Type argument opens that class's list view; any other argument opens a detail view
            // of the object itself.
            return app.Show(obj is Type type ? (View)app.App.CreateListView(space, type, true) : app.App.CreateDetailView(space, obj));
        }


        /// <summary>
        /// xUnit builds a new class instance for each test, so this counter restarts at zero in
        /// every test and the first worker a test makes is numbered 1.
        /// </summary>
        int workers;
        Lavoratore Worker(IObjectSpace space)
        {
            var worker = space.CreateObject<Lavoratore>();
            // The pre-increment makes the first name end in " 1" and its user name end in "1".
            worker.NomeLavoratore = "Lavoratore " + tag + " " + ++workers;
            worker.UserName = "u" + tag + workers;
            return worker;
        }

        /// <summary>The texts a detail view's reference combo offers.</summary>
        static string[] Offered(Window window, string propertyName)
        {
            // Single throws unless exactly one property editor has this name.
            var combo = (System.Windows.Forms.ComboBox)((DetailView)window.View).GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == propertyName).Control;
            // GetItemText applies the combo's display formatting, so these are the texts a user
            // sees.
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        [Fact]
        public void AReferenceShowsAsItsDeclaredDefaultPropertyElseItsNameOrNomeElseItsOwnText()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var worker = Worker(space);
            worker.Reparto = space.CreateObject<Reparto>();
            worker.Reparto.Nome = "Reparto " + tag;
            // No property is set on this budget, so its text falls back to the type's full name,
            // as the last assert expects.
            space.CreateObject<BudgetSettimana>();
            space.CommitChanges();

            Assert.Contains(worker.NomeLavoratore, Offered(Show(space, space.CreateObject<VisitaMedica>()), "Lavoratore"));
            var list = (ListView)Show(app.App.CreateObjectSpace(), typeof(Lavoratore)).View;
            // The list uses its own object space, so rows are matched by Oid rather than by
            // instance.
            Assert.Equal("Reparto " + tag, list.Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => ((Lavoratore)r.Tag).Oid == worker.Oid).Cells["Reparto"].Value);
            Assert.Contains(typeof(BudgetSettimana).FullName, Offered(Show(space, space.CreateObject<BudgetSettimanaReparto>()), "BudgetSettimana"));
        }

        [Fact]
        public void ThePreviewChoiceShowsTheWorkersMandatoryCoursesUnderItsRow()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var tipo = space.CreateObject<TipoCorso>();
            tipo.TipoDelCorso = "Primo soccorso " + tag;
            Worker(space).CorsiObbligatoriDeiLavoratori.Add(tipo);
            space.CommitChanges();
            Window window = Show(app.App.CreateObjectSpace(), typeof(Lavoratore));
            var list = (ListView)window.View;
            var grid = ((GridListEditor)list.Editor).GridView;
            // Checks that this grid view is the control's main view, so the preview texts read
            // from it are the ones the control shows.
            Assert.Same(grid, ((DevExpress.XtraGrid.GridControl)list.Control).MainView);
            var preview = Action<SingleChoiceAction>(window, "BPMFormIDGenerator_PreviewAction");
            preview.DoExecute(preview.Items.First(i => i.Id == "CORSI SICUREZZA"));
            // This finds the worker made above, which is the first in this test and so ends in "
            // 1". The index from Objects is then used as the grid row handle.
            int row = list.Objects.Cast<Lavoratore>().ToList().FindIndex(l => l.NomeLavoratore == "Lavoratore " + tag + " 1");
            Assert.Equal("Devi fare assolutamente le seguenti corsi: Primo soccorso " + tag, grid.GetPreviewText(row));
            // The same preview text also appears as the last cell of the row in the text grid.
            Assert.Equal(grid.GetPreviewText(row), list.Grid.Rows[row].Cells.Cast<System.Windows.Forms.DataGridViewCell>().Last().Value);
            preview.DoExecute(preview.Items.First(i => i.Id == "TUTTO"));
            // Choosing "TUTTO" clears the preview to an empty string.
            Assert.Equal("", grid.GetPreviewText(row));
        }

        [Fact]
        public void RegistraCorsiCreatesOneExecutedCourseForEachAttendeeOnce()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var tipo = space.CreateObject<TipoCorso>();
            tipo.TipoDelCorso = "Antincendio " + tag;
            var aula = space.CreateObject<AulaCorsi>();
            aula.TipoCorso = tipo;
            aula.DataEsecuzioneCorso = new DateTime(2026, 3, 2);
            aula.DataScadenzaAttestato = new DateTime(2029, 3, 2);
            Lavoratore present = Worker(space), absent = Worker(space);
            foreach (var w in new[] { present, absent })
            {
                var link = space.CreateObject<AulaCorsiLavoratori>();
                link.AulaCorsi = aula;
                link.Lavoratore = w;
                // Only the attendee marked as executed gets a course; the other one ends up with
                // none.
                link.CorsoEseguito = w == present;
                link.TipoCorso = tipo;
            }
            space.CommitChanges();

            MyGlobalValues.UtenteWeb.Value = false; // Admin logs on as a web user; a desktop user registers
            SimpleAction registra = Action<SimpleAction>(Show(space, aula), "RegistraCorsiInLavoratori");
            Assert.True(registra.DoExecute());
            // The action runs twice on purpose: the Single below fails if the second run made a
            // duplicate course.
            Assert.True(registra.DoExecute());

            using (IObjectSpace check = app.App.CreateObjectSpace())
            {
                Corso corso = check.GetObjects<Corso>(CriteriaOperator.Parse("AulaCorsoFrequentata.Oid = ?", aula.Oid)).Single();
                Assert.Equal(present.Oid, corso.Lavoratore.Oid);
                Assert.Equal(tipo.Oid, corso.TipoCorso.Oid);
                Assert.Equal(StatoCorso.Eseguito, corso.StatoCorso);
                Assert.Equal(new DateTime(2029, 3, 2), corso.ScadenzaAttestato);
            }
        }

        [Fact]
        public void AWebUserCannotRegisterTheClassroomCourses()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            AulaCorsi aula = space.CreateObject<AulaCorsi>();
            MyGlobalValues.UtenteWeb.Value = true;
            // The finally puts the global flag back to a desktop user whatever the assert does,
            // because other tests read it. The check after it shows the action comes back.
            try { Assert.False(Action<SimpleAction>(Show(space, aula), "RegistraCorsiInLavoratori").Active); }
            finally { MyGlobalValues.UtenteWeb.Value = false; }
            Assert.True(Action<SimpleAction>(Show(space, aula), "RegistraCorsiInLavoratori").Active);
        }

        [Fact]
        public void CollaboratorsChosenInTheLookupBecomeWorkersWithTheWorkerRole()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            // The role may already exist from an earlier run, so it is reused, and its name is set
            // either way.
            var role = space.FindObject<EmployeeRole>(new BinaryOperator("Name", "RoleLavoratore")) ?? space.CreateObject<EmployeeRole>();
            role.Name = "RoleLavoratore";
            var collaborator = space.CreateObject<CollaboratoriAzienda>();
            collaborator.NomeLavoratore = "Collaboratore " + tag;
            space.CommitChanges();

            Window list = Show(app.App.CreateObjectSpace(), typeof(Lavoratore));
            Assert.True(Action<SimpleAction>(list, "Lavoratori_Convert_CollaboratoriAction").DoExecute());
            Window lookup = app.App.ShowViewStrategy.Windows.Last();
            // The lookup has its own object space, so the collaborator is looked up there by Oid.
            lookup.View.CurrentObject = ((ListView)lookup.View).Objects.Cast<CollaboratoriAzienda>().Single(c => c.Oid == collaborator.Oid);
            Accept(lookup);

            using (IObjectSpace check = app.App.CreateObjectSpace())
            {
                Lavoratore worker = check.GetObjects<Lavoratore>(new BinaryOperator("NomeLavoratore", collaborator.NomeLavoratore)).Single();
                Assert.Equal("RoleLavoratore", worker.EmployeeRoles.Single().Name);
                // The converted worker gets a numeric user name.
                Assert.True(int.TryParse(worker.UserName, out _));
            }
        }

        [Fact]
        public void GruppoAndWorkerChoicesFilterTheCriticalPoints()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var gruppo = space.CreateObject<GruppiPuntiCritici>();
            gruppo.Descrizione = "Gruppo " + tag;
            Lavoratore worker = Worker(space);
            var marked = space.CreateObject<PuntiCriticiDettaglioAzienda>();
            marked.GruppiPuntiCritici.Add(gruppo);
            marked.SoggettiIncaricati.Add(worker);
            // This point has neither group nor worker, so either filter hides it.
            var other = space.CreateObject<PuntiCriticiDettaglioAzienda>();
            space.CommitChanges();

            Window window = Show(app.App.CreateObjectSpace(), typeof(PuntiCriticiDettaglioAzienda));
            var list = (ListView)window.View;
            var groups = Action<SingleChoiceAction>(window, "SoftwareUsageFilterAction");
            groups.DoExecute(groups.Items.Single(i => Equals(i.Data, gruppo.Oid)));
            Assert.Equal(new[] { marked.Oid }, list.Objects.Cast<PuntiCriticiDettaglioAzienda>().Select(p => p.Oid));
            // The first item clears the group filter, which is why the unmarked point shows again.
            groups.DoExecute(groups.Items[0]);
            Assert.Contains(other.Oid, list.Objects.Cast<PuntiCriticiDettaglioAzienda>().Select(p => p.Oid));
            var workers = Action<SingleChoiceAction>(window, "SelezionaDipendenteAction");
            workers.DoExecute(workers.Items.Single(i => Equals(i.Data, worker.Oid)));
            Assert.Equal(new[] { marked.Oid }, list.Objects.Cast<PuntiCriticiDettaglioAzienda>().Select(p => p.Oid));
        }

        /// <summary>Runs the change-state transition to the given state on the window's object.</summary>
        static void Transition(Window window, object state)
        {
            var items = window.GetController<DevExpress.ExpressApp.StateMachine.StateMachineController>().ChangeStateAction;
            // Transitions come grouped, so they are flattened first. The one taken is the first
            // whose target state's marker equals the given enum value, and First throws if none
            // does.
            items.DoExecute(items.Items.SelectMany(g => g.Items).First(i => Equals(((DevExpress.ExpressApp.StateMachine.ITransition)i.Data).TargetState.Marker, state)));
        }

        [Fact]
        public void ACourseLeavingExecutedLosesItsExecutionDate()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var corso = space.CreateObject<Corso>();
            corso.StatoCorso = StatoCorso.Prenotato;
            corso.DataEsecuzioneCorso = new DateTime(2026, 1, 10);
            Window window = Show(space, corso);
            Transition(window, StatoCorso.Eseguito);
            Assert.Equal(new DateTime(2026, 1, 10), corso.DataEsecuzioneCorso);
            Transition(window, StatoCorso.Sospeso);
            // Leaving Eseguito resets the date to DateTime.MinValue, while entering it above kept
            // the date.
            Assert.Equal(DateTime.MinValue, corso.DataEsecuzioneCorso);
        }

        [Fact]
        public void AVisitLeavingExecutedLosesItsExecutionDate()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var visita = space.CreateObject<VisitaMedica>();
            // The state is set directly, not by a transition, so the test starts from Eseguita.
            visita.StatoVisitaMedica = StatoVisitaMedica.Eseguita;
            visita.DataEsecuzioneVisitaMedica = new DateTime(2026, 2, 3);
            Transition(Show(space, visita), StatoVisitaMedica.Rinviata);
            Assert.Equal(StatoVisitaMedica.Rinviata, visita.StatoVisitaMedica);
            Assert.Equal(DateTime.MinValue, visita.DataEsecuzioneVisitaMedica);
        }

        [Fact]
        public void LinkingSavingAndUnlinkingAMandatoryCourseRecomputesTheWorkersExpiry()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space);
            var tipo = space.CreateObject<TipoCorso>();
            tipo.TipoDelCorso = "Carrelli " + tag;
            var corso = space.CreateObject<Corso>();
            corso.TipoCorso = tipo;
            corso.ScadenzaAttestato = new DateTime(2031, 7, 1);
            corso.Lavoratore = worker;
            space.CommitChanges();
            // A saved course alone does not set the worker's expiry; only linking its type below
            // recomputes it.
            Assert.Null(worker.ScadenzaAttestato);

            var courses = ((DetailView)Show(space, worker).View).GetItems<DevExpress.ExpressApp.Editors.ListPropertyEditor>().Single(p => p.PropertyName == "CorsiObbligatoriDeiLavoratori");
            var link = courses.Frame.GetController<XPVisiteMediche.Module.Win.MyLinkUnlinkController>();
            Window popup = link.LinkAction.ShowPopupWindow();
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<TipoCorso>().Single(t => t.Oid == tipo.Oid);
            Accept(popup);
            Assert.Equal(new DateTime(2031, 7, 1), worker.ScadenzaAttestato);
            // After saving through the nested list's host view, the worker's space must be
            // unmodified, which shows the new link was committed with it.
            AppFixture.Save((DetailView)courses.View);
            Assert.False(space.IsModified);

            // Unlink acts on the current object, so the course type is selected first.
            courses.ListView.CurrentObject = tipo;
            Assert.True(link.UnlinkAction.DoExecute());
            Assert.Empty(worker.CorsiObbligatoriDeiLavoratori);
            Assert.Null(worker.ScadenzaAttestato);
        }

        [Fact]
        public void AWorkersRolesAndMandatoryCoursesListsHideDelete()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var nested = ((DetailView)Show(space, Worker(space)).View).GetItems<DevExpress.ExpressApp.Editors.ListPropertyEditor>().ToList();
            bool Delete(string member) => nested.Single(p => p.PropertyName == member).Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active;
            Assert.False(Delete("EmployeeRoles"));
            Assert.False(Delete("CorsiObbligatoriDeiLavoratori"));
            Assert.True(Delete("Documenti"));
        }

        [Fact]
        public void TheCertificateSavedForAnAttendeeBecomesTheCoursesCertificate()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space), absent = Worker(space);
            var aula = space.CreateObject<AulaCorsi>();
            aula.TipoCorso = space.CreateObject<TipoCorso>();
            aula.TipoCorso.TipoDelCorso = "Antincendio " + tag;
            foreach (var w in new[] { worker, absent })
            {
                var link = space.CreateObject<AulaCorsiLavoratori>();
                link.AulaCorsi = aula;
                link.Lavoratore = w;
            }
            var corso = space.CreateObject<Corso>();
            corso.Lavoratore = worker;
            corso.TipoCorso = aula.TipoCorso;
            // The course is tied to the classroom, and the final check expects the certificate
            // saved for this attendee to become its Attestato.
            corso.AulaCorsoFrequentata = aula;
            space.CommitChanges();

            Window list = Show(app.App.CreateObjectSpace(), typeof(AulaCorsiLavoratori));
            var rows = ((ListView)list.View).Objects.Cast<AulaCorsiLavoratori>().Where(l => l.AulaCorsi?.Oid == aula.Oid).ToList();
            var attestato = Action<SimpleAction>(list, "30233DF3-4667-4B9C-BFA7-86B1F018E2AE");
            // The window count taken here shows that the absent attendee, who has no course, opens
            // no certificate.
            int windows = app.App.ShowViewStrategy.Windows.Count;
            list.View.CurrentObject = rows.Single(l => l.Lavoratore.Oid == absent.Oid);
            Assert.True(attestato.DoExecute());
            Assert.Equal(windows, app.App.ShowViewStrategy.Windows.Count);

            list.View.CurrentObject = rows.Single(l => l.Lavoratore.Oid == worker.Oid);
            Assert.True(attestato.DoExecute());
            var certificate = (DetailView)app.App.ShowViewStrategy.Windows.Last().View;
            var documento = (Documenti)certificate.CurrentObject;
            Assert.Equal(StatoDocumento.Approvato, documento.StatoDocumento);
            Assert.StartsWith("Attestato corso per " + worker.NomeLavoratore, documento.DescrizioneDocumento);
            AppFixture.SetValue(certificate, "Protocollo", Math.Abs(tag.GetHashCode()));
            certificate.ObjectSpace.CommitChanges();
            using (IObjectSpace check = app.App.CreateObjectSpace())
                Assert.Equal(documento.Oid, check.GetObjectByKey<Corso>(corso.Oid).Attestato.Oid);
        }

        [Fact]
        public void WorkersLinkedToAMandatoryCourseGetTheirExpiryRecomputed()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space);
            var tipo = space.CreateObject<TipoCorso>();
            tipo.TipoDelCorso = "Lavori in quota " + tag;
            var corso = space.CreateObject<Corso>();
            corso.TipoCorso = tipo;
            corso.ScadenzaAttestato = new DateTime(2032, 1, 15);
            corso.Lavoratore = worker;
            space.CommitChanges();
            Assert.Null(worker.ScadenzaAttestato);

            var workers = ((DetailView)Show(space, tipo).View).GetItems<DevExpress.ExpressApp.Editors.ListPropertyEditor>().Single(p => p.PropertyName == "CorsoObbligatorioPerLavoratore");
            Window popup = workers.Frame.GetController<XPVisiteMediche.Module.Win.MyLinkUnlinkController>().LinkAction.ShowPopupWindow();
            popup.View.CurrentObject = worker;
            Accept(popup);
            // Linking from the course type's side also sets the expiry, here 15 January 2032 taken
            // from the course.
            Assert.Equal(new DateTime(2032, 1, 15), worker.ScadenzaAttestato);
        }

        [Fact]
        public void TheMandatoryCoursesListShowsTheLastExecutionOfEachTypeFirst()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space);
            var dated = space.CreateObject<TipoCorso>();
            dated.TipoDelCorso = "Rischio chimico " + tag;
            var forLife = space.CreateObject<TipoCorso>();
            forLife.TipoDelCorso = "Formazione generale " + tag;
            // A type valid for life has no date in that column, as the last assert checks.
            forLife.ValevoleAVita = true;
            worker.CorsiObbligatoriDeiLavoratori.Add(dated);
            worker.CorsiObbligatoriDeiLavoratori.Add(forLife);
            // There are two executions of the same type, on 3 and 9 April. The DataScadenza column
            // must show the later one, 9 April.
            foreach (var day in new[] { 3, 9 })
            {
                var corso = space.CreateObject<Corso>();
                corso.TipoCorso = dated;
                corso.DataEsecuzioneCorso = new DateTime(2025, 4, day);
                corso.Lavoratore = worker;
            }
            space.CommitChanges();

            var courses = ((DetailView)Show(space, worker).View).GetItems<DevExpress.ExpressApp.Editors.ListPropertyEditor>().Single(p => p.PropertyName == "CorsiObbligatoriDeiLavoratori");
            var grid = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)courses.ListView.Editor).GridView;
            var column = grid.Columns["DataScadenza"];
            Assert.Equal(0, column.VisibleIndex);
            Assert.False(column.OptionsColumn.AllowEdit);
            var rows = courses.ListView.Objects.Cast<TipoCorso>().ToList();
            Assert.Equal(new DateTime(2025, 4, 9), grid.GetRowCellValue(rows.IndexOf(dated), column));
            // The text grid holds the date as its ToString text in the current culture, not as a
            // DateTime.
            Assert.Equal(new DateTime(2025, 4, 9).ToString(), courses.ListView.Grid.Rows[rows.IndexOf(dated)].Cells[0].Value);
            Assert.Null(grid.GetRowCellValue(rows.IndexOf(forLife), column));
        }

        Window Settings(out IObjectSpace space)
        {
            space = app.App.CreateObjectSpace();
            // Each call opens a new space, so reopening the screen reads the values that were
            // saved.
            return Show(space, ImpostazioniGlobali.GetInstance(space));
        }

        [Fact]
        public void SavedSettingsAreReadBackWhenTheScreenOpensAgain()
        {
            Window window = Settings(out IObjectSpace space);
            var settings = (ImpostazioniGlobali)window.View.CurrentObject;
            settings.TempPath = "/tmp/" + tag;
            settings.EMAIL_Mittente = tag + "@example.org";
            settings.AttivaMonitoraggioAllarmi = true;
            settings.PasswordSMS = "sms" + tag;
            space.CommitChanges();

            var again = (ImpostazioniGlobali)Settings(out IObjectSpace reopened).View.CurrentObject;
            Assert.Equal("/tmp/" + tag, again.TempPath);
            Assert.Equal(tag + "@example.org", again.EMAIL_Mittente);
            Assert.True(again.AttivaMonitoraggioAllarmi);
            // The flag is also written to the ini file; false is only the value used when the key
            // is missing.
            Assert.True(CALUtilities.CALHelperClass.CALIniFile.GetBool(CALUtilities.CALHelperClass.CALIniFileSection, "AttivaMonitoraggioAllarmi", false));
            Assert.Equal("sms" + tag, again.PasswordSMS);
            // Turns monitoring off again and saves it, because the flag persists in the settings
            // and in the ini file for later tests.
            again.AttivaMonitoraggioAllarmi = false;
            reopened.CommitChanges();
        }

        [Fact]
        public void CancellaRicezioneEmailDeletesEveryReceivedMail()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                space.CreateObject<RicezioneEmail>();
                space.CreateObject<RicezioneEmail>();
                space.CommitChanges();
            }
            // Deletes every RicezioneEmail, not only the two made here, so the check expects none
            // at all.
            Assert.True(Action<SimpleAction>(Settings(out _), "CancellaRecordRicezioneEmail").DoExecute());
            using (IObjectSpace check = app.App.CreateObjectSpace())
                Assert.Empty(check.GetObjects<RicezioneEmail>());
        }

        [Fact]
        public void AggiornaLavoratoriStampsTheCurrentCompanyAndGroup()
        {
            Guid worker, tipo;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Lavoratore w = Worker(space);
                // Both codes are cleared so that only the action can fill them.
                w.CodiceAzienda = null;
                var t = space.CreateObject<TipoCorso>();
                t.CodiceGruppo = null;
                space.CommitChanges();
                worker = w.Oid;
                tipo = t.Oid;
            }
            Assert.True(Action<SimpleAction>(Settings(out _), "AggiornaLavoratori").DoExecute());
            using (IObjectSpace check = app.App.CreateObjectSpace())
            {
                // Compares against the company and group of the current session.
                Assert.Equal(MyGlobalValues.CodiceAzienda.Value, check.GetObjectByKey<Lavoratore>(worker).CodiceAzienda.Oid);
                Assert.Equal(MyGlobalValues.GruppoAzienda.Value, check.GetObjectByKey<TipoCorso>(tipo).CodiceGruppo.Oid);
            }
        }

        [Fact]
        public void CreaPianoDeiContiMakesTheSevenGroupsOnlyOnce()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var company = space.CreateObject<Aziende>();
                company.Name = "Azienda " + tag;
                space.CommitChanges();
                MyGlobalValues.CodiceAzienda.Value = company.Oid; // the session works on a company with no ledger groups yet
            }
            try
            {
                SimpleAction crea = Action<SimpleAction>(Settings(out _), "CreaPianoDeiConti");
                crea.DoExecute();
                // The second run must add nothing, so the count below stays at 7.
                crea.DoExecute();
                using (IObjectSpace check = app.App.CreateObjectSpace())
                {
                    var groups = check.GetObjects<PianoDeiContiGruppi>(CriteriaOperator.Parse("CodiceAzienda.Oid = ?", MyGlobalValues.CodiceAzienda.Value));
                    Assert.Equal(7, groups.Count);
                    Assert.Contains("Costi (+) Ricavi (-) del Personale", groups.Select(g => g.Name));
                    // Deletes the groups made here. The cast selects the Delete overload that
                    // takes a list.
                    check.Delete((System.Collections.IList)groups.ToList());
                    check.CommitChanges();
                }
            }
            finally { Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA")); }
        }

        /// <summary>An Excel workbook with one sheet of inline-text rows.</summary>
        static string Workbook(params string[][] rows)
        {
            // A new Guid names each file, so workbooks do not collide in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // Writes one zip entry as UTF-8 text.
                void Add(string name, string xml) { using (var w = new StreamWriter(zip.CreateEntry(name).Open(), Encoding.UTF8)) w.Write(xml); }
                const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
                Add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"r1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add("xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Foglio1\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>");
                Add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"r1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Cell references are the letter 'A' + j and the 1-based row i + 1, so the third
                // value of the second row goes to "C2". The letters stop at 'Z', which limits a
                // row to 26 values.
                Add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>" + string.Concat(rows.Select((r, i) => "<row r=\"" + (i + 1) + "\">"
                    + string.Concat(r.Select((v, j) => "<c r=\"" + (char)('A' + j) + (i + 1) + "\" t=\"inlineStr\"><is><t>" + v + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            }
            return path;
        }

        [Fact]
        public void ImportaAziendeMakesASupplierOfEachRowWithATwoLetterCode()
        {
            // The header row comes first. "FO" is a two-letter code and makes a supplier, while
            // "XYZ" has three letters and is skipped.
            string file = Workbook(new[] { "Tipo", "Codice", "Ragione sociale" },
                new[] { "FO", "F" + tag, "Forniture Sanitarie Lombarde Srl", "Sede", "IT01234567890", "Via Roma 1", "Milano", "20100", "MI", "FSLCF" },
                new[] { "XYZ", "X" + tag, "Riga senza codice valido" });
            var import = Action<PopupWindowShowAction>(Settings(out _), "ImportaAziende");
            Window popup = import.ShowPopupWindow();
            ((IncassoRepartiPopUpImportExcel)popup.View.CurrentObject).PathFileExcel = file;
            Accept(popup);

            using (IObjectSpace check = app.App.CreateObjectSpace())
            {
                Aziende supplier = check.GetObjects<Aziende>(new BinaryOperator("Codice", "F" + tag)).Single();
                Assert.Equal("Forniture Sanitarie Lombarde Srl", supplier.Descrizione);
                // The name keeps only the first 25 characters of the business name: "Forniture
                // Sanitarie Lomba" is 9 + 1 + 9 + 1 + 5 = 25.
                Assert.Equal("Forniture Sanitarie Lomba", supplier.Name);
                Assert.Equal("FSLCF", supplier.C_Fiscale);
                Assert.True(supplier.Fornitore);
                Assert.Empty(check.GetObjects<Aziende>(new BinaryOperator("Codice", "X" + tag)));
            }
        }

        [Fact]
        public void AggiornaLavoratoreRecomputesTheCertificateExpiryOfEveryWorker()
        {
            Guid id;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Lavoratore worker = Worker(space);
                var tipo = space.CreateObject<TipoCorso>();
                tipo.TipoDelCorso = "Primo soccorso " + tag;
                worker.CorsiObbligatoriDeiLavoratori.Add(tipo);
                Assert.Null(worker.ScadenzaAttestato);
                var corso = space.CreateObject<Corso>();
                corso.TipoCorso = tipo;
                corso.StatoCorso = StatoCorso.Eseguito;
                corso.ScadenzaAttestato = new DateTime(2030, 5, 4);
                corso.Lavoratore = worker;
                // The action saves every worker: those other tests stored without the required user name get one.
                foreach (Lavoratore nameless in space.GetObjects<Lavoratore>().Where(w => string.IsNullOrEmpty(w.UserName)))
                    nameless.UserName = "u" + nameless.Oid.ToString("N");
                space.CommitChanges();
                id = worker.Oid;
            }
            // The action must carry the course's expiry, 4 May 2030, onto the worker.
            Assert.True(Action<SimpleAction>(Settings(out _), "AggiornaLavoratore").DoExecute());
            using (IObjectSpace check = app.App.CreateObjectSpace())
                Assert.Equal(new DateTime(2030, 5, 4), check.GetObjectByKey<Lavoratore>(id).ScadenzaAttestato);
        }
        [Fact]
        public void LabelsArePrintedForTheChosenItemsWithTheirPricePerKilo()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            // Price per kilo is price * 1000 / grams, so 1.5 * 1000 / 500 = 3 and 2 * 1000 / 250 =
            // 8. "Altro" does not end with the tag, so the criterion below leaves it out.
            foreach (var (title, price, grams) in new[] { ("Pasta " + tag, 1.5m, 500), ("Riso " + tag, 2m, 250), ("Altro", 9m, 100) })
            {
                var label = space.CreateObject<StampaEtichette>();
                label.TitoloEtichetta = title;
                label.PrezzoArticolo = price;
                label.Grammi = grams;
            }
            var report = space.CreateObject<DevExpress.Persistent.BaseImpl.ReportData>();
            report.ReportName = "Etichette " + tag;
            report.DataTypeName = typeof(StampaEtichette).FullName;
            // Binds the title label to TitoloEtichetta and the price label to PrezzoAlKG.
            report.Content = "labelTitolo.Text=TitoloEtichetta\nlabelPrezzo.Text=PrezzoAlKG";
            space.CommitChanges();
            Window window = Show(app.App.CreateObjectSpace(), typeof(StampaEtichette));
            ((ListView)window.View).CollectionSource.Criteria["chosen"] = CriteriaOperator.Parse("EndsWith(TitoloEtichetta, ?)", tag);
            var print = window.GetController<XPVisiteMediche.Module.Win.PrintListViewViewController>().ShowInReportAction;
            print.DoExecute(print.Items.Single(i => i.Caption == "Etichette " + tag));
            // The preview form's title is the report name, and Last takes the newest form with
            // that title.
            var preview = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Last(f => f.Text == "Etichette " + tag);
            string[] printed = preview.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The preview is closed before the asserts, so a failing assert does not leave it
            // open.
            preview.Close();
            // Each printed line holds the title, a tab, then the price per kilo.
            var perKilo = printed.Select(line => line.Split('\t')).ToDictionary(cells => cells[0], cells => decimal.Parse(cells[1]));
            Assert.Equal(new[] { "Pasta " + tag, "Riso " + tag }, perKilo.Keys.OrderBy(k => k));
            Assert.Equal(3m, perKilo["Pasta " + tag]);
            Assert.Equal(8m, perKilo["Riso " + tag]);
        }
    }
}
