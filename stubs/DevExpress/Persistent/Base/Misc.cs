// Stand-in for the application framework's base services (DevExpress.Persistent.Base): per-process
// value holders, file-data contract, tracing, cloning and list-view option attributes.
// A stand-in: only what the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.ExpressApp;

namespace DevExpress.Persistent.Base
{
    public interface IValueManager<T>
    {
        T Value { get; set; }
        bool CanManageValue { get; }
    }

    /// <summary>Keeps one value per name for the whole process.</summary>
    public static class ValueManager
    {
        static readonly Dictionary<string, object> managers = new Dictionary<string, object>();

        public static IValueManager<T> GetValueManager<T>(string key)
        {
            lock (managers)
            {
                if (!managers.TryGetValue(key, out object m)) managers[key] = m = new Holder<T>();
                return (IValueManager<T>)m;
            }
        }

        /// <summary>
        /// Holds one value for the whole process, unlike the framework's value managers, which can
        /// keep one per thread or per web session.
        /// </summary>
        class Holder<T> : IValueManager<T>
        {
            public T Value { get; set; }
            public bool CanManageValue { get { return true; } }
        }
    }

    public interface IFileData
    {
        string FileName { get; set; }
        int Size { get; }
        void LoadFromStream(string fileName, Stream stream);
        void SaveToStream(Stream stream);
        void Clear();
    }

    public class Tracing
    {
        static readonly Tracing tracer = new Tracing();
        public static Tracing Tracer { get { return tracer; } }
        public void LogError(Exception exception) { System.Diagnostics.Trace.WriteLine("Error: " + exception); }
        public void LogText(string text) { System.Diagnostics.Trace.WriteLine(text); }
        public void LogText(string format, params object[] args) { System.Diagnostics.Trace.WriteLine(string.Format(format, args)); }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NonCloneableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultListViewOptionsAttribute : Attribute
    {
        public DefaultListViewOptionsAttribute(MasterDetailMode masterDetailMode, bool allowEdit, NewItemRowPosition newItemRowPosition)
        { MasterDetailMode = masterDetailMode; AllowEdit = allowEdit; NewItemRowPosition = newItemRowPosition; }
        public MasterDetailMode MasterDetailMode { get; }
        public bool AllowEdit { get; }
        public NewItemRowPosition NewItemRowPosition { get; }
    }
}

namespace DevExpress.ExpressApp
{
    public enum MasterDetailMode { ListViewOnly, ListViewAndDetailView }
    public enum NewItemRowPosition { None, Top, Bottom }
}
