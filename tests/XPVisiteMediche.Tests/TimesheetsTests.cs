/*
 * Exercises the timesheet features through their actions and views: monthly standard hours,
 * absences and attendance, department changes, clock-time rounding, shift templates and rosters on
 * the scheduler, Excel export and import, productivity, weekly budget and pivots. Most tests build
 * their own worker and department with Worker and Days, named with tag, commit them, and only then
 * open the view with Show, because a new view loads from the database. Actions are found by id
 * among active controllers with Action, popup fields are set from the popup's own object space,
 * and results are read back in a fresh object space after Accept.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.PivotGrid.Win;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraScheduler;
using TrialLicensing;
using XPVisiteMediche.Module;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>Standard hours, shifts, the schedulers, productivity and budget, through their controllers.</summary>
    public class TimesheetsTests : LoggedOnTests
    {

        public TimesheetsTests(AppFixture app) : base(app) { }

        /// <summary>The class's list view in its own window, shown with the given list editor (null: the default one).</summary>
        ListView Show(Type type, Type editorType = null)
        {
            // The list view gets its own object space, so it loads whatever was committed before
            // this call.
            var view = app.App.CreateListView(app.App.CreateObjectSpace(), type, true);
            var model = (ModelNode)view.Model;
            // EditorType is swapped only around app.Show, where the view's editor is built;
            // restoring the old value right after keeps later views of the class on their usual
            // editor, and null keeps the default one.
            Type old = model.GetValue<Type>("EditorType");
            model.SetValue("EditorType", editorType);
            app.Show(view);
            model.SetValue("EditorType", old);
            return view;
        }

        new static T Action<T>(Frame frame, string id) where T : ActionBase
        {
            // Hides the base class's Action; only active controllers are searched, so an action of
            // a controller that is off for this view is not found and First throws
            // InvalidOperationException.
            return frame.Controllers.Where(c => c.Active).SelectMany(c => c.Actions).OfType<T>().First(a => a.Id == id);
        }

        /// <summary>An Excel workbook file whose second sheet holds the given rows (text or numbers by column).</summary>
        static string Workbook(params object[][] rows)
        {
            // A unique .xlsx in the temp folder; the caller deletes it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // Each row becomes a row element numbered from 1 and each non-null value a cell whose
            // reference is a column letter from its index plus the row number, so the value at
            // index 6 of the second row lands in G2; null values leave a gap. Strings are inline
            // strings and numbers use invariant culture, so 150.5 is stored as 150.5 on any
            // machine. Letters run from A to Z only, enough for the 15 columns used here.
            string Sheet(object[][] data) => "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + string.Concat(data.Select((r, i) => "<row r=\"" + (i + 1) + "\">"
                + string.Concat(r.Select((v, c) => v == null ? "" : "<c r=\"" + (char)('A' + c) + (i + 1) + "\"" + (v is string ? " t=\"inlineStr\"><is><t>" + v + "</t></is></c>" : "><v>" + Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) + "</v></c>"))) + "</row>")) + "</sheetData></worksheet>";
            // The smallest package this two-sheet workbook needs: content types, the root
            // relationship, a workbook listing an empty first sheet and the data sheet second, and
            // the workbook's relationships to both sheet files.
            var parts = new[]
            {
                Tuple.Create("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/><Override PartName=\"/xl/worksheets/sheet2.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>"),
                Tuple.Create("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>"),
                Tuple.Create("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Riepilogo\" sheetId=\"1\" r:id=\"rId1\"/><sheet name=\"Incassi\" sheetId=\"2\" r:id=\"rId2\"/></sheets></workbook>"),
                Tuple.Create("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/><Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet2.xml\"/></Relationships>"),
                Tuple.Create("xl/worksheets/sheet1.xml", Sheet(new object[0][])),
                Tuple.Create("xl/worksheets/sheet2.xml", Sheet(rows)),
            };
            // UTF8Encoding(false) writes no byte order mark; each entry's writer is disposed
            // before the next entry is created.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(part.Item1).Open(), new UTF8Encoding(false))) w.Write(part.Item2);
            return path;
        }

        Lavoratore Worker(IObjectSpace space, double hours)
        {
            // A new worker with Monday to Friday set to the given hours, a user name and a fresh
            // department, both named with tag; nothing is committed here.
            var worker = space.CreateObject<Lavoratore>();
            worker.NomeLavoratore = "Lavoratore " + tag;
            worker.UserName = "u" + tag;
            worker.Lunedi = worker.Martedi = worker.Mercoledi = worker.Giovedi = worker.Venerdi = hours;
            worker.Reparto = space.CreateObject<Reparto>();
            worker.Reparto.Nome = "Reparto " + tag;
            return worker;
        }

        /// <summary>The worker's standard hours of the days from the first, as Genera Mese makes them.</summary>
        static OreOrdinarie[] Days(IObjectSpace space, Lavoratore worker, DateTime first, int count, double hours)
        {
            // One OreOrdinarie per day for count consecutive days from first, each with the given
            // hours: a first day of the 6th and count 2 gives the 6th and 7th. Uncommitted, like
            // Worker.
            return Enumerable.Range(0, count).Select(i =>
            {
                var ore = space.CreateObject<OreOrdinarie>();
                ore.Lavoratore = worker;
                ore.DataPrestazione = first.AddDays(i);
                ore.OreStandard = hours;
                return ore;
            }).ToArray();
        }

        PresenzeGiorno[] Presences(Lavoratore worker)
        {
            // A fresh object space so only committed rows are seen, ordered by date and then type,
            // so two rows on one day come out in a fixed order in the joined strings the tests
            // compare.
            return app.App.CreateObjectSpace().GetObjects<PresenzeGiorno>(CriteriaOperator.Parse("Lavoratore = ?", worker.Oid)).OrderBy(p => p.DataPrestazione).ThenBy(p => p.TipoPrestazione).ToArray();
        }

        /// <summary>
        /// Genera Mese is expected to make one row per day of the current month, e.g. 30 rows in a
        /// 30-day month, with 0 hours on Saturdays and Sundays and the worker's 8 on other days;
        /// Cancella Mese then leaves none in a fresh space.
        /// </summary>
        [Fact]
        public void GeneraMeseMakesADayOfStandardHoursForEachWorkerAndCancellaMeseDeletesTheMonth()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            Action<SimpleAction>(view.Frame, "GeneraMese1").DoExecute();

            // The original object space loads the rows the action committed.
            var days = space.GetObjects<OreOrdinarie>(CriteriaOperator.Parse("Lavoratore = ?", worker.Oid));
            Assert.Equal(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month), days.Count);
            Assert.All(days, d => Assert.Equal(d.DataPrestazione.DayOfWeek == DayOfWeek.Saturday || d.DataPrestazione.DayOfWeek == DayOfWeek.Sunday ? 0 : 8, d.OreStandard));

            Action<SimpleAction>(view.Frame, "CancellaMese1").DoExecute();
            Assert.Empty(app.App.CreateObjectSpace().GetObjects<OreOrdinarie>(CriteriaOperator.Parse("Lavoratore = ?", worker.Oid)));
        }

        /// <summary>
        /// The absence range covers both days but is added only where no attendance exists: the
        /// first day keeps its Lavoro row, the second gets Assente with the worker's 8 standard
        /// hours.
        /// </summary>
        [Fact]
        public void AggiungiAssenzaAddsTheAbsenceOnTheDaysWithoutAttendanceOnly()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 4, 6), 2, 8);
            space.CommitChanges();
            var present = space.CreateObject<PresenzeGiorno>();
            present.Lavoratore = worker;
            present.DataPrestazione = days[0].DataPrestazione;
            present.TipoPrestazione = TipoPrestazionePresenze.Lavoro;
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            view.CurrentObject = view.ObjectSpace.GetObjectByKey<OreOrdinarie>(days[0].Oid);
            // The popup starts with the worker of the focused row, which the next assertion
            // checks.
            Window popup = Action<PopupWindowShowAction>(view.Frame, "OreOrdinarieAggiungiAssenza").ShowPopupWindow();
            var assenza = (PopUpPresenzeGiornoInserisciAssenze)popup.View.CurrentObject;
            Assert.Equal(worker.Oid, assenza.Lavoratore.Oid);
            assenza.DataInizio = days[0].DataPrestazione;
            assenza.DataFine = days[1].DataPrestazione;
            assenza.TipoAssenza = TipoPrestazionePresenze.Assente;
            Accept(popup);

            var presences = Presences(worker);
            Assert.Equal("Lavoro Assente", string.Join(" ", presences.Select(p => p.TipoPrestazione)));
            Assert.Equal(days[1].DataPrestazione, presences[1].DataPrestazione);
            Assert.Equal(8, presences[1].InputOreDiretto);
        }

        /// <summary>
        /// The list's object space holds an unsaved edit of 5 hours when the popup adds the
        /// absence; afterwards the edit is still 5 and still unsaved, so accepting the popup
        /// neither saved nor reloaded the list's changes.
        /// </summary>
        [Fact]
        public void InserisciAssenzeOnTheAttendanceListAddsTheAbsenceAndLeavesTheListsEditsUnsaved()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 4, 27), 2, 8);
            space.CommitChanges();
            var present = space.CreateObject<PresenzeGiorno>();
            present.Lavoratore = worker;
            present.DataPrestazione = days[0].DataPrestazione;
            present.TipoPrestazione = TipoPrestazionePresenze.Lavoro;
            space.CommitChanges();
            ListView view = Show(typeof(PresenzeGiorno));
            var edited = view.ObjectSpace.GetObjectByKey<PresenzeGiorno>(present.Oid);
            edited.InputOreDiretto = 5;
            Window popup = Action<PopupWindowShowAction>(view.Frame, "InserisciAssenze").ShowPopupWindow();
            var assenza = (PopUpPresenzeGiornoInserisciAssenze)popup.View.CurrentObject;
            assenza.Lavoratore = popup.View.ObjectSpace.GetObjectByKey<Lavoratore>(worker.Oid);
            assenza.DataInizio = assenza.DataFine = days[1].DataPrestazione;
            assenza.TipoAssenza = TipoPrestazionePresenze.Assente;
            Accept(popup);

            Assert.Equal("Lavoro Assente", string.Join(" ", Presences(worker).Select(p => p.TipoPrestazione)));
            Assert.Equal(5, edited.InputOreDiretto);
            Assert.True(view.ObjectSpace.IsModified);
        }

        /// <summary>
        /// The quick-entry popup with a date and 3 hours creates exactly one attendance row for
        /// that day holding the 3 hours.
        /// </summary>
        [Fact]
        public void InserisciVeloceEntersTheHoursOfTheDay()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 4, 13), 1, 8);
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            view.CurrentObject = view.ObjectSpace.GetObjectByKey<OreOrdinarie>(days[0].Oid);
            Window popup = Action<PopupWindowShowAction>(view.Frame, "OreOrdinarieInserimentoVeloceOre").ShowPopupWindow();
            var veloce = (OreOrdinariePopUpInserisciVeloce)popup.View.CurrentObject;
            veloce.DataInizio = days[0].DataPrestazione;
            veloce.OreDataInizio = 3;
            Accept(popup);

            var presence = Presences(worker).Single();
            Assert.Equal(days[0].DataPrestazione, presence.DataPrestazione);
            Assert.Equal(3, presence.InputOreDiretto);
        }

        /// <summary>
        /// The action with id ActionId opens the attendance of the focused row's worker and date in
        /// a new window.
        /// </summary>
        [Fact]
        public void TheDaysAttendanceOpensForTheWorkerAndDayOfTheRow()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 4, 20), 1, 8);
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            view.CurrentObject = view.ObjectSpace.GetObjectByKey<OreOrdinarie>(days[0].Oid);
            Action<SimpleAction>(view.Frame, "ActionId").DoExecute();
            var opened = (PresenzeGiorno)app.App.ShowViewStrategy.Windows.Last().View.CurrentObject;
            Assert.Equal(worker.Oid, opened.Lavoratore.Oid);
            Assert.Equal(days[0].DataPrestazione, opened.DataPrestazione);
        }

        /// <summary>
        /// Three days in the old department; changing from the second to the third day leaves the
        /// first in the old one, so the names read old, new, new in date order.
        /// </summary>
        [Fact]
        public void CambioRepartoMovesTheAttendanceOfTheChosenDatesOnly()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 5, 4), 3, 8);
            var nuovo = space.CreateObject<Reparto>();
            nuovo.Nome = "Nuovo " + tag;
            space.CommitChanges();
            foreach (var day in days)
            {
                var p = space.CreateObject<PresenzeGiorno>();
                p.Lavoratore = worker;
                p.DataPrestazione = day.DataPrestazione;
                p.Reparto = worker.Reparto;
            }
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            view.CurrentObject = view.ObjectSpace.GetObjectByKey<OreOrdinarie>(days[0].Oid);
            Window popup = Action<PopupWindowShowAction>(view.Frame, "CambioRepartopopupAction1").ShowPopupWindow();
            var cambio = (OreOrdinariePopUpCambioRepartoLavoro)popup.View.CurrentObject;
            // Popup fields are set with objects loaded by key from the popup's own object space,
            // the one its object lives in.
            IObjectSpace popupSpace = ((ObjectView)popup.View).ObjectSpace;
            cambio.Lavoratore = popupSpace.GetObjectByKey<Lavoratore>(worker.Oid);
            cambio.DataInizio = days[1].DataPrestazione;
            cambio.DataFine = days[2].DataPrestazione;
            cambio.RepartoVecchio = popupSpace.GetObjectByKey<Reparto>(worker.Reparto.Oid);
            cambio.RepartoNuovo = popupSpace.GetObjectByKey<Reparto>(nuovo.Oid);
            Accept(popup);

            Assert.Equal(new[] { worker.Reparto.Nome, nuovo.Nome, nuovo.Nome }, Presences(worker).Select(p => p.Reparto.Nome));
        }

        /// <summary>
        /// Rounding to 15 minutes with a 5 minute tolerance at both ends: the focused row's 8:03
        /// entry becomes 8:00 and its 16:58 exit 17:00, shown in the popup and then saved; the
        /// second row starts 7 minutes past 8, more than the tolerance. The settings stay
        /// committed; the next test restores the same values.
        /// </summary>
        [Fact]
        public void NormalizzaDataRoundsTheClockTimesWithTheTolerancesAndRefillsThePopupFromTheFocusedRow()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var settings = ImpostazioniGlobali.GetInstance(space);
            settings.ArrotondamentoOrarioEntrata = settings.ArrotondamentoOrarioUscita = 15;
            settings.TolleranzaOrarioEntrata = settings.TolleranzaOrarioUscita = 5;
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 5, 11), 2, 8);
            space.CommitChanges();
            var clock = days.Select((d, i) =>
            {
                var p = space.CreateObject<PresenzeGiorno>();
                p.Lavoratore = worker;
                p.DataPrestazione = d.DataPrestazione;
                p.StartOn = d.DataPrestazione.AddHours(8).AddMinutes(3 + 4 * i);
                p.EndOn = d.DataPrestazione.AddHours(16).AddMinutes(58);
                return p;
            }).ToArray();
            space.CommitChanges();
            // The popup's values come from the row focused in this grid.
            ListView view = Show(typeof(PresenzeGiorno), typeof(GridListEditor));
            view.CollectionSource.Criteria["Lavoratore"] = CriteriaOperator.Parse("Lavoratore = ?", worker.Oid);
            view.CurrentObject = view.ObjectSpace.GetObjectByKey<PresenzeGiorno>(clock[0].Oid);
            Window popup = Action<PopupWindowShowAction>(view.Frame, "NormalizzaData").ShowPopupWindow();
            var normalizza = (PopUpNormalizzaData)popup.View.CurrentObject;
            Assert.Equal(clock[0].DataPrestazione.AddHours(8), normalizza.OraInizioNormalizzata);
            Assert.Equal(clock[0].DataPrestazione.AddHours(17), normalizza.OraFineNormalizzata);
            Accept(popup);

            var saved = app.App.CreateObjectSpace().GetObjectByKey<PresenzeGiorno>(clock[0].Oid);
            Assert.Equal(clock[0].DataPrestazione.AddHours(8), saved.OraInizio);
            Assert.Equal(clock[0].DataPrestazione.AddHours(17), saved.OraFine);
            // After accepting, the popup's raw start equals the start of the row focused in the
            // list.
            Assert.Equal(((PresenzeGiorno)view.CurrentObject).StartOn, normalizza.OraInizio);
        }

        /// <summary>
        /// Whole hours with 15 minutes of tolerance: 8:50 is 10 minutes before 9:00 and 17:10 is 10
        /// minutes after 17:00, so the saved times are 9:00 and 17:00.
        /// </summary>
        [Fact]
        public void NormalizzaDataRoundsToWholeHoursWithinTheToleranceAndIsAcceptedOnTheLastRow()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var settings = ImpostazioniGlobali.GetInstance(space);
            settings.ArrotondamentoOrarioEntrata = settings.ArrotondamentoOrarioUscita = 60;
            settings.TolleranzaOrarioEntrata = settings.TolleranzaOrarioUscita = 15;
            Lavoratore worker = Worker(space, 8);
            DateTime day = Days(space, worker, new DateTime(2026, 5, 18), 1, 8).Single().DataPrestazione;
            space.CommitChanges();
            var clock = space.CreateObject<PresenzeGiorno>();
            clock.Lavoratore = worker; clock.DataPrestazione = day;
            clock.StartOn = day.AddHours(8).AddMinutes(50); clock.EndOn = day.AddHours(17).AddMinutes(10);
            space.CommitChanges();
            try
            {
                ListView view = Show(typeof(PresenzeGiorno), typeof(GridListEditor));
                view.CollectionSource.Criteria["Lavoratore"] = CriteriaOperator.Parse("Lavoratore = ?", worker.Oid);
                view.CurrentObject = view.ObjectSpace.GetObjectByKey<PresenzeGiorno>(clock.Oid);
                Accept(Action<PopupWindowShowAction>(view.Frame, "NormalizzaData").ShowPopupWindow());
                var saved = app.App.CreateObjectSpace().GetObjectByKey<PresenzeGiorno>(clock.Oid);
                Assert.Equal(day.AddHours(9), saved.OraInizio);
                Assert.Equal(day.AddHours(17), saved.OraFine);
            }
            finally
            {
                // Puts back 15 minute rounding and 5 minute tolerance, even when an assertion
                // fails, so later tests do not run with hourly rounding.
                settings.ArrotondamentoOrarioEntrata = settings.ArrotondamentoOrarioUscita = 15;
                settings.TolleranzaOrarioEntrata = settings.TolleranzaOrarioUscita = 5;
                space.CommitChanges();
            }
        }

        TurniLavoro Template(IObjectSpace space, TurniLavoroRisorse risorsa, TipiTurnoLavoro tipo, DateTime start, int hours)
        {
            // A shift template for a resource and shift type, starting at start and lasting the
            // given hours.
            var turno = space.CreateObject<TurniLavoro>();
            turno.Nome = risorsa;
            turno.TipoTurno = tipo;
            turno.StartOn = start;
            turno.EndOn = start.AddHours(hours);
            return turno;
        }

        /// <summary>
        /// Of the three templates only the first has the chosen type and the same weekday as the
        /// selected day: the second has the same type on the day before, the third the same day
        /// with another type. So one shift is made, 6 to 14 on the selected day, for the worker the
        /// resource is assigned to, in that worker's department.
        /// </summary>
        [Fact]
        public void CopiaTurniCopiesTheTemplateShiftsOfTheWeekdayAndShiftTypeToTheSelectedDay()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            DateTime friday = new DateTime(2026, 3, 6);
            Days(space, worker, friday, 1, 8);
            var risorsa = space.CreateObject<TurniLavoroRisorse>();
            risorsa.Caption = "Cassa " + tag;
            risorsa.Reparto = worker.Reparto;
            risorsa.AsssegnatoALavoratore = worker;
            var mattina = space.CreateObject<TipiTurnoLavoro>();
            var sera = space.CreateObject<TipiTurnoLavoro>();
            Template(space, risorsa, mattina, new DateTime(2018, 1, 5, 6, 0, 0), 8);
            Template(space, risorsa, mattina, new DateTime(2018, 1, 4, 7, 0, 0), 8);
            Template(space, risorsa, sera, new DateTime(2018, 1, 5, 14, 0, 0), 8);
            space.CommitChanges();
            ListView view = Show(typeof(TabellaOrario));
            ((SchedulerListEditor)view.Editor).SchedulerControl.SelectedInterval = new TimeInterval(friday.AddHours(9), TimeSpan.FromHours(1));
            // The day of the scheduler's selected interval, set just above, is the day the
            // templates are copied to.
            Window popup = Action<PopupWindowShowAction>(view.Frame, "GeneraOrarioTurni").ShowPopupWindow();
            ((TabellaOrarioPopUp)popup.View.CurrentObject).TipoTurnoLavoro = ((ObjectView)popup.View).ObjectSpace.GetObjectByKey<TipiTurnoLavoro>(mattina.Oid);
            Accept(popup);

            var shift = app.App.CreateObjectSpace().GetObjects<TabellaOrario>(CriteriaOperator.Parse("NomeLavoratore = ?", worker.Oid)).Single();
            Assert.Equal(friday.AddHours(6), shift.StartOn);
            Assert.Equal(friday.AddHours(14), shift.EndOn);
            Assert.Equal(worker.Reparto.Oid, shift.LavoroInReparto.Oid);
        }

        /// <summary>
        /// The filter's items are grouped under department captions; the chosen child carries the
        /// shift type's Oid in Data, and with it selected only the first resource, whose template
        /// has that type, stays on the scheduler.
        /// </summary>
        [Fact]
        public void TheShiftTypeFilterShowsItsResourcesAndCloneCopiesItsShiftsToAnotherDay()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            TurniLavoroRisorse[] risorse = new[] { "Cassa", "Banco" }.Select(n =>
            {
                var r = space.CreateObject<TurniLavoroRisorse>();
                r.Caption = n + " " + tag;
                r.Reparto = worker.Reparto;
                return r;
            }).ToArray();
            var tipo = space.CreateObject<TipiTurnoLavoro>();
            tipo.NomeTipoTurno = "Mattina " + tag;
            tipo.Reparto = worker.Reparto;
            Template(space, risorse[0], tipo, new DateTime(2018, 1, 3, 6, 0, 0), 8);
            Template(space, risorse[1], space.CreateObject<TipiTurnoLavoro>(), new DateTime(2018, 1, 3, 6, 0, 0), 8);
            space.CommitChanges();
            ListView view = Show(typeof(TurniLavoro));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            var filter = Action<SingleChoiceAction>(view.Frame, "ScelteUtenteSchedulerTurni");
            var item = filter.Items.First(i => i.Caption == worker.Reparto.Nome).Items.Single(i => tipo.Oid.Equals(i.Data));
            filter.SelectedItem = item;
            filter.DoExecute(item);
            Assert.Equal(new[] { risorse[0].Caption }, scheduler.Storage.Resources.Items.Select(r => r.Caption));

            // In day view starting on the template's day, NumeroGiorno 10 puts the copy on the
            // 10th of the same month at the template's 6:00 and on the same resource.
            scheduler.ActiveViewType = SchedulerViewType.Day;
            scheduler.Start = new DateTime(2018, 1, 3);
            Window popup = Action<PopupWindowShowAction>(view.Frame, "ClonaGiornoPopUp").ShowPopupWindow();
            ((TurniLavoroPopUpClone)popup.View.CurrentObject).NumeroGiorno = 10;
            Accept(popup);
            var clone = app.App.CreateObjectSpace().GetObjects<TurniLavoro>(CriteriaOperator.Parse("TipoTurno = ? And StartOn >= ?", tipo.Oid, new DateTime(2018, 1, 10))).Single();
            Assert.Equal(new DateTime(2018, 1, 10, 6, 0, 0), clone.StartOn);
            Assert.Equal(risorse[0].Oid, clone.Nome.Oid);
        }

        /// <summary>
        /// Three planned shifts on consecutive days from the source start; copying 2 days from
        /// there for the worker's department to the selected day yields the first two, at 8:00 on
        /// that day and 14:00 on the next, and not the third.
        /// </summary>
        [Fact]
        public void CopiaGiornoDaPianificatoCopiesTheDepartmentsPlannedDaysToTheSelectedDay()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            DateTime from = new DateTime(2026, 3, 9), to = new DateTime(2026, 3, 16);
            Days(space, worker, from, 3, 8);
            Days(space, worker, to, 2, 8);
            space.CommitChanges();
            foreach (var start in new[] { from.AddHours(8), from.AddDays(1).AddHours(14), from.AddDays(2).AddHours(8) })
            {
                var t = space.CreateObject<TabellaOrario>();
                t.NomeLavoratore = worker;
                t.LavoroInReparto = worker.Reparto;
                t.StartOn = start;
                t.EndOn = start.AddHours(4);
            }
            space.CommitChanges();
            ListView view = Show(typeof(TabellaOrario));
            ((SchedulerListEditor)view.Editor).SchedulerControl.SelectedInterval = new TimeInterval(to.AddHours(9), TimeSpan.FromHours(1));
            Window popup = Action<PopupWindowShowAction>(view.Frame, "CopiaGiornodOrario").ShowPopupWindow();
            var copia = (TabellaOrarioCopiaGiornoPopUp)popup.View.CurrentObject;
            copia.DataInizioGiorno = from;
            copia.NumeroGiorni = 2;
            copia.Reparto = ((ObjectView)popup.View).ObjectSpace.GetObjectByKey<Reparto>(worker.Reparto.Oid);
            Accept(popup);

            // Only shifts from the target day on are read, which leaves the source shifts out.
            var copied = app.App.CreateObjectSpace().GetObjects<TabellaOrario>(CriteriaOperator.Parse("NomeLavoratore = ? And StartOn >= ?", worker.Oid, to)).Select(t => t.StartOn).OrderBy(d => d);
            Assert.Equal(new[] { to.AddHours(8), to.AddDays(1).AddHours(14) }, copied);
        }

        /// <summary>
        /// The worker's second day has 10 hours of work and 1 of leave against 8 standard hours;
        /// the exported sheet has the headers Lavoratore, Data and OreStraordinario, and its
        /// overtime cells hold 0 and 3 in either row order.
        /// </summary>
        [Fact]
        public void TheAttendanceOfTheListIsExportedToExcelAndTheOvertimeDaysShown()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), 2, 8);
            space.CommitChanges();
            var lavoro = space.CreateObject<PresenzeGiorno>();
            lavoro.Lavoratore = worker;
            lavoro.DataPrestazione = days[1].DataPrestazione;
            lavoro.TipoPrestazione = TipoPrestazionePresenze.Lavoro;
            lavoro.InputOreDiretto = 10;
            var permesso = space.CreateObject<PresenzeGiorno>();
            permesso.Lavoratore = worker;
            permesso.DataPrestazione = days[1].DataPrestazione;
            permesso.TipoPrestazione = TipoPrestazionePresenze.Permesso;
            permesso.OreInputNoLavoro = 1;
            space.CommitChanges();
            ListView view = Show(typeof(OreOrdinarie));
            view.CollectionSource.Criteria["Lavoratore"] = CriteriaOperator.Parse("Lavoratore = ?", worker.Oid);
            Window popup = Action<PopupWindowShowAction>(view.Frame, "EsportaExcelShowAction1").ShowPopupWindow();
            ((OreOrdinariePopUpExportExcel)popup.View.CurrentObject).OreStraordinario = true;
            Accept(popup);

            var workbook = new DevExpress.Spreadsheet.Workbook();
            // The export writes the file named by FileEsportazione, read back here with the
            // DevExpress spreadsheet API.
            workbook.LoadDocument(Module.Win.GestioneOrari.Controllers.OreOrdinarieEsportaPresenzeViewController.FileEsportazione, DevExpress.Spreadsheet.DocumentFormat.OpenXml);
            var cells = workbook.Worksheets[0].Cells;
            // The first four header cells are read and empty ones dropped, so exactly these three
            // headers must be present, in this order.
            Assert.Equal(new[] { "Lavoratore", "Data", "OreStraordinario" }, Enumerable.Range(0, 4).Select(c => cells[0, c].Value.TextValue).Where(t => t != null));
            Assert.Equal(worker.NomeLavoratore, cells[1, 0].Value.TextValue);
            Assert.Equal(new[] { 0.0, 3.0 }, new[] { cells[1, 2].Value.NumericValue, cells[2, 2].Value.NumericValue }.OrderBy(v => v));

            // The overtime filter leaves only the second day's row; the month action brings back
            // both.
            Action<SimpleAction>(view.Frame, "EsportaPresenzaMostraStraordinariAction").DoExecute();
            Assert.Equal(new[] { days[1].Oid }, view.Objects.Cast<OreOrdinarie>().Select(o => o.Oid));
            Action<SimpleAction>(view.Frame, "EsportaPresenzaMostraMeseAction").DoExecute();
            Assert.Equal(2, view.Objects.Count);
        }

        /// <summary>
        /// The TurnoAssenza item, with the worker's resource and a time selected, adds two shifts,
        /// 9 to 13 and 15 to 19, in the worker's department; they are read from a new scheduler
        /// after Save.
        /// </summary>
        [Fact]
        public void CreaTurnoAddsTheShiftOfTheSelectedWorkerAndDayToTheRosterAndSaveStoresIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            DateTime day = new DateTime(2026, 3, 2);
            var ore = space.CreateObject<OreOrdinarie>();
            ore.Lavoratore = worker;
            ore.DataPrestazione = day;
            space.CommitChanges();
            ListView view = Show(typeof(TabellaOrario));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            scheduler.SelectedInterval = new TimeInterval(day.AddHours(9), TimeSpan.FromHours(1));
            // The scheduler's resources carry worker Oids as ids; First throws if the worker is
            // not among them.
            scheduler.SelectedResource = scheduler.Storage.Resources.Items.First(r => r.Id.Equals(worker.Oid));
            var action = Action<SingleChoiceAction>(view.Frame, "TurnoAction");
            action.DoExecute(action.Items.First(i => i.Id == "TurnoAssenza"));

            Action<SimpleAction>(view.Frame, "Save").DoExecute();
            scheduler = ((SchedulerListEditor)Show(typeof(TabellaOrario)).Editor).SchedulerControl;
            // Appointments map back to roster rows through SourceObject; rows of other workers are
            // filtered out.
            var shifts = scheduler.Storage.Appointments.Items.Select(a => (TabellaOrario)a.SourceObject).Where(t => t.NomeLavoratore?.Oid == worker.Oid).OrderBy(t => t.StartOn).ToList();
            Assert.Equal(new[] { day.AddHours(9), day.AddHours(15) }, shifts.Select(t => t.StartOn));
            Assert.Equal(new[] { day.AddHours(13), day.AddHours(19) }, shifts.Select(t => t.EndOn));
            Assert.All(shifts, t => Assert.Equal(worker.Reparto.Oid, t.LavoroInReparto.Oid));
        }

        /// <summary>
        /// For each of the three classes a new detail view shows its computed field empty, "0" for
        /// the two department rows and blank for the roster, until the department or worker is
        /// chosen; the roster also needs a department and start before saving. Each save stores
        /// exactly one row for this test's department or worker.
        /// </summary>
        [Fact]
        public void NewBudgetProductivityAndRosterRowsOpenAndAreSavedOnceTheirDepartmentOrWorkerIsChosen()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            Days(space, worker, new DateTime(2026, 3, 2), 1, 8);
            space.CommitChanges();
            foreach (var row in new[] { Tuple.Create(typeof(BudgetSettimanaReparto), "Reparto", "OreNecessarie"), Tuple.Create(typeof(ProduttivitaReparti), "Reparto", "IncassoNOIVA"), Tuple.Create(typeof(TabellaOrario), "NomeLavoratore", "Lavoratore") })
            {
                DetailView detail = app.New(Show(row.Item1));
                var computed = detail.GetItems<PropertyEditor>().Single(p => p.PropertyName == row.Item3).Control;
                Assert.Equal(row.Item1 == typeof(TabellaOrario) ? "" : "0", computed.Text);
                // GetObject brings the worker into the detail view's object space before it is
                // assigned.
                Lavoratore chosen = detail.ObjectSpace.GetObject(worker);
                AppFixture.SetValue(detail, row.Item2, row.Item2 == "Reparto" ? (object)chosen.Reparto : chosen);
                Assert.NotEqual("", computed.Text);
                if (row.Item1 == typeof(TabellaOrario)) { AppFixture.SetValue(detail, "LavoroInReparto", chosen.Reparto); AppFixture.SetValue(detail, "StartOn", new DateTime(2026, 3, 2, 9, 0, 0)); }
                AppFixture.Save(detail);
                Assert.Single(app.App.CreateObjectSpace().GetObjects(row.Item1, CriteriaOperator.Parse(row.Item2 + " = ?", row.Item2 == "Reparto" ? worker.Reparto.Oid : worker.Oid)));
            }
        }

        /// <summary>
        /// Both saved rows appear in the list grid and in the nested grid of their week's detail
        /// view; there Importo shows 100 and 200 and OreProgrammate is blank.
        /// </summary>
        [Fact]
        public void SavedWeeklyBudgetRowsShowInTheirListAndInTheWeeksDetailViewWithoutTheMembersThatCannotBeComputed()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var week = space.CreateObject<BudgetSettimana>();
            foreach (decimal amount in new[] { 100m, 200m })
            {
                var row = space.CreateObject<BudgetSettimanaReparto>();
                row.Reparto = worker.Reparto; row.Importo = amount; row.BudgetSettimana = week;
            }
            space.CommitChanges();
            ListView list = app.Navigate("BudgetSettimanaReparto_ListView");
            // Every object of the list has a grid row.
            Assert.Equal(list.Objects.Count, list.Grid.Rows.Count);
            app.Show(app.App.CreateDetailView(space, week));
            var rows = ((DetailView)app.App.ShowViewStrategy.Windows.Last().View).GetItems<ListPropertyEditor>().Single(p => p.PropertyName == "BudgetSettimanaReparto").ListView.Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>();
            Assert.Equal(new[] { "100", "200" }, rows.Select(r => r.Cells["Importo"].Value).OrderBy(v => v));
            Assert.All(rows, r => Assert.Equal("", r.Cells["OreProgrammate"].Value));
        }

        /// <summary>
        /// Checks the appointment storage's status names, a day count action active only in agenda
        /// view, and the grouping each view mode sets: by resource at first, by date for the full
        /// week, none for the month.
        /// </summary>
        [Fact]
        public void AppointmentSchedulerStatusesAgendaDaysAndTheThreeViews()
        {
            ListView view = Show(typeof(Appuntamenti));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            Assert.Equal(new[] { "Not Started", "Waiting for someone", "Deferred", "In Progress", "Completed" }, scheduler.Storage.Appointments.Statuses.Select(s => s.DisplayName));

            var days = Action<ParametrizedAction>(view.Frame, "NumeroGiorniAction1");
            Assert.False(days.Active);
            scheduler.ActiveViewType = SchedulerViewType.Agenda;
            Assert.True(days.Active);
            days.DoExecute(14);
            Assert.Equal(14, scheduler.AgendaView.DayCount);

            var mode = Action<SingleChoiceAction>(view.Frame, "c8a031f1-0ba8-4a54-a858-f26aafe3027f");
            Assert.Equal(SchedulerGroupType.Resource, scheduler.GroupType);
            mode.DoExecute(mode.Items.First(i => i.Id == "FullWeekView"));
            Assert.Equal(SchedulerGroupType.Date, scheduler.GroupType);
            mode.DoExecute(mode.Items.First(i => i.Id == "MonthView"));
            Assert.Equal(SchedulerGroupType.None, scheduler.GroupType);
        }

        /// <summary>
        /// Showing a new appointment from the agenda view clears its end time, which was filled in
        /// when the start was set.
        /// </summary>
        [Fact]
        public void ANewAppointmentOpenedFromTheAgendaHasNoEndTime()
        {
            ListView view = Show(typeof(Appuntamenti));
            ((SchedulerListEditor)view.Editor).SchedulerControl.ActiveViewType = SchedulerViewType.Agenda;
            IObjectSpace space = app.App.CreateObjectSpace();
            var appointment = space.CreateObject<Appuntamenti>();
            appointment.StartOn = DateTime.Today.AddHours(9);
            Assert.NotEqual(DateTime.MinValue, appointment.EndOn);
            app.App.ShowViewStrategy.ShowView(new ShowViewParameters(app.App.CreateDetailView(space, appointment, true)), new ShowViewSource(view.Frame, null));
            Assert.Equal(DateTime.MinValue, appointment.EndOn);
        }

        [Fact]
        public void ANewAppointmentWithItsReminderTimeClosesWithoutError()
        {
            // ReminderTime is set on a new appointment, and the base class's Close returns null
            // for this detail view.
            DetailView detail = app.New(Show(typeof(Appuntamenti)));
            Assert.NotNull(((Appuntamenti)detail.CurrentObject).ReminderTime);
            Assert.Null(Close(detail));
        }

        /// <summary>
        /// With 15 minute rounding saved, typing 8:00 and 16:30 into the two date editors and
        /// validating each shows 8.5 worked hours at once, formatted by the current culture as
        /// ToString gives it.
        /// </summary>
        [Fact]
        public void TheClockTimesEnteredInANewAttendanceRowShowItsWorkedHoursAtOnce()
        {
            DetailView settings = app.OpenSettings();
            AppFixture.SetValue(settings, "ArrotondamentoOrarioEntrata", 15);
            AppFixture.SetValue(settings, "ArrotondamentoOrarioUscita", 15);
            AppFixture.Save(settings);

            DetailView row = app.New(app.Navigate("PresenzeGiorno_ListView"));
            var day = new DateTime(2026, 6, 1);
            foreach (var time in new[] { Tuple.Create("StartOn", day.AddHours(8)), Tuple.Create("EndOn", day.AddHours(16.5)) })
            {
                var date = (DevExpress.XtraEditors.DateEdit)row.GetItems<PropertyEditor>().Single(p => p.PropertyName == time.Item1).Control;
                // "g" is the current culture's short date and time pattern.
                date.Text = time.Item2.ToString("g");
                date.DoValidate();
            }
            Assert.Equal(8.5.ToString(), row.GetItems<PropertyEditor>().Single(p => p.PropertyName == "OreLavorate").Control.Text);

            // the worker picked and cleared again leaves the row without workers
            AppFixture.SetValue(row, "Lavoratore", row.ObjectSpace.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")));
            AppFixture.SetValue(row, "Lavoratore", null);
            Assert.Empty(((PresenzeGiorno)row.CurrentObject).Lavoratori);
        }

        /// <summary>
        /// Rows on three days, one a month before, the last day of a month and the first of the
        /// next: text that is not a date leaves all three, while the first and last day of the
        /// month keep only that month, so both ends are included and the following day is not.
        /// </summary>
        [Fact]
        public void TheAttendanceListShowsTheRowsBetweenTheDatesTypedBesideDataDaAndDataA()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = new[] { new DateTime(2026, 2, 10), new DateTime(2026, 3, 31), new DateTime(2026, 4, 1) };
            foreach (var day in days) Days(space, worker, day, 1, 8);
            space.CommitChanges();
            foreach (var day in days)
            {
                var p = space.CreateObject<PresenzeGiorno>();
                p.Lavoratore = worker;
                p.DataPrestazione = day;
            }
            space.CommitChanges();
            ListView list = Show(typeof(PresenzeGiorno));
            // Type writes into the toolbar box with that caption through ToolbarTests.Type; Months
            // lists this worker's row months in order.
            void Type(string caption, string text) { ToolbarTests.Type(list.Frame.Template, caption, text); }
            int[] Months() => list.Objects.Cast<PresenzeGiorno>().Where(p => p.Lavoratore.Oid == worker.Oid).Select(p => p.DataPrestazione.Month).OrderBy(m => m).ToArray();

            Type("Data da", "abc");
            Type("Data a", "abc");
            Assert.Equal(new[] { 2, 3, 4 }, Months());
            Type("Data da", new DateTime(2026, 3, 1).ToString("d"));
            Type("Data a", new DateTime(2026, 3, 31).ToString("d"));
            Assert.Equal(new[] { 3 }, Months());
        }

        /// <summary>
        /// Text that does not parse as a date leaves both the appointment's start and the editor's
        /// value as they were.
        /// </summary>
        [Fact]
        public void AnAppointmentsStartGivenATextThatIsNotADateKeepsItsValue()
        {
            DetailView detail = app.New(Show(typeof(Appuntamenti)));
            var appointment = (Appuntamenti)detail.CurrentObject;
            DateTime start = appointment.StartOn;
            var date = (DevExpress.XtraEditors.DateEdit)detail.GetItems<PropertyEditor>().Single(p => p.PropertyName == "StartOn").Control;
            date.Text = "domani";
            date.DoValidate();
            Assert.Equal(start, appointment.StartOn);
            Assert.Equal(start, date.EditValue);
        }

        /// <summary>
        /// At first the scheduler's only resource is the current user; choosing the department item
        /// whose Data is this worker's department makes the worker, the only one in it, the sole
        /// resource.
        /// </summary>
        [Fact]
        public void TheAppointmentSchedulerShowsTheCurrentUserThenTheWorkersOfTheChosenDepartment()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            space.CommitChanges();
            ListView view = Show(typeof(Appuntamenti));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            Assert.Equal(new[] { SecuritySystem.CurrentUserId }, scheduler.Storage.Resources.Items.Select(r => r.Id));
            var filter = Action<SingleChoiceAction>(view.Frame, "UserChoiceAction");
            filter.DoExecute(filter.Items.Single(i => i.Id == "Reparto" && worker.Reparto.Oid.Equals(i.Data)));
            Assert.Equal(new object[] { worker.Oid }, scheduler.Storage.Resources.Items.Select(r => r.Id));
        }

        /// <summary>
        /// DropAppointment refuses a move to another resource id and accepts one to the same id.
        /// </summary>
        [Fact]
        public void AnAppointmentCannotBeDraggedToAnotherWorker()
        {
            ListView view = Show(typeof(Appuntamenti));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            var source = new Appointment(AppointmentType.Normal) { ResourceId = Guid.NewGuid() };
            var moved = new Appointment(AppointmentType.Normal) { ResourceId = Guid.NewGuid() };
            Assert.False(scheduler.DropAppointment(source, moved));
            Assert.True(scheduler.DropAppointment(source, new Appointment(AppointmentType.Normal) { ResourceId = source.ResourceId }));
        }

        /// <summary>
        /// Moving between the all-day area and the hours is refused either way, while timed to
        /// timed is accepted.
        /// </summary>
        [Fact]
        public void ARosterShiftCannotBeDraggedBetweenTheAllDayAreaAndTheHours()
        {
            ListView view = Show(typeof(TabellaOrario));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            var allDay = new Appointment(AppointmentType.Normal) { AllDay = true };
            var timed = new Appointment(AppointmentType.Normal);
            Assert.False(scheduler.DropAppointment(allDay, timed));
            Assert.False(scheduler.DropAppointment(timed, allDay));
            Assert.True(scheduler.DropAppointment(timed, new Appointment(AppointmentType.Normal)));
        }

        /// <summary>
        /// Two appointments with the tag subject, one in the worker's department and one without;
        /// after the first status item and the department filter only the former remains, which
        /// Single enforces.
        /// </summary>
        [Fact]
        public void TheDepartmentFilterShowsOnlyThatDepartmentsAppointments()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            foreach (var reparto in new[] { worker.Reparto, null })
            {
                var a = space.CreateObject<Appuntamenti>();
                a.Subject = tag;
                a.StartOn = new DateTime(2026, 3, 2, 9, 0, 0);
                a.EndOn = a.StartOn.AddHours(1);
                a.Reparto = reparto;
            }
            space.CommitChanges();
            ListView view = Show(typeof(Appuntamenti));
            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).SchedulerControl;
            var stato = Action<SingleChoiceAction>(view.Frame, "Appuntamenti_ViewAppuntamenti_Stato");
            stato.SelectedItem = stato.Items[0];
            var reparti = Action<SingleChoiceAction>(view.Frame, "90f9a913-a885-49cc-80c6-b93fb8bf1a48");
            reparti.SelectedItem = reparti.Items.First(i => worker.Reparto.Oid.Equals(i.Data));
            reparti.DoExecute(reparti.SelectedItem);
            Assert.Equal(worker.Reparto.Oid, ((Appuntamenti)scheduler.Storage.Appointments.Items.Where(a => a.Subject == tag).Single().SourceObject).Reparto.Oid);
        }

        /// <summary>
        /// After a header row, the data rows put the date in A, the department code in C and
        /// takings, customers and pieces in G, K and O (indexes 0, 2, 6, 10 and 14); both rows are
        /// imported and linked to the RaccordoReparti with the same code. Deleting the period of
        /// the second day then leaves only the first.
        /// </summary>
        [Fact]
        public void DepartmentTakingsAreImportedFromTheExcelFileAndAPeriodOfThemDeleted()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var raccordo = space.CreateObject<RaccordoReparti>();
            raccordo.RepartoEsterno = "R" + tag;
            space.CommitChanges();
            string file = Workbook(new object[] { "Data", null, "Reparto" },
                new object[] { "02/03/2026", null, "R" + tag, null, null, null, 150.5, null, null, null, 12, null, null, null, 30 },
                new object[] { "03/03/2026", null, "R" + tag, null, null, null, 99.5, null, null, null, 8, null, null, null, 20 });
            ListView view = Show(typeof(IncassiReparti));
            Window popup = Action<PopupWindowShowAction>(view.Frame, "ImportExcelPopupWindowShowAction").ShowPopupWindow();
            ((IncassoRepartiPopUpImportExcel)popup.View.CurrentObject).PathFileExcel = file;
            Accept(popup);

            var imported = app.App.CreateObjectSpace().GetObjects<IncassiReparti>(CriteriaOperator.Parse("CodiceReparto = ?", "R" + tag)).OrderBy(i => i.DataIncasso).ToList();
            Assert.Equal(new[] { new DateTime(2026, 3, 2), new DateTime(2026, 3, 3) }, imported.Select(i => i.DataIncasso));
            Assert.Equal(new[] { 150.5m, 99.5m }, imported.Select(i => i.Incasso));
            Assert.Equal(new[] { 12m, 8m }, imported.Select(i => i.NumeroClienti));
            Assert.Equal(new[] { 30m, 20m }, imported.Select(i => i.NumeroPezzi));
            Assert.All(imported, i => Assert.Equal(raccordo.Oid, i.RepartoEsterno.Oid));

            popup = Action<PopupWindowShowAction>(view.Frame, "CancellaPeriodoPopupWindowShowAction").ShowPopupWindow();
            var periodo = (IncassoRepartiPopUpCancellaPerioodo)popup.View.CurrentObject;
            periodo.DataInizio = periodo.DataFine = new DateTime(2026, 3, 3);
            Accept(popup);
            Assert.Equal(new[] { new DateTime(2026, 3, 2) }, app.App.CreateObjectSpace().GetObjects<IncassiReparti>(CriteriaOperator.Parse("CodiceReparto = ?", "R" + tag)).Select(i => i.DataIncasso));
            File.Delete(file);
        }

        /// <summary>
        /// A single row with another date layout and no header makes Accept throw FormatException,
        /// and no row with its code is stored.
        /// </summary>
        [Fact]
        public void AFileWithAnotherLayoutIsReportedAndNothingIsImported()
        {
            string file = Workbook(new object[] { "2026-03-02", null, "X" + tag, null, null, null, 10 });
            ListView view = Show(typeof(IncassiReparti));
            Window popup = Action<PopupWindowShowAction>(view.Frame, "ImportExcelPopupWindowShowAction").ShowPopupWindow();
            ((IncassoRepartiPopUpImportExcel)popup.View.CurrentObject).PathFileExcel = file;
            Assert.Throws<FormatException>(() => Accept(popup));
            Assert.Empty(app.App.CreateObjectSpace().GetObjects<IncassiReparti>(CriteriaOperator.Parse("CodiceReparto = ?", "X" + tag)));
            File.Delete(file);
        }

        /// <summary>
        /// Takings of 100, 50 and 999 on three days against 6, 4 and 8 worked hours; the period
        /// covers the first two days only, so takings are 150, hours 10 and productivity 150 / 10 =
        /// 15 an hour, with the third day's values left out.
        /// </summary>
        [Fact]
        public void ProductivityBetweenTwoDatesIsTheDepartmentsTakingsPerHourWorked()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            var days = Days(space, worker, new DateTime(2026, 6, 1), 3, 8);
            var raccordo = space.CreateObject<RaccordoReparti>();
            raccordo.RepartoEsterno = "P" + tag;
            raccordo.RepartoCollegato = worker.Reparto;
            foreach (var incasso in new[] { Tuple.Create(1, 100m), Tuple.Create(2, 50m), Tuple.Create(3, 999m) })
            {
                var i = space.CreateObject<IncassiReparti>();
                i.RepartoEsterno = raccordo;
                i.DataIncasso = new DateTime(2026, 6, incasso.Item1);
                i.Incasso = incasso.Item2;
            }
            space.CommitChanges();
            foreach (var ore in new[] { 6.0, 4.0, 8.0 }.Select((h, i) => Tuple.Create(days[i].DataPrestazione, h)))
            {
                var p = space.CreateObject<PresenzeGiorno>();
                p.Lavoratore = worker;
                p.Reparto = worker.Reparto;
                p.DataPrestazione = ore.Item1;
                p.TipoPrestazione = TipoPrestazionePresenze.Lavoro;
                p.InputOreDiretto = ore.Item2;
            }
            space.CommitChanges();
            ListView view = Show(typeof(ProduttivitaReparti));
            Window popup = Action<PopupWindowShowAction>(view.Frame, "69063d7c-bd89-4b04-8597-596fea8ee412").ShowPopupWindow();
            var periodo = (ProduttivitaRepartiPopUpDateIntervallo)popup.View.CurrentObject;
            periodo.DataInizio = new DateTime(2026, 6, 1);
            periodo.DataFine = new DateTime(2026, 6, 2);
            Accept(popup);

            var produttivita = app.App.CreateObjectSpace().GetObjects<ProduttivitaReparti>(CriteriaOperator.Parse("Reparto = ?", worker.Reparto.Oid)).Single();
            Assert.Equal(150m, produttivita.IncassoIvato);
            Assert.Equal(10m, produttivita.OreLavorate);
            Assert.Equal(15m, produttivita.ProduttivitaOraria);
        }

        /// <summary>
        /// With one day row and one month row for the department, the pivot's data area includes
        /// Totale and the drill-down rows of cell (0, int.MaxValue) are all of kind Giorno.
        /// </summary>
        [Fact]
        public void TheProductivityPivotShowsTheFirstPeriodKindOnly()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Lavoratore worker = Worker(space, 8);
            foreach (var periodo in new[] { PeriodoProduttivita.Giorno, PeriodoProduttivita.Mese })
            {
                var p = space.CreateObject<ProduttivitaReparti>();
                p.PeriodoProduttivita = periodo;
                p.Reparto = worker.Reparto;
            }
            space.CommitChanges();
            ListView view = Show(typeof(ProduttivitaReparti), typeof(PivotGridListEditor));
            PivotGridControl pivot = ((PivotGridListEditor)view.Editor).PivotGridControl;
            Assert.Contains("Totale", pivot.Fields.Where(f => f.Area == PivotArea.DataArea).Select(f => f.FieldName));
            var rows = pivot.Cells.GetCellInfo(0, int.MaxValue).CreateDrillDownDataSource();
            Assert.NotEqual(0, rows.RowCount);
            Assert.All(Enumerable.Range(0, rows.RowCount), i => Assert.Equal(PeriodoProduttivita.Giorno, ((ProduttivitaReparti)rows[i].ListItem).PeriodoProduttivita));
        }

        /// <summary>
        /// The roster pivot's fields and the budget pivot's data-area fields, each in this exact
        /// order.
        /// </summary>
        [Fact]
        public void TheWeeklyBudgetAndRosterPivotsShowTheirFields()
        {
            ListView roster = Show(typeof(TabellaOrario), typeof(PivotGridListEditor));
            Assert.Equal(new[] { "Legajo", "Sede", "Codice", "Data" }, ((PivotGridListEditor)roster.Editor).PivotGridControl.Fields.Select(f => f.FieldName));
            ListView view = Show(typeof(BudgetSettimanaReparto), typeof(PivotGridListEditor));
            PivotGridControl pivot = ((PivotGridListEditor)view.Editor).PivotGridControl;
            Assert.Equal(new[] { "Budget_Fatturato", "Budget_Confezioni_Trattate", "Budget_Ricette", "Reparto", "ColliConsegnati" },
                pivot.Fields.Where(f => f.Area == PivotArea.DataArea).Select(f => f.FieldName));
        }
    }
}
