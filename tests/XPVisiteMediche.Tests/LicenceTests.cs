using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Licensing2;
using TrialLicensing;
using Xunit;

// The licence state is process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XPVisiteMediche.Tests
{
    /// <summary>
    /// LicenseManager.Validate on this type runs the checker named in the attribute.
    /// </summary>
    [LicenseProvider(typeof(global::License.LicenceChecker))]
    class LicensedProbe { }

    public class LicenceTests : IDisposable
    {
        // Every other test runs behind the check: leave the state activated.
        public void Dispose()
        {
            // Expired is cleared and activated is set, which is the state every other test
            // expects.
            LicenseManager2.WriteExpired(false);
            LicenseManager2.WriteActivated(true);
        }

        [Fact]
        public void CheckRefusesUntilTheStateSaysActivatedAndNotExpired()
        {
            LicenseManager2.WriteActivated(false);
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedProbe)));

            LicenseManager2.WriteActivated(true);
            // Activated alone is not enough: the expired flag still refuses.
            LicenseManager2.WriteExpired(true);
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedProbe)));

            LicenseManager2.WriteExpired(false);
            LicenseManager.Validate(typeof(LicensedProbe));
        }

        [Fact]
        public void AFileThatIsNotASignedLicenceLeavesTheStateUnlicensed()
        {
            LicenseManager2.WriteActivated(false);
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[Licence]\nKey = not signed\n");
            try
            {
                // The state was cleared first, so a false result shows the load did not activate
                // it.
                LicenseManager2.LoadLicenseFile(path);
                Assert.False(LicenseManager2.ReadActivated());
                Assert.False(LicenseManager2.IsLicenseObject(File.ReadAllBytes(path)));
                Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedProbe)));

                CipherHelper.FileWriter licence = new CipherHelper.FileWriter();
                licence.ReadFileSafely(path, true, licence);
                // The file names no known algorithm, so the lookup gives null.
                Assert.Null(CipherHelper.FileWriter.GetKeyAlgorithm(licence.Algorithm));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void KeyVaultPublicOperationOpensAnRsaSignature()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(new byte[] { 1, 2, 3 });
                byte[] signature = rsa.SignHash(hash, CryptoConfig.MapNameToOID("MD5"));
                CipherHelper.KeyVault vault = new CipherHelper.KeyVault(1024);
                vault.ImportParameters(rsa.ExportParameters(false));

                // The public operation on a PKCS#1 v1.5 signature recovers the padded block 00 01
                // FF…FF 00, followed by the DigestInfo, which ends with the 16-byte MD5 hash.
                byte[] block = vault.EncryptBlock(signature);

                Assert.Equal(new byte[] { 0, 1, 255 }, block.Take(3).ToArray());
                Assert.Equal(hash, block.Skip(block.Length - 16).ToArray());
            }
        }
    }
}
