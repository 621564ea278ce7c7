/*
 * Exposes a readable and writable FileSystemStoreObject named File to implementers.
 */
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module
{
    public interface IImportaFileDaCartella
    {
        FileSystemStoreObject File { get; set; }
    }
}
