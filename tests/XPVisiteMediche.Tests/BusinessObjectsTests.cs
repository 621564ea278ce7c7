using System;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using FileSystemData.BusinessObjects;
using TrialLicensing;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.PersistentClasses;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>The business objects of 001 on an in-memory store, behind the licence check.</summary>
    public class BusinessObjectsTests
    {
        readonly IDataLayer layer;
        readonly UnitOfWork uow;
        readonly GruppoAziende gruppo;
        readonly Aziende azienda;
        readonly Lavoratore worker;

        public BusinessObjectsTests()
        {
            // The business objects sit behind the licence check, so it is marked activated before
            // any of them is created.
            LicenseManager2.WriteActivated(true);
            // xUnit builds a new instance for every test, so each test gets its own empty
            // in-memory store, with the schema created on first use.
            layer = new SimpleDataLayer(XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore", AutoCreateOption.DatabaseAndSchema));
            uow = new UnitOfWork(layer);
            // These globals are shared, so they are reset here; otherwise values set by an earlier
            // test would carry into this one.
            MyGlobalValues.CodiceAzienda.Value = Guid.Empty;
            MyGlobalValues.CurrentUserOID.Value = Guid.Empty;
            MyGlobalValues.GruppoAzienda.Value = Guid.Empty;
            MyGlobalValues.MastroCliente.Value = null;
            CALHelperClass.CALSetCurrentWebSession(-1);
            gruppo = new GruppoAziende(uow) { Descrizione = "Gruppo" };
            azienda = new Aziende(uow) { Codice = "AZ1", Descrizione = "Azienda uno", GruppoAzienda = gruppo };
            worker = new Lavoratore(uow) { NomeLavoratore = "Rossi Mario", UserName = "mrossi" };
            // Committed so that lookups by Oid, such as stamping a record with the current company
            // or user, find these objects in the store.
            uow.CommitChanges();
            // Code that reads the current user's id now sees the worker.
            SecuritySystem.SetInstance(new LoggedOn(worker.Oid));
        }

        /// <summary>
        /// A minimal security strategy that exposes only an id. User is always null, so only the id
        /// can be read through it.
        /// </summary>
        class LoggedOn : ISecurityStrategyBase
        {
            public LoggedOn(Guid userId) { UserId = userId; }
            public object User { get { return null; } }
            public object UserId { get; }
        }

        [Fact]
        public void CompanyRecordsAreStampedWithUserCompanyAndGroup()
        {
            // Only the company and the user are set here. The group global stays reset, so the
            // group stamped on the record must come from the company's GruppoAzienda.
            MyGlobalValues.CodiceAzienda.Value = azienda.Oid;
            MyGlobalValues.CurrentUserOID.Value = worker.Oid;
            var email = new IndirizziEmail(uow);
            Assert.Same(azienda, email.CodiceAzienda);
            Assert.Same(gruppo, email.CodiceGruppo);
            Assert.Same(worker, email.CreatedBy);
        }

        [Fact]
        public void GroupRecordsAreStampedWithTheCurrentGroup()
        {
            // Records that belong to a group take the group global directly, with no company
            // involved.
            MyGlobalValues.GruppoAzienda.Value = gruppo.Oid;
            Assert.Same(gruppo, new FrequenzaVisita(uow).CodiceGruppo);
        }

        [Fact]
        public void ReferenceNumbersFollowEachOtherPerCounterAlsoInNestedUnits()
        {
            // Each counter numbers on its own. The next audit number is first + 1 even from a
            // nested unit, while the control-list counter still starts at 1 on a fresh store.
            int first = new AuditModelloOrganizzativo(uow).RiferimentoAudit;
            using (var nested = new NestedUnitOfWork(uow))
                Assert.Equal(first + 1, new AuditModelloOrganizzativo(nested).RiferimentoAudit);
            Assert.Equal(1, new ListaControlliPCritici(uow).RiferimentoPC);
        }

        [Fact]
        public void WebRecordsTakeTheWebSessionAndItsExternalUser()
        {
            // The user is committed so it can be found by query; new web records then take session
            // 7 and the external user whose SessioneWeb is 7.
            CALHelperClass.CALSetCurrentWebSession(7);
            var user = new UtenteEsternoWeb(uow) { SessioneWeb = 7 };
            uow.CommitChanges();
            Assert.Equal(7, new ElencoAutomezzi(uow).SessioneWeb);
            Assert.Same(user, new CollaboratoriAzienda(uow).AziendaAppartenenza);
        }

        [Fact]
        public void AppointmentWorkersAndSchedulerResourcesFollowEachOther()
        {
            var first = new Appuntamenti(uow);
            Assert.Equal(new[] { worker }, first.Lavoratori.Cast<Lavoratore>());
            var second = new Appuntamenti(uow);
            // The worker is removed from the list first, so it can only come back through the
            // ResourceId copied below. This shows the string and the list are kept in step both
            // ways.
            second.Lavoratori.Remove(worker);
            second.ResourceId = first.ResourceId;
            Assert.Equal(new[] { worker }, second.Lavoratori.Cast<Lavoratore>());
        }

        [Fact]
        public void VisitExpiryIsTheEarliestOfTheExecutedVisits()
        {
            // Only executed visits count. The open visit expires earlier, in 2029, yet the expiry
            // stays 1 May 2030.
            new VisitaMedica(uow) { Lavoratore = worker, ScadenzaVisita = new DateTime(2030, 5, 1), StatoVisitaMedica = StatoVisitaMedica.Eseguita };
            new VisitaMedica(uow) { Lavoratore = worker, ScadenzaVisita = new DateTime(2029, 5, 1), StatoVisitaMedica = StatoVisitaMedica.Aperta };
            worker.UpdateVisitaMedicaScadenzaVisita(false);
            Assert.Equal(new DateTime(2030, 5, 1), worker.ScadenzaVisitaMedica);
        }

        [Fact]
        public void CertificateExpiryComesFromTheMandatoryCourses()
        {
            var tipo = new TipoCorso(uow) { TipoDelCorso = "Antincendio" };
            worker.CorsiObbligatoriDeiLavoratori.Add(tipo);
            // While no executed course of a mandatory type exists, the certificate expiry stays
            // null.
            Assert.Null(worker.ScadenzaAttestato);
            new Corso(uow) { Lavoratore = worker, TipoCorso = tipo, StatoCorso = StatoCorso.Eseguito, ScadenzaAttestato = new DateTime(2031, 3, 1) };
            worker.UpdateCorsoScadenzaAttestato(false);
            Assert.Equal(new DateTime(2031, 3, 1), worker.ScadenzaAttestato);
            // With the only course expiring in 2031, the list of expired courses comes back empty.
            Assert.Equal(string.Empty, worker.MostraCorsiScaduti(30));
        }

        [Fact]
        public void VisitStateMachineMovesTheVisitBetweenStates()
        {
            var visita = new VisitaMedica(uow) { Lavoratore = worker };
            IStateMachine machine = visita.GetStateMachines().Single();
            // There is exactly one state machine; it starts at Aperta, and a transition writes its
            // marker into StatoVisitaMedica.
            Assert.Equal(StatoVisitaMedica.Aperta, machine.StartState.Marker);
            IState eseguita = machine.States.Single(s => Equals(s.Marker, StatoVisitaMedica.Eseguita));
            Assert.True(machine.ExecuteTransition(visita, eseguita));
            Assert.Equal(StatoVisitaMedica.Eseguita, visita.StatoVisitaMedica);
        }

        [Fact]
        public void PasswordIsKeptSaltedAndCheckedAgain()
        {
            worker.SetPassword("segreto");
            Assert.True(worker.ComparePassword("segreto"));
            Assert.False(worker.ComparePassword("altro"));
        }

        [Fact]
        public void TickingCustomerOpensTheCompanyAccountUnderTheCustomerLedger()
        {
            MyGlobalValues.MastroCliente.Value = "C";
            // The ledger code is stored padded with spaces and still matches the global "C".
            var mastro = new Mastri(uow) { CodiceMastro = "C  " };
            uow.CommitChanges();
            azienda.Cliente = true;
            // Ticking Cliente opens exactly one account, under the customer ledger and named after
            // the company's description.
            Conti conto = azienda.Conti.Single();
            Assert.Same(mastro, conto.Mastri);
            Assert.Equal("Azienda uno", conto.Name);
        }

        [Fact]
        public void ProtectedSenderIsFoundInTheProtectedList()
        {
            // The sender is stored in upper case and searched in lower case, so the match ignores
            // case.
            new ElencoEmailDaProteggere(uow) { MittenteEmail = "CAPO@DITTA.IT" };
            uow.CommitChanges();
            Assert.True(new ArchivioEmail(uow) { Mittente = "capo@ditta.it" }.MittenteProtettoDaPassword());
            Assert.False(new ArchivioEmail(uow) { Mittente = "altro@ditta.it" }.MittenteProtettoDaPassword());
        }

        [Fact]
        public void AttachedFileIsStoredAndExportedAgain()
        {
            // GetTempFileName creates both files empty, so the export overwrites a file that
            // already exists.
            string source = Path.GetTempFileName(), target = Path.GetTempFileName();
            File.WriteAllText(source, "contenuto");
            var doc = new Documenti(uow);
            doc.AggiugiDocumentoSingolo(source, "nota.txt");
            uow.CommitChanges();
            Assert.True(doc.EstraiPrimoDocumento(target));
            Assert.Equal("contenuto", File.ReadAllText(target));
        }

        [Fact]
        public void ArchivedMailIsKeptZippedAndRebuiltFromTheArchive()
        {
            // The zipped message is handled through CALMyTMPPAth, so that folder must exist first.
            Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
            string eml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".eml");
            // GeneraEmail rebuilds Body from the archived message, so the text of the HTML part
            // must show up in it.
            File.WriteAllText(eml, "From: a@b.it\r\nTo: c@d.it\r\nSubject: Prova\r\nContent-Type: text/html\r\n\r\n<p>Ordine confermato</p>\r\n");
            var mail = new ArchivioEmail(uow);
            mail.AggiugiDocumentoSingoloZIP(eml, "ArchivioEmail");
            uow.CommitChanges();
            mail.GeneraEmail();
            Assert.Contains("Ordine confermato", mail.Body);
        }

        [Fact]
        public void WorkerHasAttendedAClassroomOnceItsCourseIsRegisteredAndNoOther()
        {
            var aula = new AulaCorsi(uow);
            // Being among the classroom's participants is not enough; only a course that links the
            // worker to the classroom counts as attendance.
            aula.GestioneLavoratoriPartecipanti.Add(worker);
            uow.CommitChanges();
            Assert.False(worker.ControllaSeFrequentatoAulaCorso(aula));
            new Corso(uow) { Lavoratore = worker, AulaCorsoFrequentata = aula };
            uow.CommitChanges();
            Assert.True(worker.ControllaSeFrequentatoAulaCorso(aula));
            Assert.False(worker.ControllaSeFrequentatoAulaCorso(new AulaCorsi(uow)));
        }

        /// <summary>
        /// Uses the settings singleton, with the same rounding step and tolerance for entry and
        /// exit. It is committed so other units of work read the same values.
        /// </summary>
        ImpostazioniGlobali Settings(int step, int tolerance)
        {
            ImpostazioniGlobali settings = ImpostazioniGlobali.GetInstance(new XPObjectSpace(uow));
            settings.ArrotondamentoOrarioEntrata = settings.ArrotondamentoOrarioUscita = step;
            settings.TolleranzaOrarioEntrata = settings.TolleranzaOrarioUscita = tolerance;
            uow.CommitChanges();
            return settings;
        }

        [Fact]
        public void ClockTimesAreRoundedAndTheEntryJoinsTheDaysStandardHours()
        {
            // With a 15-minute step and 5 minutes' tolerance, 08:03 rounds to 08:00 and 17:58 to
            // 18:00, which gives 10 hours.
            Settings(15, 5);
            var giorno = new OreOrdinarie(uow) { Lavoratore = worker, DataPrestazione = new DateTime(2024, 3, 4), OreStandard = 8 };
            uow.CommitChanges();
            var entry = new PresenzeGiorno(uow) { Lavoratore = worker, Reparto = new Reparto(uow) };
            entry.EndOn = new DateTime(2024, 3, 4, 17, 58, 0);
            entry.StartOn = new DateTime(2024, 3, 4, 8, 3, 0);
            Assert.Equal(10, entry.OreLavorate);
            // On commit the entry joins the OreOrdinarie record for the same worker and day.
            uow.CommitChanges();
            Assert.Same(giorno, entry.OreOrdinarie);
        }

        [Fact]
        public void HolidayAccrualUsesTheCostRecordValidOnTheDay()
        {
            // On 4 March the record valid from 1 March applies, the latest start not after the
            // day. That gives 8 hours × 0.2 = 1.6.
            new CostoOrarioLavoratore(uow) { Lavoratore = worker, DataInizioValidita = new DateTime(2024, 1, 1), Ferie = 0.1m };
            new CostoOrarioLavoratore(uow) { Lavoratore = worker, DataInizioValidita = new DateTime(2024, 3, 1), Ferie = 0.2m };
            new CostoOrarioLavoratore(uow) { Lavoratore = worker, DataInizioValidita = new DateTime(2024, 4, 1), Ferie = 0.3m };
            uow.CommitChanges();
            var giorno = new OreOrdinarie(uow) { Lavoratore = worker, DataPrestazione = new DateTime(2024, 3, 4), OreStandard = 8 };
            Assert.Equal(1.6m, giorno.FerieMaturate);
        }

        [Fact]
        public void AttendanceOfADayWithoutStandardHoursIsNotSaved()
        {
            Settings(15, 5);
            // No OreOrdinarie exists for 5 March, so the commit is refused with a
            // UserFriendlyException.
            new PresenzeGiorno(uow) { Lavoratore = worker, DataPrestazione = new DateTime(2024, 3, 5) };
            Assert.Throws<UserFriendlyException>(() => uow.CommitChanges());
        }

        [Fact]
        public void RosterEntriesShareTheirWorkerThroughTheResourceString()
        {
            var first = new TabellaOrario(uow) { NomeLavoratore = worker };
            // The worker reaches the second entry only through the copied ResourceId string.
            var second = new TabellaOrario(uow) { ResourceId = first.ResourceId };
            Assert.Same(worker, second.NomeLavoratore);
        }

        [Fact]
        public void ReminderTimeSurvivesTheReminderXml()
        {
            var alarm = new DateTime(2024, 6, 1, 9, 45, 0);
            // With a start of 10:00 and a 15-minute reminder, the alarm is 09:45; copying the XML
            // alone must give the same time back.
            var first = new Appuntamenti(uow) { StartOn = alarm.AddMinutes(15), RemindIn = TimeSpan.FromMinutes(15) };
            first.AlarmTime = alarm;
            var second = new Appuntamenti(uow) { ReminderInfoXml = first.ReminderInfoXml };
            Assert.Equal(alarm, second.AlarmTime);
        }

        [Fact]
        public void AReminderTimePickedOnAnAppointmentSetsItsAlarmWhenItIsSaved()
        {
            var start = new DateTime(2024, 6, 1, 10, 0, 0);
            var appointment = new Appuntamenti(uow) { StartOn = start, EndOn = start.AddHours(1) };
            // The 15-minute item of the postpone list sets the alarm only on commit: 10:00 − 15
            // min = 09:45.
            appointment.ReminderTime = appointment.PostponeTimeList.Single(p => p.RemindIn == TimeSpan.FromMinutes(15));
            uow.CommitChanges();
            Assert.Equal(start.AddMinutes(-15), appointment.AlarmTime);
            Assert.Equal(TimeSpan.FromMinutes(15), appointment.RemindIn);
        }

        [Fact]
        public void SuspendingADocumentStampsTheDate()
        {
            // Setting the state to Sospeso stamps today's date.
            var doc = new Documenti(uow) { StatoDocumento = StatoDocumento.Sospeso };
            Assert.Equal(DateTime.Today, doc.DataSospensioneDocumento.Date);
        }

        [Fact]
        public void DocumentsOfARecordAreDeletedWithIt()
        {
            var visita = new VisitaMedica(uow) { Lavoratore = worker };
            visita.Documenti.Add(new Documenti(uow));
            uow.CommitChanges();
            visita.Delete();
            uow.CommitChanges();
            // With a null criteria FindObject returns any Documenti, so null means the aggregated
            // document was deleted along with the visit.
            Assert.Null(uow.FindObject<Documenti>(null));
        }

        [Fact]
        public void ClosingTakesTheOpeningFloatFromTheDrawersLastSlip()
        {
            var slip = new StampaDistintaVersamento(uow);
            // Both closings share one slip. A new Cassa01 closing must take 150 from its own
            // drawer, not 90 from Cassa02.
            new ChiusuraCasse(uow) { Cassetto = Cassetto.Cassa01, MonetaFinale = 150, StampeDistinta = slip };
            new ChiusuraCasse(uow) { Cassetto = Cassetto.Cassa02, MonetaFinale = 90, StampeDistinta = slip };
            uow.CommitChanges();
            Assert.Equal(150, new ChiusuraCasse(uow) { Cassetto = Cassetto.Cassa01 }.MonetaPrecedente);
        }

        [Fact]
        public void DepositSlipAddsUpItsClosings()
        {
            var slip = new StampaDistintaVersamento(uow);
            // The slip adds up 5 + 7 = 12 vouchers and 1 + 2 = 3 other values, and takes its date
            // from the later closing, 3 January.
            new ChiusuraCasse(uow) { DataChiusura = new DateTime(2024, 1, 2), BuoniSconto = 5, AltriValori1 = 1, StampeDistinta = slip };
            new ChiusuraCasse(uow) { DataChiusura = new DateTime(2024, 1, 3), BuoniSconto = 7, AltriValori2 = 2, StampeDistinta = slip };
            Assert.Equal(12, slip.TotaleBuoniScontoChiusureSingole);
            Assert.Equal(3, slip.TotaleAltriValoriChiusureSingole);
            Assert.Equal(new DateTime(2024, 1, 3), slip.DataChiusura);
        }

        [Fact]
        public void WeeklyBudgetSplitsTheAmountsByWeekday()
        {
            var week = new BudgetSettimana(uow);
            // 4 March 2024 is a Monday and 5 March a Tuesday. Monday's share is 300 / (300 + 100)
            // = 75%.
            week.BudgetSettimanaReparto.Add(new BudgetSettimanaReparto(uow) { DataIncasso = new DateTime(2024, 3, 4), Importo = 300 });
            week.BudgetSettimanaReparto.Add(new BudgetSettimanaReparto(uow) { DataIncasso = new DateTime(2024, 3, 5), Importo = 100 });
            Assert.Equal(300, week.Lunedi);
            Assert.Equal(75, week.LunediPerc);
        }

        [Fact]
        public void ProductivityNetsTakingsOfVatForTheLabourCostShare()
        {
            var reparto = new Reparto(uow) { IVAPercentuale = 22 };
            // 1220 / 1.22 = 1000 net of VAT, and 250 / 1000 = 25% labour-cost share.
            var riga = new ProduttivitaReparti(uow) { Reparto = reparto, IncassoIvato = 1220, CostoTotaleLavoroReparto = 250 };
            Assert.Equal(1000, riga.IncassoNOIVA);
            Assert.Equal(25, riga.IncidenzaCostoLavoro);
        }

        [Fact]
        public void PaymentLineMustBeOnTheFinancialLedger()
        {
            // A line counts as financial only when its account's ledger code equals this global:
            // "F" passes, "K" does not.
            MyGlobalValues.CodiceMastroFinanziario.Value = "F";
            var banca = new Conti(uow) { Mastri = new Mastri(uow) { CodiceMastro = "F" } };
            var costo = new Conti(uow) { Mastri = new Mastri(uow) { CodiceMastro = "K" } };
            Assert.True(new MovimentoIncassoPagamento(uow) { MovimentoSuConto = banca }.MovimentoSuContoFinanzirio);
            Assert.False(new MovimentoIncassoPagamento(uow) { MovimentoSuConto = costo }.MovimentoSuContoFinanzirio);
        }

        [Fact]
        public void AccountBalanceCountsOnlyPaidLines()
        {
            // The custom criteria functions are registered process-wide, so they are registered
            // only once across tests.
            if (CriteriaOperator.GetCustomFunction("MastroClienti") == null)
            {
                MyMastroClientiFunction.Register();
                MyMastroFornitoriFunction.Register();
                MyMastroAltriFunction.Register();
            }
            MyGlobalValues.MastroCliente.Value = "C";
            MyGlobalValues.MastroFornitore.Value = "F";
            MyGlobalValues.MastroAltri.Value = "A";
            var banca = new Conti(uow) { Mastri = new Mastri(uow) { CodiceMastro = "B" } };
            banca.IncassiPagamenti.Add(new MovimentoIncassoPagamento(uow) { ImportoEntrata = 100, DataIncassoPagamento = new DateTime(2024, 2, 1) });
            banca.IncassiPagamenti.Add(new MovimentoIncassoPagamento(uow) { ImportoUscita = 30, DataIncassoPagamento = new DateTime(2024, 2, 2) });
            // This line has no payment date, so it is left out of the balance: 100 − 30 = 70.
            banca.IncassiPagamenti.Add(new MovimentoIncassoPagamento(uow) { ImportoEntrata = 500 });
            Assert.Equal(70, banca.Saldo);
        }

        [Fact]
        public void SavedSettingsAreWrittenToTheIniFileAndCannotBeDeleted()
        {
            // A fresh INI folder keeps the file written by this save apart from other tests.
            CALHelperClass.CALMyINIPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            ImpostazioniGlobali settings = Settings(15, 5);
            settings.TempPath = "/tmp/xp";
            uow.CommitChanges();
            Assert.Equal("/tmp/xp", new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini").GetString("GENERAL", "TempPath", null));
            // The settings record cannot be deleted; the attempt throws a UserFriendlyException.
            Assert.Throws<UserFriendlyException>(() => settings.Delete());
        }

        [Fact]
        public void ChecklistKeepsTheManualPriceOfItsCreation()
        {
            // The price is copied into the checklist when it is created; it is read back through a
            // separate unit of work to prove it was stored.
            Settings(15, 5).PrezzoManualeHACCP = 49.5;
            uow.CommitChanges();
            Guid oid = new CheckListManualeHACCPonLine(uow).Oid;
            uow.CommitChanges();
            using (var reread = new UnitOfWork(layer))
                Assert.Equal(49.5, reread.GetObjectByKey<CheckListManualeHACCPonLine>(oid).PrezzoManuale);
        }

        [Fact]
        public void IndexedDocumentIsFoundByItsDescription()
        {
            var doc = new Documenti(uow) { DescrizioneDocumento = "Contratto fornitura latte" };
            // Committed before indexing, so the index holds the saved Oid, returned as a string.
            uow.CommitChanges();
            doc.IndicizzaDocumento();
            Assert.Contains(doc.Oid.ToString(), XPVisiteMediche.Module.LuceneNet.LuceneSearch.Search("fornitura").Cast<string>());
        }

        [Fact]
        public void HoursPopUpTakesTheWorkersWeekAndWarnsOnLongPeriods()
        {
            worker.Lunedi = 8;
            var popup = OreOrdinariePopUpGestioneAction.GetInstance(uow);
            popup.Lavoratore = worker;
            popup.DataInizio = new DateTime(2024, 1, 1);
            // 1 January to 1 March 2024 spans 60 days; for it GiorniTraDate is false.
            popup.DataFine = new DateTime(2024, 3, 1);
            Assert.Equal(8, popup.Lunedi);
            Assert.False(popup.GiorniTraDate);
        }

        [Fact]
        public void AttachedImagesAreMergedIntoOnePdf()
        {
            // Conversion works through CALMyTMPPAth, which must exist.
            Directory.CreateDirectory(CALHelperClass.CALMyTMPPAth);
            string image = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png"), pdf = Path.ChangeExtension(image, ".pdf");
            using (var bitmap = new System.Drawing.Bitmap(40, 20)) bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            var doc = new Documenti(uow);
            doc.AggiugiDocumentoSingolo(image, "foto.png");
            uow.CommitChanges();
            Assert.True(doc.ConvertiImmaginiInPDF(pdf));
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        [Fact]
        public void CommittedObjectsAreReadBackFromTheDataSourceFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string cs = "XpoProvider=InMemoryDataStore;Data Source=" + file;
            using (var first = new UnitOfWork(new SimpleDataLayer(XpoDefault.GetConnectionProvider(cs, AutoCreateOption.DatabaseAndSchema))))
            {
                new GruppoAziende(first) { Descrizione = "Salvato" };
                first.CommitChanges();
            }
            // A store is kept per file for the process: a copy of the file stands for the next start.
            string copy = file + ".copy.xml";
            // The copy is read through a new connection, which shows the committed object reached
            // the file.
            File.Copy(file, copy);
            cs = "XpoProvider=InMemoryDataStore;Data Source=" + copy;
            using (var second = new UnitOfWork(new SimpleDataLayer(XpoDefault.GetConnectionProvider(cs, AutoCreateOption.DatabaseAndSchema))))
                Assert.Equal("Salvato", second.FindObject<GruppoAziende>(null).Descrizione);
        }
    }
}
