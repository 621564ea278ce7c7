using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using TrialLicensing;
using XPVisiteMediche.Module;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>The main window's shared controllers: filters, import from groups, password window, captions, editors, refresh.</summary>
    public class ShellTests : LoggedOnTests
    {

        public ShellTests(AppFixture app) : base(app) { }

        /// <summary>
        /// Builds a root list view (the last argument) on a fresh object space, so it shows only
        /// what is already committed.
        /// </summary>
        Window ShowList(Type type) { return app.Show(app.App.CreateListView(app.App.CreateObjectSpace(), type, true)); }

        /// <summary>Closes the view's window with its close box, a message box it shows answered as given.</summary>
        static void CloseAnswering(View view, System.Windows.Forms.DialogResult answer)
        {
            // The message box is answered with this result without being shown; the finally puts
            // OK back, so a later box in another test is not answered with this one's choice.
            DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = answer;
            // Closing through the form runs the unsaved-changes prompt; a Cancel answer cancels
            // the close and leaves the form open.
            try { ((System.Windows.Forms.Form)view.Frame.Template).Close(); }
            finally { DevExpress.XtraEditors.XtraMessageBox.AnswerWithoutMessageLoop = System.Windows.Forms.DialogResult.OK; }
        }

        /// <summary>
        /// Single throws unless the view has exactly one editor for the property.
        /// </summary>
        static object Value(DetailView view, string propertyName) { return view.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == propertyName).PropertyValue; }

        [Fact]
        public void ClosingTheChangedSettingsAsksWhetherToSaveThem()
        {
            DetailView settings = app.OpenSettings();
            var form = (System.Windows.Forms.Form)settings.Frame.Template;
            AppFixture.SetValue(settings, "EmailPayPal", "scartato@" + tag);
            // Cancel must keep the changed settings open, and No must close them without saving.
            CloseAnswering(settings, System.Windows.Forms.DialogResult.Cancel);
            Assert.False(form.IsDisposed);
            CloseAnswering(settings, System.Windows.Forms.DialogResult.No);
            Assert.True(form.IsDisposed);
            // Reopening reads the stored value, so the discarded address must not be there.
            Assert.NotEqual("scartato@" + tag, Value(app.OpenSettings(), "EmailPayPal"));

            settings = app.OpenSettings();
            AppFixture.SetValue(settings, "EmailPayPal", "salvato@" + tag);
            CloseAnswering(settings, System.Windows.Forms.DialogResult.Yes);
            Assert.Equal("salvato@" + tag, Value(app.OpenSettings(), "EmailPayPal"));
        }

        /// <summary>
        /// Each call to Worker or PasswordWindow adds one. xUnit builds a new instance per test, so
        /// the count starts at zero in every test. Names differ within a test, and across tests
        /// only as far as tag does.
        /// </summary>
        int count;

        /// <summary>A new worker of the name, with a user name of its own (workers are the users).</summary>
        Lavoratore Worker(IObjectSpace space, string name)
        {
            var worker = space.CreateObject<Lavoratore>();
            worker.NomeLavoratore = name;
            worker.UserName = "u" + tag + ++count;
            return worker;
        }

        static string[] Names(View view) { return ((ListView)view).Objects.Cast<Reparto>().Select(r => r.Nome).ToArray(); }

        /// <summary>A department of the current group and one of another group, saved.</summary>
        Reparto[] Departments(IObjectSpace space)
        {
            // No group is set on this department; the tests expect it to belong to the current
            // group. The other department gets a new group of its own.
            var mine = space.CreateObject<Reparto>();
            mine.Nome = "Mio " + tag;
            var other = space.CreateObject<Reparto>();
            other.Nome = "Altro " + tag;
            other.CodiceGruppo = space.CreateObject<GruppoAziende>();
            other.CodiceGruppo.Descrizione = "Altro gruppo " + tag;
            // One commit saves both departments and the new group together.
            space.CommitChanges();
            return new[] { mine, other };
        }

        [Fact]
        public void GroupFilterShowsOnlyTheCurrentGroupsRecords()
        {
            // The departments are committed through their own object space; the list opens another
            // one and reads them back from storage.
            Departments(app.App.CreateObjectSpace());
            string[] names = Names(ShowList(typeof(Reparto)).View);
            Assert.Contains("Mio " + tag, names);
            Assert.DoesNotContain("Altro " + tag, names);
        }

        [Fact]
        public void DepartmentFilterNarrowsTheListAndTuttiClearsIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Reparto[] departments = Departments(space);
            var inside = Worker(space, "Dentro " + tag);
            inside.Reparto = departments[0];
            Worker(space, "Fuori " + tag);
            space.CommitChanges();

            Window window = ShowList(typeof(Lavoratore));
            var action = Action<SingleChoiceAction>(window, "ScegliRepartoAction");
            // The chooser starts on TUTTI, and it offers only the current group's departments.
            Assert.Equal("TUTTI", action.SelectedItem.Caption);
            Assert.DoesNotContain(action.Items, i => i.Caption == "Altro " + tag);
            action.DoExecute(action.Items.Single(i => i.Caption == "Mio " + tag));
            // Only the worker placed in the chosen department remains; the worker without a
            // department is filtered out.
            var shown = ((ListView)window.View).Objects.Cast<Lavoratore>().Select(l => l.NomeLavoratore).ToList();
            Assert.Equal(new[] { "Dentro " + tag }, shown);
            // Items[0] is taken to be TUTTI. Choosing it removes the department filter, so both
            // workers show again.
            action.DoExecute(action.Items[0]);
            shown = ((ListView)window.View).Objects.Cast<Lavoratore>().Select(l => l.NomeLavoratore).ToList();
            Assert.Contains("Fuori " + tag, shown);
            Assert.Contains("Dentro " + tag, shown);
        }

        [Fact]
        public void FilteringCriterionAppliesTheSavedCriterionOfTheListsClassAndNoneClearsIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var saved = space.CreateObject<FilteringCriterion>();
            saved.Description = "Solo " + tag;
            saved.ObjectType = typeof(Lavoratore);
            // The tag is inside a quoted literal, so a quote in the tag would break the criterion.
            saved.Criterion = "NomeLavoratore = 'Scelto " + tag + "'";
            // A criterion saved for another class, here with no criterion text, must not be
            // offered on the workers list.
            var otherClass = space.CreateObject<FilteringCriterion>();
            otherClass.Description = "Reparti " + tag;
            otherClass.ObjectType = typeof(Reparto);
            Worker(space, "Scelto " + tag);
            Worker(space, "Altro " + tag);
            space.CommitChanges();

            Window window = ShowList(typeof(Lavoratore));
            var action = Action<SingleChoiceAction>(window, "FilteringCriterionAction");
            Assert.Contains(action.Items, i => i.Caption == "Solo " + tag);
            Assert.DoesNotContain(action.Items, i => i.Caption == "Reparti " + tag);
            action.DoExecute(action.Items.Single(i => i.Caption == "Solo " + tag));
            Assert.Equal(new[] { "Scelto " + tag }, ((ListView)window.View).Objects.Cast<Lavoratore>().Select(l => l.NomeLavoratore));
            // The "None" item drops the applied criterion.
            action.DoExecute(action.Items.Single(i => i.Caption == "None"));
            Assert.Contains("Altro " + tag, ((ListView)window.View).Objects.Cast<Lavoratore>().Select(l => l.NomeLavoratore));
        }

        [Fact]
        public void ImportaDaGruppiCopiesTheChosenRecordOfAnotherGroupIntoTheCurrentGroup()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Reparto[] departments = Departments(space);
            Window window = ShowList(typeof(Reparto));
            // The popup lists only departments of other groups.
            Window popup = Action<PopupWindowShowAction>(window, "ImportaDaGruppiAction").ShowPopupWindow();
            Assert.Contains("Altro " + tag, Names(popup.View));
            Assert.DoesNotContain("Mio " + tag, Names(popup.View));
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<Reparto>().Single(r => r.Nome == "Altro " + tag);
            popup.GetController<DialogController>().AcceptAction.DoExecute();

            // A fresh object space reads from storage. The original and the copy share the name,
            // hence two records.
            var copies = app.App.CreateObjectSpace().GetObjects<Reparto>(CriteriaOperator.Parse("Nome = ?", "Altro " + tag));
            Assert.Equal(2, copies.Count);
            // The copy must belong to the current group; the original stays in its own group.
            Assert.Contains(copies, r => r.CodiceGruppo.Oid == MyGlobalValues.GruppoAzienda.Value);
            // The open list must show the copy without being reopened.
            Assert.Contains("Altro " + tag, Names(window.View));
        }

        Window PasswordWindow(string typed, out Documenti document)
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            // The lock password is stored in the global settings, which the popup checks the typed
            // text against.
            ImpostazioniGlobali.GetInstance(space).PasswordBlocco = "segreto" + tag;
            document = space.CreateObject<Documenti>();
            // Keeps protocol numbers apart between tags: the masked hash is 0..65535, and times
            // four gives blocks of four numbers. For example, masked hash 100 with count 1 gives
            // 700401. A fourth call in one test would reach the next tag's block.
            document.Protocollo = 700000 + (tag.GetHashCode() & 0xFFFF) * 4 + ++count;
            space.CommitChanges();
            var popup = space.CreateObject<PasswordPopUp>();
            popup.AccessoDocumento = document;
            popup.Password = typed;
            // The popup is shown on the same object space that holds the document it refers to.
            return app.Show(app.App.CreateDetailView(space, popup));
        }

        [Fact]
        public void TheProtectedDocumentOpensWithThePasswordAndNotWithAWrongOne()
        {
            Window asking = PasswordWindow("sbagliata", out Documenti document);
            int windows = app.App.ShowViewStrategy.Windows.Count;
            // The action still runs with the wrong password; the refusal shows only as no new
            // window.
            Assert.True(Action<SimpleAction>(asking, "PasswordOK").DoExecute());
            Assert.Equal(windows, app.App.ShowViewStrategy.Windows.Count);

            asking = PasswordWindow("segreto" + tag, out document);
            Action<SimpleAction>(asking, "PasswordOK").DoExecute();
            // The document's detail view is expected as the newest window.
            View opened = app.App.ShowViewStrategy.Windows.Last().View;
            Assert.IsType<DetailView>(opened);
            // Compared by key, since the opened view may hold another instance of the document.
            Assert.Equal(document.Oid, ((Documenti)opened.CurrentObject).Oid);
        }

        [Fact]
        public void NewIsOfferedAgainOnAListOpenedFromTheNavigationAfterTheCompanies()
        {
            // Order matters: the groups list is opened after the companies list, so New must not
            // stay hidden from there.
            Assert.False(app.Navigate("Aziende_ListView").Frame.GetController<NewObjectViewController>().NewObjectAction.Active);
            Assert.True(app.Navigate("GruppoAziende_ListView").Frame.GetController<NewObjectViewController>().NewObjectAction.Active);
        }

        [Fact]
        public void NewIsAllowedOnCompanyRecordsOnlyWithACurrentCompanyAndOnCompaniesOnlyWithout()
        {
            Guid company = MyGlobalValues.CodiceAzienda.Value;
            // Each call opens a new list, so the action's state reflects the current company at
            // that moment.
            Func<Type, bool> newActive = t => ShowList(t).GetController<NewObjectViewController>().NewObjectAction.Active;
            try
            {
                Assert.True(newActive(typeof(Lavoratore)));
                Assert.False(newActive(typeof(Aziende)));
                // An empty key counts as having no current company; the finally restores it for
                // the other tests.
                MyGlobalValues.CodiceAzienda.Value = Guid.Empty;
                Assert.False(newActive(typeof(Lavoratore)));
                Assert.True(newActive(typeof(Aziende)));
            }
            finally { MyGlobalValues.CodiceAzienda.Value = company; }
        }
            [Fact]
        public void AViewsWindowShowsTheViewInItsCaptionAndHintAndTheCompanyInTheStatusBar()
        {
            ListView list = app.Navigate("GruppoAziende_ListView");
            // The window caption is the view caption followed by the application name.
            Assert.Equal(list.Caption + " - " + app.App.ApplicationName, ((System.Windows.Forms.Form)list.Frame.Template).Text);
            var form = (System.Windows.Forms.Form)app.MainWindow.Template;
            var hint = list.Control.Controls.OfType<DevExpress.Utils.Frames.ApplicationCaption>().Single();
            Assert.Equal(list.Caption + " - " + MyGlobalValues.CodiceAziendaDescriz.Value, hint.Text);
            var status = form.Controls.OfType<System.Windows.Forms.StatusStrip>().Single().Items.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text);
            // The status bar holds exactly these two items, in this order. The texts follow the
            // company and group the fixture logged on with.
            Assert.Equal(new[] { "Azienda: AGENZIA GENERICA - Gruppo: DA DEFINIRE", "Non licenziato" }, status);

            Window detail = app.Show(app.App.CreateDetailView(list.ObjectSpace, list.Objects[0]));
            Assert.EndsWith(app.App.ApplicationName + " - 55242", ((System.Windows.Forms.Form)detail.Template).Text);
        }

        [Fact]
        public void ListsOfTheAnnouncedClassReloadTheirObjectSpace()
        {
            IObjectSpace other = app.App.CreateObjectSpace();
            var saved = Worker(other, "Salvato " + tag);
            other.CommitChanges();
            ListView list = (ListView)ShowList(typeof(Lavoratore)).View;
            var shown = list.ObjectSpace.GetObjectByKey<Lavoratore>(saved.Oid);
            saved.NomeLavoratore = "Salvato altrove " + tag;
            var added = Worker(other, "Nuovo " + tag);
            other.CommitChanges();
            // Announcing another class must leave this list's object space alone, so the old name
            // is still cached.
            MyEventClass.EventInvokingCode(typeof(Reparto));
            Assert.Equal("Salvato " + tag, shown.NomeLavoratore);
            // Announcing the list's own class reloads its object space. The rename done elsewhere
            // appears, and so does the added worker.
            MyEventClass.EventInvokingCode(typeof(Lavoratore));
            Assert.Equal("Salvato altrove " + tag, shown.NomeLavoratore);
            Assert.Contains(list.Objects.Cast<Lavoratore>(), w => w.Oid == added.Oid);
        }
            static T Editor<T>(DetailView view, string propertyName) where T : DevExpress.ExpressApp.Editors.PropertyEditor
        {
            // Assert.IsType requires the exact type, so an editor of a derived class fails.
            return Assert.IsType<T>(view.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == propertyName));
        }

        [Fact]
        public void NumbersAndDatesShowTheEditorTheirModelNamesAndKeepTheValueTyped()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var closing = space.CreateObject<ChiusuraCasse>();
            var view = (DetailView)app.Show(app.App.CreateDetailView(space, closing)).View;

            var number = (DevExpress.ExpressApp.Win.Editors.DecimalEdit)Editor<XPVisiteMediche.Module.Win.CustomNumberEditor>(view, "MonetaPrecedente").Control;
            Assert.Equal(0m, number.Properties.Increment);
            // ToString uses the current culture, the same one the editor parses with.
            number.Text = 12.5m.ToString();
            // DoValidate pushes the typed text into the bound property.
            number.DoValidate();
            Assert.Equal(12.5m, closing.MonetaPrecedente);

            var date = (DevExpress.XtraEditors.DateEdit)Editor<XPVisiteMediche.Module.Win.CustomDateTimeEditor>(view, "DataChiusura").Control;
            Assert.Equal(DevExpress.Utils.DefaultBoolean.True, date.Properties.VistaEditTime);
            var typed = new DateTime(2026, 3, 4, 10, 30, 0);
            // The "g" format has no seconds, so the typed time is built with zero seconds to
            // round-trip.
            date.Text = typed.ToString("g");
            date.DoValidate();
            Assert.Equal(typed, closing.DataChiusura);
        }

        [Fact]
        public void HoursAndMinutesShowTrackBarsWithinTheirRangesAndKeepTheValueSet()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var day = space.CreateObject<PresenzeGiorno>();
            var view = (DetailView)app.Show(app.App.CreateDetailView(space, day)).View;

            var hours = (DevExpress.XtraEditors.TrackBarControl)Editor<XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorOre>(view, "OreSet").Control;
            // Hours run from 5 to 22, and minutes from 0 to 59.
            Assert.Equal(new[] { 5, 22 }, new[] { hours.Minimum, hours.Maximum });
            // Moving the track bar writes the property at once, with no validation step.
            hours.Value = 8;
            Assert.Equal(8, day.OreSet);

            var minutes = (DevExpress.XtraEditors.TrackBarControl)Editor<XPVisiteMediche.Module.Win.TrackBarIntegerPropertyEditorMinuti>(view, "MinutiSet1").Control;
            Assert.Equal(new[] { 0, 59 }, new[] { minutes.Minimum, minutes.Maximum });
            Assert.Equal(59, minutes.Properties.Labels.Single(l => l.Label == "59").Value);
            minutes.Value = 45;
            Assert.Equal(45, day.MinutiSet1);
        }
            [Fact]
        public void TheRecentListEditorKeepsTheValueTypedAndRemembersItInItsFileForTheNextView()
        {
            var model = (DevExpress.ExpressApp.Model.IModelDetailView)app.App.Model.Views.Single(v => v.Id == "Promemoria_DetailView");
            var item = model.Items.OfType<DevExpress.ExpressApp.Model.IModelPropertyEditor>().Single(i => i.PropertyName == "NumeroInvioPromemoriaSMS");
            Type named = item.PropertyEditorType;
            string folder = CALUtilities.CALHelperClass.CALmyDataPath;
            // Points the data path at a new folder named after the tag, so the editor's remembered
            // list starts empty. CreateDirectory returns the folder even when it already exists.
            CALUtilities.CALHelperClass.CALmyDataPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), tag)).FullName;
            // The model and the data path are shared by the whole application, so the finally puts
            // both back.
            item.PropertyEditorType = typeof(XPVisiteMediche.Module.Win.CustomMRUEditEditorFile);
            try
            {
                IObjectSpace space = app.App.CreateObjectSpace();
                var first = space.CreateObject<Promemoria>();
                var edit = (DevExpress.XtraEditors.MRUEdit)Editor<XPVisiteMediche.Module.Win.CustomMRUEditEditorFile>((DetailView)app.Show(app.App.CreateDetailView(space, first)).View, "NumeroInvioPromemoriaSMS").Control;
                edit.Text = "333123456789";
                edit.DoValidate();
                Assert.Equal("333123456789", first.NumeroInvioPromemoriaSMS);

                // Same object space and no commit: the second view can learn the number only from
                // the file.
                var next = (DevExpress.XtraEditors.MRUEdit)Editor<XPVisiteMediche.Module.Win.CustomMRUEditEditorFile>((DetailView)app.Show(app.App.CreateDetailView(space, space.CreateObject<Promemoria>())).View, "NumeroInvioPromemoriaSMS").Control;
                Assert.Equal(new object[] { "333123456789" }, next.Properties.Items);
            }
            finally { item.PropertyEditorType = named; CALUtilities.CALHelperClass.CALmyDataPath = folder; }
        }
        [Fact]
        public void TheRemindersNumberEditorKeepsTheValueTypedAndOffersItInTheNextView()
        {
            // The number is twelve digits: "3" plus the unsigned hash padded to eleven. For
            // example, hash 123 gives 300000000123, and hash -1 gives 304294967295.
            string number = "3" + ((uint)tag.GetHashCode()).ToString("D11");
            IObjectSpace space = app.App.CreateObjectSpace();
            var first = space.CreateObject<Promemoria>();
            var edit = (DevExpress.XtraEditors.MRUEdit)Editor<XPVisiteMediche.Module.Win.CustomMRUEditEditor>((DetailView)app.Show(app.App.CreateDetailView(space, first)).View, "NumeroInvioPromemoriaSMS").Control;
            edit.Text = number;
            edit.DoValidate();
            Assert.Equal(number, first.NumeroInvioPromemoriaSMS);
            // Committed so that a new object space can offer the number.
            space.CommitChanges();

            IObjectSpace next = app.App.CreateObjectSpace();
            var offered = (DevExpress.XtraEditors.MRUEdit)Editor<XPVisiteMediche.Module.Win.CustomMRUEditEditor>((DetailView)app.Show(app.App.CreateDetailView(next, next.CreateObject<Promemoria>())).View, "NumeroInvioPromemoriaSMS").Control;
            // Contains rather than Equal, as numbers saved by other tests may be offered too.
            Assert.Contains(number, offered.Properties.Items);
        }

        [Fact]
        public void TheListIsPrintedWithTheReportMadeForItsClass()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Departments(space);
            var report = space.CreateObject<DevExpress.Persistent.BaseImpl.ReportData>();
            report.ReportName = "Reparti " + tag;
            // The report is tied to the list by the class's full name.
            report.DataTypeName = typeof(Reparto).FullName;
            report.Content = "labelNome.Text=Nome";
            space.CommitChanges();
            Window list = ShowList(typeof(Reparto));
            var print = list.GetController<XPVisiteMediche.Module.Win.PrintListViewViewController>().ShowInReportAction;
            print.DoExecute(print.Items.Single(i => i.Caption == "Reparti " + tag));
            // The preview is found by its caption, which is the report name; Last takes the newest
            // such form.
            var preview = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Last(f => f.Text == "Reparti " + tag);
            string printed = preview.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text;
            // One printed line per record, in the list's order.
            Assert.Equal(Names(list.View), printed.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains("Mio " + tag, printed);
            // Closed here so the preview does not linger into later tests.
            preview.Close();
        }

        [Fact]
        public void NewOnTheChartOfAccountsNeedsOneSelectedRowAndOtherListsAreLeftAlone()
        {
            Window accounts = ShowList(typeof(Mastri));
            var newAction = accounts.GetController<NewObjectViewController>().NewObjectAction;
            // With no current row, New on the chart of accounts must be disabled.
            accounts.View.CurrentObject = null;
            Assert.False(newAction.Enabled);
            accounts.View.CurrentObject = accounts.View.ObjectSpace.CreateObject<Mastri>();
            Assert.True(newAction.Enabled);
            Assert.True(ShowList(typeof(Lavoratore)).GetController<NewObjectViewController>().NewObjectAction.Enabled);
        }

        [Fact]
        public void MovementsShownInsideAnotherRecordHaveNoNewOrDelete()
        {
            // False makes a nested list view, as if shown inside another record.
            Window nested = app.Show(app.App.CreateListView(app.App.CreateObjectSpace(), typeof(MovimentoIncassoPagamento), false));
            Assert.False(nested.GetController<NewObjectViewController>().NewObjectAction.Active);
            Assert.False(nested.GetController<DeleteObjectsViewController>().DeleteAction.Active);
            Window root = ShowList(typeof(MovimentoIncassoPagamento));
            Assert.True(root.GetController<DeleteObjectsViewController>().DeleteAction.Active);
        }

        [Fact]
        public void RefreshIsHiddenOnlyForScannerSettingsAndListsLoseTheStateCommands()
        {
            Window scanner = ShowList(typeof(ConfiguraScanner));
            Assert.False(scanner.GetController<MyRefreshController>().RefreshAction.Active);
            Window workers = ShowList(typeof(Lavoratore));
            Assert.True(workers.GetController<MyRefreshController>().RefreshAction.Active);
            var states = workers.GetController<DevExpress.ExpressApp.StateMachine.StateMachineController>();
            Assert.False(states.Active);
        }
    }
}
