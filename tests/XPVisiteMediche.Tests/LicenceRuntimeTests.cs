using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Configuration;
using DocumentSecurity;
using TrialLicensing;
using UvctWdoJZUtpcVp33W;
using Xunit;

namespace XPVisiteMediche.Tests
{
    // The licence runtime copies: document cipher, INI reader/writer, and the runtime's
    // jobs whose results do not rest on hidden strings.
    public class LicenceRuntimeTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance and so a fresh folder; Dispose deletes the folder and
        /// everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lr" + Guid.NewGuid().ToString("N"));

        public LicenceRuntimeTests()
        {
            LicenseManager2.WriteActivated(true);
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes the bytes under the test folder, overwriting any file of that name, and returns
        /// the path.
        /// </summary>
        private string File(string name, byte[] content)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void FileCipherEncryptsADocumentThatDecryptsBack()
        {
            byte[] document = Encoding.UTF8.GetBytes("referto visita medica");
            FileCipher cipher = new FileCipher();
            byte[] encrypted = cipher.EncryptFile(File("doc.txt", document), false);
            Assert.NotEqual(document, encrypted);
            // The encrypted bytes go to a second file because DecryptFile reads from a path.
            Assert.Equal(document, cipher.DecryptFile(File("doc.enc", encrypted), false));
        }

        [Fact]
        public void FileCipherWritesTextToAnEncryptedFileInANewFolder()
        {
            // The "sub" folder does not exist yet, so EncryptTextToFile has to create it.
            string path = Path.Combine(folder, "sub", "note.enc");
            FileCipher cipher = new FileCipher();
            cipher.EncryptTextToFile("nota riservata", path);
            Assert.Equal("nota riservata", cipher.DecryptFileToText(path));
        }

        [Fact]
        public void FileCipherReadsAFileWithAGivenKeyAndTheDefaultVector()
        {
            // 32 bytes make a 256-bit key, holding the values 1 to 32.
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            byte[] encrypted = new FileCipher().ReadFileWithKey(File("doc.txt", new byte[] { 1, 2, 3 }), key);
            using (Rijndael rijndael = Rijndael.Create())
            {
                // This vector is 16 bytes, one block. Rijndael.Create defaults to 128-bit blocks,
                // CBC and PKCS7, so the round trip checks those settings too.
                byte[] iv = Encoding.ASCII.GetBytes("REPLACE_IV_16_01");
                byte[] plain = rijndael.CreateDecryptor(key, iv).TransformFinalBlock(encrypted, 0, encrypted.Length);
                Assert.Equal(new byte[] { 1, 2, 3 }, plain);
            }
        }

        [Fact]
        public void FileCipherGivesOneZeroByteForDataItCannotDecrypt()
        {
            // Three bytes are not a whole block, so decryption fails. The cipher then returns a
            // single zero byte instead of throwing.
            Assert.Equal(new byte[1], new FileCipher().DecryptStream(new MemoryStream(new byte[] { 9, 9, 9 }), false));
        }

        [Fact]
        public void ConfigReaderKeepsTheLastSectionOfARepeatedName()
        {
            var reader = new ConfigParser.ConfigReader();
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // OpenLine, LoadEntries and both fields are private and reached by reflection, so
            // these strings must follow any rename.
            object tokenizer = typeof(ConfigParser.ConfigReader).GetMethod("OpenLine", flags)
                .Invoke(reader, new object[] { new StringReader("; intro\n[Main]\nname = Rossi\n[Main]\nother = 1 ; note\nflag\n"), ConfigParser.ReadMode.Untrimmed });
            typeof(ConfigParser.ConfigReader).GetMethod("LoadEntries", flags).Invoke(reader, new[] { tokenizer });

            var entries = (ConfigParser.EntryCollection)typeof(ConfigParser.ConfigReader).GetField("entries", flags).GetValue(reader);
            // The second [Main] replaces the first: only its keys remain. A line without '=' such
            // as "flag" still becomes a key.
            Assert.Single(entries);
            Assert.Equal(new[] { "other", "flag" }, entries["Main"].GetNames());
            var pending = (System.Collections.ArrayList)typeof(ConfigParser.ConfigReader).GetField("pendingLines", flags).GetValue(reader);
            // The comment before the first section is kept aside without its ';'.
            Assert.Equal("intro", pending[0]);
        }

        [Fact]
        public void ConfigEntryReplacesAKeyInPlace()
        {
            var entry = new ConfigParser.ConfigEntry("Main", null);
            entry.SetEntry("a", "1", null);
            entry.SetEntry("b", "2", null);
            // Setting a key that is already held keeps its place, so the order stays a, b.
            entry.SetEntry("a", "3", null);
            Assert.Equal(new[] { "a", "b" }, entry.GetNames());
            entry.RemoveEntry("a");
            Assert.False(entry.HasEntry("a"));
        }

        [Fact]
        public void ConfigWriterRefusesPairsBeforeASectionAndAnythingAfterClose()
        {
            var writer = new ConfigParser.ConfigWriter(new StringWriter());
            Assert.Throws<InvalidOperationException>(() => writer.WritePair("a", "1"));
            // A blank line does not leave the before-first-section state.
            writer.WriteBlankLine();
            Assert.Equal(ConfigParser.FormatSettings.BeforeFirstSection, writer.Settings);
            // After Close2, every write throws.
            writer.Close2();
            Assert.Throws<InvalidOperationException>(() => writer.WriteSection("Main"));
        }

        [Fact]
        public void RuntimeEncryptsBytesWithAGivenKeyAndVector()
        {
            // The key bytes are 0, 7, …, 217 and the vector bytes are 100 to 115. None wraps past
            // 255.
            byte[] key = Enumerable.Range(0, 32).Select(i => (byte)(i * 7)).ToArray();
            byte[] iv = Enumerable.Range(0, 16).Select(i => (byte)(i + 100)).ToArray();
            byte[] data = Encoding.UTF8.GetBytes("dati");
            // The arguments go in the order data, vector, key.
            byte[] encrypted = new jhWuqa56irHX3WgVSb().ATO0k116eq(data, iv, key);
            using (Rijndael rijndael = Rijndael.Create())
            {
                Assert.Equal(data, rijndael.CreateDecryptor(key, iv).TransformFinalBlock(encrypted, 0, encrypted.Length));
            }
        }

        [Fact]
        public void KeyHolderLoadsA32ByteKeyFile()
        {
            byte[] key = Enumerable.Range(0, 32).Select(i => (byte)(255 - i)).ToArray();
            var holder = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
            holder.kVSpn47bfi(File("key.bin", key));
            Assert.Equal(key, holder.tmapPgbym2());
        }

        [Fact]
        public void KeyHolderAcceptsOnlyASignatureOfTheSameData()
        {
            byte[] data = Encoding.UTF8.GetBytes("licenza");
            using (var signer = new RSACryptoServiceProvider(1024))
            {
                // MD5 is signed with a 1024-bit RSA key. Only the public half is imported, so the
                // check needs no private key.
                byte[] signature = signer.SignData(data, new MD5CryptoServiceProvider());
                var verifier = new jhWuqa56irHX3WgVSb.sWfUyKWV2hJyWT8Url();
                verifier.ImportParameters(signer.ExportParameters(false));
                Assert.True(jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T.iETpojSebU(verifier, data, signature));
                // Flipping one bit of the data must fail the check.
                data[0] ^= 1;
                Assert.False(jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T.iETpojSebU(verifier, data, signature));
                // A signature of the wrong length gives false rather than an exception.
                Assert.False(jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T.iETpojSebU(verifier, data, new byte[3]));
            }
        }

        [Fact]
        public void RsaEngineRefusesABlockOfTheWrongLength()
        {
            var engine = new jhWuqa56irHX3WgVSb.sWfUyKWV2hJyWT8Url();
            // A block one byte short of 128 is refused.
            Assert.Throws<ArgumentException>(() => engine.aKiigBbEUv(new byte[127]));
        }

        [Fact]
        public void Crc32OfTheCheckString()
        {
            jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.BjEpauRafu();
            byte[] crc = jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.DNXpjBC58Z(Encoding.ASCII.GetBytes("123456789"));
            // 0xCBF43926 is the standard CRC-32 check value of ASCII "123456789". BitConverter
            // reads the result in the machine's byte order.
            Assert.Equal(0xCBF43926u, BitConverter.ToUInt32(crc, 0));
        }

        [Fact]
        public void IniDocumentReadsSectionsQuotedValuesAndComments()
        {
            // The trailing spaces of the unquoted "Roma   " are dropped, while the quoted value
            // keeps its inner spaces.
            byte[] text = Encoding.UTF8.GetBytes("; top\n[Owner]\nname = \"  Rossi  \" ; who\ncity=Roma   \n\n[Other]\nx = 1\n");
            var document = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn(new MemoryStream(text));
            var owner = document.FZVBOdAhQa()["Owner"];
            Assert.Equal("  Rossi  ", owner.GetValue("name"));
            Assert.Equal("Roma", owner.GetValue("city"));
            // Keys come back in file order, and keys of another section are not visible here.
            Assert.Equal(new[] { "name", "city" }, owner.GetKeys());
            Assert.Null(owner.GetValue("x"));
        }

        [Fact]
        public void IniReaderRejectsASectionWithoutClosingBracket()
        {
            byte[] text = Encoding.UTF8.GetBytes("[Owner\nname = x\n");
            // Parsing runs in the constructor, so the missing ']' throws there.
            Assert.Throws<jhWuqa56irHX3WgVSb.zcDFBNVa660qiEi9Qk>(() => new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn(new MemoryStream(text)));
        }
    }
}
