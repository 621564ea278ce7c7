/*
 * Encrypts and decrypts byte arrays, memory streams and whole files with Rijndael in CBC mode,
 * using either of two built-in key/IV pairs or a key the caller supplies. The file methods read
 * the entire file into a MemoryStream and pass it to EncryptStream or DecryptStream. The text
 * methods add UTF-7 conversion and always use the alternate pair, so EncryptTextToFile and
 * DecryptFileToText undo each other. Key and IV strings become bytes at one character per byte,
 * and each cipher method catches every exception and returns a one-byte array instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DocumentSecurity {
    internal sealed partial class FileCipher {

        /// <summary>
        /// Built-in key and IV strings. The flag-driven methods take the key and IV from the same
        /// pair, default or alternate.
        /// </summary>
        private string defaultKey;
        private string alternateKey;
        private string defaultIV;
        private string alternateIV;

        public FileCipher() {
            defaultKey = "REPLACE_WITH_32_CHARACTER_KEY_01";
            defaultIV = "REPLACE_IV_16_01";
            alternateKey = "REPLACE_WITH_32_CHARACTER_KEY_02";
            alternateIV = "REPLACE_IV_16_02";
        }

        internal void PrepareKey() {
            string key = "<KEY_PART>";
            if (key.Length == 12) {
                key = String.Concat(key, "<KEY_SUFFIX>");
            }
        }

        /// <summary>
        /// Decrypts the whole file with the chosen pair. FileShare.Read lets other readers keep the
        /// file open meanwhile. I/O errors propagate, while a failed decryption comes back as
        /// DecryptStream's one-byte array.
        /// </summary>
        public byte[] DecryptFile(string file, bool useAlternateKey) {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer;
            MemoryStream ms;
            try {
                buffer = new byte[(int)fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ms = new MemoryStream();
                // The stream position is left at the end, which does no harm because DecryptStream
                // reads the contents with ToArray, and ToArray copies everything regardless of
                // position.
                ms.Write(buffer, 0, buffer.Length);
            } finally {
                fs.Close();
            }
            return DecryptStream(ms, useAlternateKey);
        }

        public void EncryptTextToFile(string text, string outputPath) {
            // Encodes as UTF-7 and encrypts with the alternate pair, which is what
            // DecryptFileToText expects.
            byte[] bytes = Encoding.UTF7.GetBytes(text);
            MemoryStream ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            byte[] msBytes = EncryptStream(ms, true);
            Directory.CreateDirectory(Path.GetDirectoryName(outputPath));
            // FileMode.Create truncates any existing file. If encryption failed, the single byte
            // it returned is what gets written.
            FileStream fs = new FileStream(outputPath, FileMode.Create, FileAccess.ReadWrite);
            try {
                fs.Write(msBytes, 0, msBytes.Length);
            } finally {
                if (fs != null) {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// The file's bytes are encrypted, not decrypted, using the caller's key and the default
        /// IV. The key must have a length Rijndael accepts (16, 24 or 32 bytes). Any other length
        /// makes CreateEncryptor throw, and the one-byte result is returned.
        /// </summary>
        public byte[] ReadFileWithKey(string filePath, byte[] key) {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer;
            try {
                buffer = new byte[(int)fs.Length];
                fs.Read(buffer, 0, buffer.Length);
            } finally {
                if (fs != null) {
                    fs.Dispose();
                }
            }
            return EncryptStream(new MemoryStream(buffer), key, false);
        }

        public byte[] EncryptBytes(byte[] input, bool useAlternateKey) {
            int errorCode = 0;
            try {
                string replacementString = defaultKey;
                string replacementIV = defaultIV;
                if (useAlternateKey) {
                    replacementString = alternateKey;
                    replacementIV = alternateIV;
                }
                // Each character is narrowed to one byte, so the key's byte length equals the
                // string's length. For example, 32 characters give a 256-bit key. Characters above
                // 255 lose their high byte.
                byte[] key = new byte[replacementString.Length];
                for (int i = 0; i < replacementString.Length; i++) {
                    key[i] = (byte)replacementString.ElementAt(i);
                }
                // The IV must be 16 bytes to match Rijndael's default 128-bit block, so the IV
                // string needs 16 characters.
                byte[] IV = new byte[replacementIV.Length];
                for (int i = 0; i < replacementIV.Length; i++) {
                    IV[i] = (byte)replacementIV.ElementAt(i);
                }
                SymmetricAlgorithm sa = Rijndael.Create();
                // CBC is used with the default PKCS7 padding, which rounds the output up to the
                // next multiple of 16 and always adds at least one byte. So 20 bytes become 32, 16
                // bytes become 32, and empty input becomes 16.
                sa.Mode = CipherMode.CBC;
                ICryptoTransform ct = sa.CreateEncryptor(key, IV);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] unencryptedBytes = input;
                cs.Write(unencryptedBytes, 0, unencryptedBytes.Length);
                // FlushFinalBlock writes the padded last block. Without it, ms.ToArray would lack
                // the final block.
                cs.FlushFinalBlock();
                byte[] encryptedData = ms.ToArray();
                ms.Dispose();
                cs.Dispose();
                return encryptedData;
            } catch (Exception e) {
                try {
                    // Errors raised while logging are swallowed so that the method still reaches
                    // the fallback return.
                    Trace.WriteLine(String.Concat("Encryption failed ", errorCode.ToString(), " | ", e.ToString()));
                } catch { }
            }
            // The fallback result is one byte long, a length no successful encryption can produce,
            // because ciphertext is always a multiple of 16.
            return new byte[1];
        }

        /// <summary>
        /// Uses the caller's key, and the flag chooses only the IV. The output matches the
        /// flag-driven overload only when the key bytes equal the matching built-in key.
        /// </summary>
        public byte[] EncryptStream(MemoryStream input, byte[] key, bool useAlternateIV) {
            int errorCode = 0;
            try {
                string replacementIV = defaultIV;
                if (useAlternateIV) {
                    replacementIV = alternateIV;
                }
                byte[] IV = new byte[replacementIV.Length];
                for (int i = 0; i < replacementIV.Length; i++) {
                    IV[i] = (byte)replacementIV.ElementAt(i);
                }

                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;


                ICryptoTransform ct = sa.CreateEncryptor(key, IV);

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

                byte[] unencryptedBytes = input.ToArray();
                cs.Write(unencryptedBytes, 0, unencryptedBytes.Length);
                cs.FlushFinalBlock();

                byte[] encryptedData = ms.ToArray();
                ms.Dispose();
                cs.Dispose();

                return encryptedData;
            } catch (Exception e) {
                try {
                    Trace.WriteLine(String.Concat("Encryption failed ", errorCode.ToString(), " | ", e.ToString()));
                } catch { }
            }
            return new byte[1];
        }

        /// <summary>
        /// Same key and IV derivation as EncryptBytes, but the plaintext is the full MemoryStream
        /// contents taken with ToArray. EncryptFile and EncryptTextToFile call this.
        /// </summary>
        public byte[] EncryptStream(MemoryStream input, bool useAlternateKey) {
            int errorCode = 0;
            try {
                string replacementString = defaultKey;
                string replacementIV = defaultIV;
                if (useAlternateKey) {
                    replacementString = alternateKey;
                    replacementIV = alternateIV;
                }

                byte[] key = new byte[replacementString.Length];
                for (int i = 0; i < replacementString.Length; i++) {
                    key[i] = (byte)replacementString.ElementAt(i);
                }

                byte[] IV = new byte[replacementIV.Length];
                for (int i = 0; i < replacementIV.Length; i++) {
                    IV[i] = (byte)replacementIV.ElementAt(i);
                }

                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;


                ICryptoTransform ct = sa.CreateEncryptor(key, IV);

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

                byte[] unencryptedBytes = input.ToArray();
                cs.Write(unencryptedBytes, 0, unencryptedBytes.Length);
                cs.FlushFinalBlock();

                byte[] encryptedData = ms.ToArray();
                ms.Dispose();
                cs.Dispose();

                return encryptedData;
            } catch (Exception e) {
                try {
                    Trace.WriteLine(String.Concat("Encryption failed ", errorCode.ToString(), " | ", e.ToString()));
                } catch { }
            }
            return new byte[1];
        }

        /// <summary>
        /// Undoes EncryptTextToFile by decrypting with the alternate pair and decoding the result
        /// as UTF-7. The one-byte failure array is decoded like any other input, so a decryption
        /// failure reaches the caller as a string, not an exception.
        /// </summary>
        public string DecryptFileToText(string input) {
            FileStream fs = new FileStream(input, FileMode.Open, FileAccess.Read);
            byte[] buffer;
            try {
                buffer = new byte[(int)fs.Length];
                fs.Read(buffer, 0, buffer.Length);
            } finally {
                fs.Close();
            }
            MemoryStream ms = new MemoryStream();
            ms.Write(buffer, 0, buffer.Length);
            byte[] msBytes = DecryptStream(ms, true);
            return System.Text.Encoding.UTF7.GetString(msBytes, 0, msBytes.Length);
        }

        /// <summary>
        /// Works like DecryptFile in the other direction: the whole file goes into a MemoryStream,
        /// then EncryptStream runs with the chosen pair.
        /// </summary>
        public byte[] EncryptFile(string input, bool useAlternateKey) {
            FileStream fs = new FileStream(input, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer;
            MemoryStream ms;
            try {
                buffer = new byte[(int)fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ms = new MemoryStream();
                ms.Write(buffer, 0, buffer.Length);
            } finally {
                fs.Close();
            }
            return EncryptStream(ms, useAlternateKey);
        }

        /// <summary>
        /// The IV parameter comes before the key, the reverse of CreateEncryptor's order. Both
        /// arrays are used as given and must meet the same length rules as the built-in ones.
        /// </summary>
        public byte[] EncryptBytes(byte[] input, byte[] IV, byte[] key) {
            int errorCode = 0;
            try {
                byte[] realIV = IV;
                byte[] realKey = key;
                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                ICryptoTransform ct = sa.CreateEncryptor(realKey, realIV);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] unencryptedBytes = input;
                cs.Write(unencryptedBytes, 0, unencryptedBytes.Length);
                cs.FlushFinalBlock();
                byte[] encryptedData = ms.ToArray();
                ms.Dispose();
                cs.Dispose();
                return encryptedData;
            } catch (Exception e) {
                try {
                    Trace.WriteLine(String.Concat("Encryption failed ", errorCode.ToString(), " | ", e.ToString()));
                } catch { }
            }
            return new byte[1];
        }

        /// <summary>
        /// Writes the ciphertext through a decrypting CryptoStream using the chosen pair. Mode,
        /// padding and the character-to-byte conversion must match the encrypt methods for a round
        /// trip to work.
        /// </summary>
        public byte[] DecryptStream(MemoryStream input, bool useAlternateKey) {
            try {
                string replacementString = defaultKey;
                string replacementIV = defaultIV;
                if (useAlternateKey) {
                    replacementString = alternateKey;
                    replacementIV = alternateIV;
                }
                byte[] key = new byte[replacementString.Length];
                for (int i = 0; i < replacementString.Length; i++) {
                    key[i] = (byte)replacementString.ElementAt(i);
                }
                byte[] IV = new byte[replacementIV.Length];
                for (int i = 0; i < replacementIV.Length; i++) {
                    IV[i] = (byte)replacementIV.ElementAt(i);
                }
                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                ICryptoTransform ct = sa.CreateDecryptor(key, IV);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] encryptedBytes = input.ToArray();
                cs.Write(encryptedBytes, 0, encryptedBytes.Length);
                // This is where the padding is checked and stripped. A ciphertext length that is
                // not a multiple of 16 throws here. A wrong key or IV usually throws here too, and
                // the catch below handles it.
                cs.FlushFinalBlock();
                byte[] decryptedData = ms.ToArray();
                ms.Dispose();
                cs.Dispose();
                return decryptedData;
            } catch {
            }
            // Any failure returns a one-byte array. A genuine one-byte plaintext has the same
            // length, so callers cannot tell the two apart by length alone.
            return new byte[1];
        }
    }
}
