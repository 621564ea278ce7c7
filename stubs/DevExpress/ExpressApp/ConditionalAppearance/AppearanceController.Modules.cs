// Stand-in for the application framework's conditional-appearance module and controller
// (DevExpress.ExpressApp.ConditionalAppearance). A stand-in: the Appearance rules of the view's
// class (on the class, its properties and its methods) whose context fits the view and whose
// criteria the current object meets give the view items their enabled state, visibility and
// colours, and the frame's actions their active and enabled state; they follow the object's changes.
// In a list, each row's cells take the colours of the rules the row's object meets, and are not edited where they disable them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public sealed class ConditionalAppearanceModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(AppearanceController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }

    public class AppearanceController : ViewController<ObjectView>
    {
        const string Key = "ConditionalAppearance";
        class Rule { public AppearanceAttribute A; public string Target; public MethodInfo Method; }
        INotifyPropertyChanged watched;

        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += View_CurrentObjectChanged;
            Refresh();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            if (View is ListView list && list.Grid != null) { list.Grid.CellFormatting += Grid_CellFormatting; list.Grid.CellBeginEdit += Grid_CellBeginEdit; }
            Refresh();
        }

        /// <summary>A list's cells take the colours of the rules their row's object meets.</summary>
        void Grid_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (View == null || e.RowIndex < 0) return;
            foreach (var r in CellRules((System.Windows.Forms.DataGridView)sender, e.RowIndex, e.ColumnIndex))
            {
                if (r.A.BackColor != null) e.CellStyle.BackColor = Color.FromName(r.A.BackColor);
                if (r.A.FontColor != null) e.CellStyle.ForeColor = Color.FromName(r.A.FontColor);
            }
        }
        /// <summary>A list's cell that such a rule disables is not edited.</summary>
        void Grid_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if (View != null && e.RowIndex >= 0) e.Cancel = CellRules((System.Windows.Forms.DataGridView)sender, e.RowIndex, e.ColumnIndex).Any(r => !r.A.Enabled);
        }
        IEnumerable<Rule> CellRules(System.Windows.Forms.DataGridView grid, int row, int column)
        {
            return RulesOf(View.ObjectTypeInfo.Type).Where(r => r.A.AppearanceItemType != "Action" && FitsContext(r.A) && Targets(r, grid.Columns[column].Name) && Fits(r, grid.Rows[row].Tag));
        }
        protected override void OnDeactivated()
        {
            View.CurrentObjectChanged -= View_CurrentObjectChanged;
            Watch(null);
            base.OnDeactivated();
        }
        void View_CurrentObjectChanged(object sender, EventArgs e) { Refresh(); }
        void Object_PropertyChanged(object sender, PropertyChangedEventArgs e) { Refresh(); }
        void Watch(object obj)
        {
            if (watched != null) watched.PropertyChanged -= Object_PropertyChanged;
            watched = obj as INotifyPropertyChanged;
            if (watched != null) watched.PropertyChanged += Object_PropertyChanged;
        }

        /// <summary>The rules of the class: a property's rule targets the property, a method's rule is the method's result.</summary>
        static readonly Dictionary<Type, List<Rule>> cache = new Dictionary<Type, List<Rule>>();
        static List<Rule> RulesOf(Type type)
        {
            lock (cache) { if (!cache.TryGetValue(type, out var list)) cache[type] = list = FindRules(type); return list; }
        }
        static List<Rule> FindRules(Type type)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var rules = type.GetCustomAttributes(typeof(AppearanceAttribute), true).Select(a => new Rule { A = (AppearanceAttribute)a }).ToList();
            foreach (var p in type.GetProperties(all))
                rules.AddRange(p.GetCustomAttributes(typeof(AppearanceAttribute), true).Select(a => new Rule { A = (AppearanceAttribute)a, Target = p.Name }));
            foreach (var m in type.GetMethods(all).Where(m => m.ReturnType == typeof(bool) && m.GetParameters().Length == 0))
                rules.AddRange(m.GetCustomAttributes(typeof(AppearanceAttribute), true).Select(a => new Rule { A = (AppearanceAttribute)a, Method = m }));
            foreach (var r in rules.Where(r => r.Method == null && !string.IsNullOrEmpty(r.A.Method)))
                r.Method = type.GetMethod(r.A.Method, all, null, Type.EmptyTypes, null);
            return rules.OrderBy(r => r.A.Priority).ToList();
        }

        bool FitsContext(AppearanceAttribute a)
        {
            var contexts = (a.Context ?? "Any").Split(';', ',').Select(c => c.Trim());
            return contexts.Any(c => c == "Any" || c == View.Id || c == "DetailView" && View is DetailView || c == "ListView" && View is ListView);
        }

        bool Fits(Rule r, object obj)
        {
            if (r.Method != null) return obj != null && (bool)r.Method.Invoke(obj, null);
            return string.IsNullOrEmpty(r.A.Criteria) || new ExpressionEvaluator(null, CriteriaOperator.Parse(r.A.Criteria)).Fit(obj);
        }

        static bool Targets(Rule r, string id)
        {
            var targets = (r.A.TargetItems ?? r.Target ?? "*").Split(';', ',').Select(t => t.Trim()).ToList();
            return targets.Contains("*") ? !targets.Contains(id) : targets.Contains(id); // "*;A;B": every item but A and B
        }

        /// <summary>Resets the items and actions, then applies the fitting rules in priority order.</summary>
        public void Refresh()
        {
            if (View == null) return;
            object obj = View.CurrentObject;
            Watch(obj);
            var rules = RulesOf(View.ObjectTypeInfo.Type).Where(r => FitsContext(r.A) && Fits(r, obj)).ToList();
            var actions = Frame.Controllers.SelectMany(c => c.Actions).ToList();
            foreach (var a in actions) { a.Active[Key] = true; a.Enabled[Key] = true; }
            var items = (View as DetailView)?.Items ?? new List<ViewItem>();
            foreach (var i in items) { i.Enabled = true; i.Visibility = ViewItemVisibility.Show; i.BackColor = Color.Empty; i.FontColor = Color.Empty; }
            foreach (var r in rules)
            {
                // A rule sets a visibility when it hides, or when showing is all it does.
                bool setsVisibility = r.A.Visibility != ViewItemVisibility.Show || r.A.Enabled && r.A.BackColor == null && r.A.FontColor == null;
                if (r.A.AppearanceItemType == "Action")
                    foreach (var a in actions.Where(a => Targets(r, a.Id)))
                    {
                        if (setsVisibility) a.Active[Key] = r.A.Visibility == ViewItemVisibility.Show;
                        if (!r.A.Enabled) a.Enabled[Key] = false;
                    }
                else
                    foreach (var i in items.Where(i => Targets(r, i is PropertyEditor p ? p.PropertyName : i.Id)))
                    {
                        if (setsVisibility) i.Visibility = r.A.Visibility;
                        if (!r.A.Enabled) i.Enabled = false;
                        if (r.A.BackColor != null) i.BackColor = Color.FromName(r.A.BackColor);
                        if (r.A.FontColor != null) i.FontColor = Color.FromName(r.A.FontColor);
                    }
            }
        }
    }
}
