using System.Collections;
using TrialLicensing;

namespace License
{
    /// <summary>
    /// The licence as the status bar reports it: licensed while the licence state is activated, not
    /// expired and holds a licence key; the key values are that key.
    /// </summary>
    public static class Status
    {
        public static bool Licensed { get { return LicenseManager2.ReadActivated() && !LicenseManager2.ReadExpired() && !string.IsNullOrEmpty(LicenseManager2.ReadLicenseKey()); } }
        public static SortedList KeyValueList { get { return new SortedList { { "Key", LicenseManager2.ReadLicenseKey() } }; } }
    }
}
