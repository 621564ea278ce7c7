// Stand-in for the vendor's XPO Session (see Session.cs): reloading every loaded object from the
// store, as a refresh of the object space does. A stand-in.
using System.Linq;

namespace DevExpress.Xpo
{
    public partial class Session
    {
        /// <summary>Reads again from the store the stored objects this session holds, so changes committed elsewhere show.</summary>
        internal void ReloadLoaded()
        {
            foreach (var obj in map.Values.SelectMany(m => m.Values).ToList()) Reload(obj);
        }
    }
}
