using System;
using System.ComponentModel;
using Licensing2;
using TrialLicensing;

namespace sBfdEd01py3mQ0EETQn
{
    /// <summary>
    /// The program's licence provider. It grants a licence only while the process's licence
    /// state (LicenseManager2) says activated and not expired; that state is set only by a licence
    /// file whose signature verifies (agtEz2iKlq).
    /// </summary>
    public class AppLicenseProvider : LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (LicenseManager2.ReadActivated() && !LicenseManager2.ReadExpired())
                return new AppLicense(type.FullName);
            if (allowExceptions)
                throw new LicenseException(type, instance, "No valid licence for " + type.FullName + ".");
            return null;
        }

        /// <summary>The licence text kept for this process ("" when none was given).</summary>
        public static object mnXVjhLkuzfP()
        {
            byte[] data = LicenseManager2.ReadLicenseData();
            return data == null || data.Length == 0 ? "" : Convert.ToBase64String(data);
        }

        /// <summary>Two licences match only when both verify and hold the same bytes.</summary>
        public static bool ZrRNvHlikiwq(object first, object second)
        {
            return goi348hf283zrnAR(first) && goi348hf283zrnAR(second)
                && Convert.ToBase64String((byte[])first) == Convert.ToBase64String((byte[])second);
        }

        /// <summary>True only for the bytes of a licence file whose signature verifies.</summary>
        public static bool goi348hf283zrnAR(object value)
        {
            return value is byte[] && VerifiedLicence((byte[])value) != null;
        }

        /// <summary>Keeps the licence bytes; a licence that verifies sets the activation state.</summary>
        public void agtEz2iKlq(byte[] licence)
        {
            LicenseManager2.WriteLicenseData(licence);
            CipherHelper.FileWriter file = VerifiedLicence(licence);
            if (file == null)
                return;
            LicenseManager2.WriteActivated(true);
            LicenseManager2.WriteExpired(file.ExpiryDate < DateTime.Now);
        }

        static CipherHelper.FileWriter VerifiedLicence(byte[] licence)
        {
            CipherHelper.FileWriter file = new CipherHelper.FileWriter();
            file.DecodePayloadSafely(licence, true, file);
            return CipherHelper.FileWriter.GetKeyAlgorithm(file.Algorithm) != null ? file : null;
        }

        class AppLicense : System.ComponentModel.License
        {
            readonly string key;
            public AppLicense(string key) { this.key = key; }
            public override string LicenseKey { get { return key; } }
            public override void Dispose() { }
        }
    }

    /// <summary>The same provider under the name the 001 designer files and the state twin use.</summary>
    public class ReVPW0zfUerpV9b3l8 : AppLicenseProvider { }
}

namespace XPVisiteMediche.Win
{
    /// <summary>The provider as Program.cs names it.</summary>
    public class AppLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
}

namespace XPVisiteMediche.Module
{
    // The other names under which the program's classes ask for the same provider.
    public class ModuleLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class ClWELTERENLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class LicenseProviderMy : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class DetailViewLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class DevExpressLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class VERSIONEPROVIDER : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class Devkit_COM_v10_LicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
    public class AssemblyLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
}

namespace LicenseProviders
{
    public class LicenseKeyProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
}

namespace License
{
    public class LicenceChecker : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
}

namespace DevExpress.ExpressApp.Utils
{
    public class ControllerLicenseProvider : sBfdEd01py3mQ0EETQn.AppLicenseProvider { }
}
