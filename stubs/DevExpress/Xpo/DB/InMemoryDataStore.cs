// Stand-in for the vendor's XPO object store: the in-memory data store, whose tables are kept in a
// System.Data.DataSet and written to the XML file named by "Data Source" (nothing written without one).
// Written from the program's use; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }

    /// <summary>
    /// Only AutoCreateOption is declared here; the DevExpress IDataStore also declares
    /// UpdateSchema, SelectData and ModifyData.
    /// </summary>
    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    public class InMemoryDataStore : IDataStore
    {
        internal const string ObjectTypeColumn = "ObjectType", LockColumn = "OptimisticLockField";
        readonly DataSet data = new DataSet("XpoData");
        readonly string fileName;

        public InMemoryDataStore() : this(AutoCreateOption.DatabaseAndSchema) { }
        public InMemoryDataStore(AutoCreateOption autoCreateOption) : this(autoCreateOption, null) { }

        /// <summary>A store whose rows are also kept in the given XML file (read now when it exists, written after each change).</summary>
        public InMemoryDataStore(AutoCreateOption autoCreateOption, string fileName)
        {
            AutoCreateOption = autoCreateOption;
            this.fileName = string.IsNullOrEmpty(fileName) ? null : Path.GetFullPath(fileName);
            if (this.fileName != null && File.Exists(this.fileName) && new FileInfo(this.fileName).Length > 0)
                data.ReadXml(this.fileName, XmlReadMode.ReadSchema);
        }

        public AutoCreateOption AutoCreateOption { get; private set; }

        static Type StorageType(XPMemberInfo m)
        {
            if (m.Converter != null) return m.Converter.StorageType;
            if (m.ReferenceType != null) return StorageType(m.ReferenceType.KeyProperty);
            var t = Nullable.GetUnderlyingType(m.MemberType) ?? m.MemberType;
            if (t.IsEnum) return Enum.GetUnderlyingType(t);
            if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(TimeSpan)) return t;
            return typeof(string);
        }

        static object ToStorage(XPMemberInfo m, object value)
        {
            if (m.Converter != null) value = m.Converter.ConvertToStorageType(value);
            else if (value is PersistentBase) value = ((PersistentBase)value).ClassInfo.KeyProperty.GetValue(value);
            else if (value is Enum) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            else if (value != null && StorageType(m) == typeof(string) && !(value is string)) value = TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
            return value ?? DBNull.Value;
        }

        internal static object FromStorage(XPMemberInfo m, object stored)
        {
            if (m.Converter != null) return m.Converter.ConvertFromStorageType(stored);
            if (stored == null) return null;
            var t = Nullable.GetUnderlyingType(m.MemberType) ?? m.MemberType;
            if (t.IsEnum) return Enum.ToObject(t, stored);
            if (t.IsInstanceOfType(stored)) return stored;
            if (stored is string && StorageType(m) == typeof(string)) return TypeDescriptor.GetConverter(t).ConvertFromInvariantString((string)stored);
            return Convert.ChangeType(stored, t, CultureInfo.InvariantCulture);
        }

        internal static object NormalizeKey(XPMemberInfo keyMember, object key)
        {
            if (key is PersistentBase) key = ((PersistentBase)key).ClassInfo.KeyProperty.GetValue(key);
            if (keyMember == null || key == null || keyMember.MemberType.IsInstanceOfType(key)) return key;
            if (keyMember.MemberType == typeof(Guid)) return key is string ? new Guid((string)key) : key;
            return Convert.ChangeType(key, keyMember.MemberType, CultureInfo.InvariantCulture);
        }

        static Dictionary<string, object> ToDictionary(DataRow row)
        {
            var d = new Dictionary<string, object>();
            foreach (DataColumn c in row.Table.Columns) d[c.ColumnName] = row[c] is DBNull ? null : row[c];
            return d;
        }

        DataTable Table(XPClassInfo root, bool create)
        {
            string name = root.ClassType.FullName;
            var table = data.Tables[name];
            if (table != null || !create) return table;
            CheckSchemaChange(name);
            table = data.Tables.Add(name);
            var key = root.KeyProperty;
            var keyColumn = table.Columns.Add(key.MappingField, StorageType(key));
            table.PrimaryKey = new[] { keyColumn };
            table.Columns.Add(ObjectTypeColumn, typeof(string));
            table.Columns.Add(LockColumn, typeof(int));
            return table;
        }

        void CheckSchemaChange(string what)
        {
            if (AutoCreateOption == AutoCreateOption.None || AutoCreateOption == AutoCreateOption.SchemaAlreadyExists)
                throw new InvalidOperationException("The data store has no '" + what + "' and AutoCreateOption does not allow creating it");
        }

        // Subclasses share their root's table; a member whose column name is taken by a column of
        // another type gets its own column qualified by its declaring class.
        static string ColumnOf(DataTable table, XPMemberInfo m)
        {
            string qualified = m.MappingField + "_" + m.DeclaringType.Name;
            if (table.Columns.Contains(qualified)) return qualified;
            var c = table.Columns[m.MappingField];
            return c == null || c.DataType == StorageType(m) ? m.MappingField : qualified;
        }

        internal string ColumnOf(XPClassInfo root, XPMemberInfo m)
        {
            lock (data) { var table = Table(root, false); return table == null ? m.MappingField : ColumnOf(table, m); }
        }

        void EnsureColumns(DataTable table, XPClassInfo ci)
        {
            foreach (var m in ci.PersistentProperties)
            {
                string name = ColumnOf(table, m);
                if (!table.Columns.Contains(name)) { CheckSchemaChange(table.TableName + "." + name); table.Columns.Add(name, StorageType(m)); }
            }
        }

        internal Dictionary<string, object> SelectRow(XPClassInfo root, object key)
        {
            lock (data)
            {
                var table = Table(root, false);
                var row = table == null ? null : table.Rows.Find(key);
                return row == null ? null : ToDictionary(row);
            }
        }

        /// <summary>Every row of the table; rows whose key the caller already holds come without their values.</summary>
        internal List<KeyValuePair<object, Dictionary<string, object>>> SelectAll(XPClassInfo root, Func<object, bool> known)
        {
            lock (data)
            {
                var table = Table(root, false);
                if (table == null) return new List<KeyValuePair<object, Dictionary<string, object>>>();
                var keyColumn = table.PrimaryKey[0];
                return table.Rows.Cast<DataRow>().Select(r => new KeyValuePair<object, Dictionary<string, object>>(r[keyColumn], known(r[keyColumn]) ? null : ToDictionary(r))).ToList();
            }
        }

        // many-to-many links: one table per association, column A for the first end, B for the second
        static bool IsFirstEnd(XPMemberInfo member)
        {
            var other = member.GetAssociatedMember();
            return string.CompareOrdinal(member.Owner.FullName + "." + member.Name, other.Owner.FullName + "." + other.Name) <= 0;
        }

        DataTable LinkTable(XPMemberInfo member, bool create)
        {
            string name = "MM_" + member.AssociationName;
            var table = data.Tables[name];
            if (table != null || !create) return table;
            CheckSchemaChange(name);
            var other = member.GetAssociatedMember();
            var first = IsFirstEnd(member) ? member : other;
            var second = first == member ? other : member;
            table = data.Tables.Add(name);
            table.Columns.Add("A", first.Owner.KeyProperty.MemberType);
            table.Columns.Add("B", second.Owner.KeyProperty.MemberType);
            return table;
        }

        internal List<object> SelectLinks(XPMemberInfo member, object ownerKey)
        {
            lock (data)
            {
                var table = LinkTable(member, false);
                if (table == null) return new List<object>();
                string mine = IsFirstEnd(member) ? "A" : "B", theirs = mine == "A" ? "B" : "A";
                return table.Rows.Cast<DataRow>().Where(r => Equals(r[mine], ownerKey)).Select(r => r[theirs]).ToList();
            }
        }

        /// <summary>Writes inserts, updates, deletions and the many-to-many links of the changed collections in one go.</summary>
        internal void Write(Session session, List<PersistentBase> saving, List<PersistentBase> deleting)
        {
            lock (data)
            {
                foreach (var o in saving)
                {
                    var key = o.ClassInfo.KeyProperty;
                    if (key.IsAutoGenerate && Convert.ToInt64(key.GetValue(o)) <= 0)
                    {
                        var table = Table(o.ClassInfo.Root, true);
                        long next = table.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).DefaultIfEmpty(0).Max() + 1;
                        next = Math.Max(next, saving.Where(x => x.ClassInfo.Root == o.ClassInfo.Root).Select(x => Convert.ToInt64(key.GetValue(x))).DefaultIfEmpty(0).Max() + 1);
                        o.BeginLoading();
                        try { key.SetValue(o, Convert.ChangeType(next, key.MemberType, CultureInfo.InvariantCulture)); } finally { o.EndLoading(); }
                    }
                }
                foreach (var o in deleting)
                {
                    var table = Table(o.ClassInfo.Root, false);
                    var row = table == null ? null : table.Rows.Find(o.ClassInfo.KeyProperty.GetValue(o));
                    if (row != null) table.Rows.Remove(row);
                }
                foreach (var o in saving)
                {
                    var ci = o.ClassInfo;
                    var table = Table(ci.Root, true);
                    EnsureColumns(table, ci);
                    var key = ci.KeyProperty.GetValue(o);
                    var row = table.Rows.Find(key);
                    bool isNew = row == null;
                    if (isNew) row = table.NewRow();
                    foreach (var m in ci.PersistentProperties) row[ColumnOf(table, m)] = ToStorage(m, m.GetValue(o));
                    row[ObjectTypeColumn] = o.GetType().FullName + ", " + o.GetType().Assembly.GetName().Name;
                    o.OptimisticLockField = isNew ? 0 : (row[LockColumn] is DBNull ? 0 : (int)row[LockColumn]) + 1;
                    row[LockColumn] = o.OptimisticLockField;
                    if (isNew) table.Rows.Add(row);
                }
                foreach (var o in saving.Concat(deleting))
                    foreach (var c in o.LoadedCollections.Where(c => c.IsDirty && c.OwnerMember != null && c.OwnerMember.IsManyToMany).ToList())
                    {
                        var table = LinkTable(c.OwnerMember, true);
                        string mine = IsFirstEnd(c.OwnerMember) ? "A" : "B", theirs = mine == "A" ? "B" : "A";
                        var ownerKey = o.ClassInfo.KeyProperty.GetValue(o);
                        foreach (var r in table.Rows.Cast<DataRow>().Where(r => Equals(r[mine], ownerKey)).ToList()) table.Rows.Remove(r);
                        if (!o.IsDeleted)
                            foreach (PersistentBase e in c)
                            {
                                var row = table.NewRow();
                                row[mine] = ownerKey; row[theirs] = e.ClassInfo.KeyProperty.GetValue(e);
                                table.Rows.Add(row);
                            }
                        c.IsDirty = false;
                    }
                data.AcceptChanges();
                if (fileName != null)
                {
                    string temp = fileName + ".tmp";
                    data.WriteXml(temp, XmlWriteMode.WriteSchema);
                    if (File.Exists(fileName)) File.Delete(fileName);
                    File.Move(temp, fileName);
                }
            }
        }
    }
}
