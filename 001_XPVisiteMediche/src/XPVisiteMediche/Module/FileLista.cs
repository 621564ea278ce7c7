/*
 * Persists one file attachment for a Documenti record and keeps the file content in an aggregated
 * FileSystemStoreObject.
 */
namespace XPVisiteMediche.Module
{
    using System.ComponentModel;
    using DevExpress.ExpressApp;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Xpo.Metadata;
    using System.Drawing;
    using FileSystemData.BusinessObjects;

    /// <summary>
    /// These attributes make File both the display property and the attachment property, so the
    /// caption and attachment handling both use the File member below.
    /// </summary>
    [DefaultProperty("File")]
    [ImageName("documents")]
    [FileAttachment("File")]
    [ModelDefault("Caption", "File")]
    public class FileLista : MyFilterAziendaBaseObject, IConfiguraScanner, IImportaFileDaCartella, IApriFile
    {
        public FileLista(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected Documenti _Documenti;
        [Association("Documenti-FileLista"), Persistent]
        public Documenti Documenti
        {
            get { return _Documenti; }
            set { SetPropertyValue("Documenti", ref _Documenti, value); }
        }
        /// <summary>
        /// This value is computed on each read and never stored. It returns the stored file's Size,
        /// or 0 before any file is attached.
        /// </summary>
        [NonPersistent()]
        public int Dimensioni
        {
            get
            {
                if (File != null)
                {
                    return File.Size;
                }
                return 0;
            }
        }
        /// <summary>
        /// Aggregated saves and deletes the stored file together with this row.
        /// </summary>
        [ExpandObjectMembers(ExpandObjectMembers.Never), Aggregated]
        public FileSystemStoreObject File
        {
            get { return GetPropertyValue<FileSystemStoreObject>("File"); }
            set { SetPropertyValue<FileSystemStoreObject>("File", value); }
        }
    }
}
