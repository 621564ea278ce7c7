// Stand-in for the vendor's XPO object store: data layers, the XpoDefault settings and the
// connection-string entry point. Written from the program's use; not the vendor's code.
using System;
using System.Collections.Generic;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IDataLayer
    {
        XPDictionary Dictionary { get; }
        IDataStore Connection { get; }
    }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : this(new ReflectionDictionary(), provider) { }
        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider) { Dictionary = dictionary; Connection = provider; }
        public XPDictionary Dictionary { get; private set; }
        public IDataStore Connection { get; private set; }
    }

    /// <summary>A data layer shared by threads; the in-memory store serialises its own reads and writes.</summary>
    public class ThreadSafeDataLayer : SimpleDataLayer
    {
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }
        public static Session Session { get; set; }
        public static bool TrackPropertiesModifications { get; set; }

        /// <summary>
        /// "XpoProvider=InMemoryDataStore;Data Source=file.xml": an in-memory store, kept in the XML file when one is named.
        /// </summary>
        static readonly Dictionary<string, IDataStore> storesByFile = new Dictionary<string, IDataStore>(StringComparer.OrdinalIgnoreCase);

        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
        {
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0) parts[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            string provider, file;
            parts.TryGetValue("XpoProvider", out provider);
            if (!string.Equals(provider, "InMemoryDataStore", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Data store provider '" + provider + "' is not available; use XpoProvider=InMemoryDataStore");
            parts.TryGetValue("Data Source", out file);
            if (string.IsNullOrEmpty(file))
                return new InMemoryDataStore(autoCreateOption, file);
            // One store per Data Source file, so every data layer of the process sees the same rows.
            lock (storesByFile)
            {
                IDataStore store;
                if (!storesByFile.TryGetValue(file, out store))
                    storesByFile[file] = store = new InMemoryDataStore(autoCreateOption, file);
                return store;
            }
        }
    }
}
