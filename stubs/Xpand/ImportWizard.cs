// Stand-in for eXpand's ImportWizard module (Xpand.ExpressApp.ImportWizard: Helper.GetCurrentCollectionSource,
// the Win ExcelImportWizard dialog).
// A stand-in in plain WinForms: the dialog takes an .xlsx file, reads its first sheet through ClosedXML,
// matches the header cells to the class's members by name or caption, makes one object per row in the
// object space with the values converted to the members' types, and commits.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;

namespace Xpand.ExpressApp.ImportWizard
{
    public static class Helper
    {
        /// <summary>The collection source of the controller's list view; null for other views.</summary>
        public static CollectionSourceBase GetCurrentCollectionSource(ViewController controller)
        {
            return (controller.View as DevExpress.ExpressApp.ListView)?.CollectionSource;
        }
    }
}

namespace Xpand.ExpressApp.ImportWizard.Win.Wizard
{
    /// <summary>Asks for an Excel file and, on OK, imports the rows of its first sheet as objects of the class.</summary>
    public class ExcelImportWizard : Form
    {
        readonly XPObjectSpace objectSpace;
        readonly ITypeInfo typeInfo;
        readonly CollectionSourceBase collectionSource;
        readonly XafApplication application;
        readonly TextBox fileBox = new TextBox { Location = new Point(12, 30), Width = 330 };

        public ExcelImportWizard(XPObjectSpace objectSpace, ITypeInfo typeInfo, CollectionSourceBase collectionSource, XafApplication application)
        {
            this.objectSpace = objectSpace;
            this.typeInfo = typeInfo;
            this.collectionSource = collectionSource;
            this.application = application;
            Text = "Import Excel";
            ClientSize = new Size(390, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var browse = new Button { Text = "...", Location = new Point(348, 29), Width = 30 };
            browse.Click += (s, e) => Browse();
            var ok = new Button { Text = "OK", Location = new Point(222, 65) };
            ok.Click += (s, e) => Accept();
            var cancel = new Button { Text = "Cancel", Location = new Point(303, 65), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Excel file (.xlsx)", Location = new Point(12, 10), AutoSize = true }, fileBox, browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The Excel file to import.</summary>
        public string FileName { get { return fileBox.Text; } set { fileBox.Text = value; } }

        void Browse()
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = FileName })
                if (dialog.ShowDialog(this) == DialogResult.OK) FileName = dialog.FileName;
        }

        void Accept()
        {
            try
            {
                Import();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Reads every row first, so that a value that does not convert leaves the object space as it was.</summary>
        void Import()
        {
            Type type = typeInfo.Type;
            var rows = new List<KeyValuePair<PropertyInfo, object>[]>();
            using (var book = new XLWorkbook(FileName))
            {
                IXLRange used = book.Worksheet(1).RangeUsed() ?? throw new InvalidOperationException("The sheet is empty.");
                PropertyInfo[] columns = used.FirstRow().Cells().Select(c => FindMember(type, c.GetString().Trim())).ToArray();
                if (columns.All(c => c == null)) throw new InvalidOperationException("No column of the sheet names a member of " + type.Name + ".");
                foreach (IXLRangeRow row in used.RowsUsed().Skip(1))
                {
                    var values = new List<KeyValuePair<PropertyInfo, object>>();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        IXLCell cell = row.Cell(i + 1);
                        if (columns[i] == null || cell.IsEmpty()) continue;
                        try { values.Add(new KeyValuePair<PropertyInfo, object>(columns[i], ToType(cell.Value, columns[i].PropertyType))); }
                        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                        {
                            throw new FormatException(string.Format("Row {0}, column {1}: {2}", cell.Address.RowNumber, columns[i].Name, ex.Message), ex);
                        }
                    }
                    rows.Add(values.ToArray());
                }
            }
            var created = new List<object>();
            try
            {
                foreach (var values in rows)
                {
                    object obj = objectSpace.CreateObject(type);
                    created.Add(obj);
                    foreach (var value in values) value.Key.SetValue(obj, value.Value);
                    collectionSource?.Add(obj);
                }
                objectSpace.CommitChanges();
            }
            catch
            {
                foreach (object obj in created) objectSpace.Delete(obj);
                throw;
            }
        }

        /// <summary>The settable member of a plain value type whose name or model caption is the header.</summary>
        PropertyInfo FindMember(Type type, string header)
        {
            if (header.Length == 0) return null;
            IModelMember[] members = application.Model.BOModel.GetClass(type).AllMembers.ToArray();
            IModelMember member = members.FirstOrDefault(m => string.Equals(m.Name, header, StringComparison.OrdinalIgnoreCase))
                ?? members.FirstOrDefault(m => string.Equals(m.Caption, header, StringComparison.OrdinalIgnoreCase));
            PropertyInfo property = member == null ? null : type.GetProperties().FirstOrDefault(p => p.Name == member.Name && p.GetIndexParameters().Length == 0);
            return property?.GetSetMethod() != null && IsPlain(property.PropertyType) ? property : null;
        }

        static bool IsPlain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        /// <summary>A cell's value (text, number, date, time or truth value) as the member's type; text is read in the user's culture.</summary>
        static object ToType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            CultureInfo culture = CultureInfo.CurrentCulture;
            string text = (value as string)?.Trim();
            if (target == typeof(string)) return Convert.ToString(value, culture);
            if (target.IsEnum) return text != null ? Enum.Parse(target, text, true) : Enum.ToObject(target, Convert.ToInt64(value, culture));
            if (target == typeof(Guid)) return Guid.Parse(Convert.ToString(value, culture));
            if (target == typeof(DateTime) && value is double serial) return DateTime.FromOADate(serial);
            if (target == typeof(TimeSpan))
                return value is TimeSpan time ? time : value is DateTime moment ? moment.TimeOfDay : value is double days ? TimeSpan.FromDays(days) : TimeSpan.Parse(text, culture);
            return Convert.ChangeType(text ?? value, target, culture);
        }
    }
}
