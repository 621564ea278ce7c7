using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using XPVisiteMediche.Module;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Tests
{
    /// <summary>The windows' toolbars as a user uses them: rows picked in the grid, buttons clicked, drop-down items picked, values typed.</summary>
    public class ToolbarTests : LoggedOnTests
    {
        public ToolbarTests(AppFixture app) : base(app) { }

        /// <summary>The tool strip of a window's form or of a nested list's control.</summary>
        static ToolStrip Toolbar(object template) { return ((Control)template).Controls.OfType<ToolStrip>().Single(s => !(s is StatusStrip)); }
        /// <summary>
        /// Single throws unless exactly one visible item has this caption, so a hidden action with
        /// the same caption is never matched.
        /// </summary>
        static ToolStripItem Button(object template, string caption) { return Toolbar(template).Items.Cast<ToolStripItem>().Single(i => i.Text == caption && i.Available); }

        /// <summary>Types the text into the box beside a parametrized action's button and clicks the button.</summary>
        internal static void Type(object template, string caption, string text)
        {
            ToolStrip strip = Toolbar(template);
            // The box for a parametrized action is the strip item just before its button; the text
            // is set there before the button is clicked.
            strip.Items[strip.Items.IndexOf(Button(template, caption)) - 1].Text = text;
            Button(template, caption).PerformClick();
        }

        /// <summary>Opens the drop-down button's items (and their sub-items along the path) and clicks the last one.</summary>
        static void Choose(object template, string caption, params string[] path)
        {
            var menu = (ToolStripDropDownItem)Button(template, caption);
            foreach (string item in path)
            {
                // Each level is opened before its items are searched, the way a user opens a
                // sub-menu.
                menu.ShowDropDown();
                menu = (ToolStripDropDownItem)menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item);
            }
            // With an empty path the drop-down button itself is clicked.
            menu.PerformClick();
        }

        /// <summary>
        /// Rows are matched by their Tag, the object they show. Setting the current cell to the
        /// row's first cell selects the row. Single throws if the object is not in the grid.
        /// </summary>
        static void PickRow(ListView list, object obj) { list.Grid.CurrentCell = list.Grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == obj).Cells[0]; }

        /// <summary>
        /// The worker is left uncommitted so the caller can add more before saving. The tag keeps
        /// names unique to this test.
        /// </summary>
        Lavoratore Worker(IObjectSpace space)
        {
            var worker = space.CreateObject<Lavoratore>();
            worker.NomeLavoratore = "Lavoratore " + tag;
            worker.UserName = "u" + tag;
            return worker;
        }

        Window ShowList(Type type) { return app.Show(app.App.CreateListView(app.App.CreateObjectSpace(), type, true)); }

        [Fact]
        public void OpenTurnsOnWhenARowIsPickedAndOpensIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Worker(space);
            space.CommitChanges();
            Window window = ShowList(typeof(Lavoratore));
            var list = (ListView)window.View;
            // With no current cell no row is picked, and Open must be off.
            list.Grid.CurrentCell = null;
            Assert.False(Button(window.Template, "Open").Enabled);
            PickRow(list, list.Objects.Cast<Lavoratore>().Single(l => l.UserName == "u" + tag));
            Assert.True(Button(window.Template, "Open").Enabled);
            Button(window.Template, "Open").PerformClick();
            // The detail view opened last is the newest window.
            Assert.Equal("u" + tag, ((Lavoratore)((DetailView)app.App.ShowViewStrategy.Windows.Last().View).CurrentObject).UserName);
        }

        [Fact]
        public void AChoiceRunsTheItemPickedAndAParametrizedActionTheValueTyped()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var worker = Worker(space);
            worker.Reparto = space.CreateObject<Reparto>();
            worker.Reparto.Nome = "Reparto " + tag;
            var visit = space.CreateObject<VisitaMedica>();
            var hours = space.CreateObject<OreOrdinarie>();
            // The record is dated in 2021, so the year typed below must bring it into the list.
            hours.DataPrestazione = new DateTime(2021, DateTime.Today.Month, 1);
            space.CommitChanges();

            Window workers = ShowList(typeof(Lavoratore));
            Choose(workers.Template, "Reparto", "Reparto " + tag);
            // Only this test's worker is in the new department, so the list holds just that row.
            Assert.Equal(new[] { "u" + tag }, ((ListView)workers.View).Grid.Rows.Cast<DataGridViewRow>().Select(r => ((Lavoratore)r.Tag).UserName));

            Window visitWindow = app.Show(app.App.CreateDetailView(space, visit));
            // The path is a sub-menu and then the state picked in it.
            Choose(visitWindow.Template, "Change State", "StatoVisitaMedica", "Eseguita");
            Assert.Equal(StatoVisitaMedica.Eseguita, visit.StatoVisitaMedica);

            Window month = ShowList(typeof(OreOrdinarie));
            Type(month.Template, "Anno", "2021");
            Assert.Contains(hours.Oid, ((ListView)month.View).Objects.Cast<OreOrdinarie>().Select(o => o.Oid));
        }

        [Fact]
        public void ANestedListLinksARoleFromItsOwnToolbarAndSaveStoresIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            var worker = Worker(space);
            space.CommitChanges();
            Window window = app.Show(app.App.CreateDetailView(space, worker));
            var roles = ((DetailView)window.View).GetItems<ListPropertyEditor>().Single(p => p.PropertyName == "EmployeeRoles");
            // the popup is modal: its row is picked and its OK pressed from its own loop
            ((Control)window.Template).BeginInvoke((MethodInvoker)(() =>
            {
                // This runs once the popup's modal loop pumps messages, so the popup is the last
                // window.
                var popup = (ListView)app.App.ShowViewStrategy.Windows.Last().View;
                PickRow(popup, popup.Objects.Cast<EmployeeRole>().Single(r => r.Name == "LPU"));
                ((Form)popup.Frame.Template).Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
            }));
            // This click opens the popup and returns only after the queued delegate presses OK.
            Button(roles.Control, "Link").PerformClick();
            Button(window.Template, "Save").PerformClick();
            Assert.Contains("LPU", app.App.CreateObjectSpace().GetObjectByKey<Lavoratore>(worker.Oid).EmployeeRoles.Select(r => r.Name));
        }

        [Fact]
        public void ADoubleClickOnARowOpensIt()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            Worker(space);
            space.CommitChanges();
            var list = (ListView)ShowList(typeof(Lavoratore)).View;
            PickRow(list, list.Objects.Cast<Lavoratore>().Single(l => l.UserName == "u" + tag));
            // A double-click is raised through the grid's protected handler, on column 0 of the
            // picked row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list.Grid, new object[] { new DataGridViewCellEventArgs(0, list.Grid.CurrentRow.Index) });
            Assert.Equal("u" + tag, ((Lavoratore)((DetailView)app.App.ShowViewStrategy.Windows.Last().View).CurrentObject).UserName);
        }
    }
}
