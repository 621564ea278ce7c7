/*
 * Exposes a read-only FileSystemLinkObject named File to implementing types.
 */
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module
{
    public interface IAllegatiArchivioDoOCR
    {
        FileSystemLinkObject File { get;  }
    }
}
