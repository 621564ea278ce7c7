/*
 * Four methods run byte data through a CBC-mode transform built from a SymmetricAlgorithm, writing
 * the input through a CryptoStream into a new MemoryStream. Each method turns a field string into
 * the IV at one byte per character. Three methods take the key as bytes from the caller, while
 * DecryptToStream builds the key from a field string as well. RunCipherOnBytes uses
 * CreateEncryptor2 and the others use CreateDecryptor2. Every method catches all exceptions: the
 * byte-array methods then return a one-element array and DecryptToStream returns null.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Licensing2 {
    internal sealed partial class CipherHelper {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] RunCipherOnStream(MemoryStream input, byte[] key, bool useFallback) {
            byte[] result;
            try {
                // keyText supplies the IV, and with useFallback the IV comes from fallbackKeyText
                // instead, while the key stays the one the caller passed.
                string ivText = (string)this.keyText;
                if (useFallback) {
                    ivText = (string)this.fallbackKeyText;
                }
                byte[] keyBytes = key;
                // Each character becomes one byte through ToByteFromChar, so a 16-character string
                // gives a 16-byte IV; the IV length follows the string length.
                byte[] iv = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++) {
                    iv[i] = ToByteFromChar(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultValue2();
                // The mode is set before the transform is created, so the transform is made with
                // CBC.
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(algorithm, keyBytes, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(cryptoStream, data, 0, data.Length);
                // The flush comes before the output is read because a CryptoStream holds data back
                // until it can complete blocks, so reading first could miss the tail.
                FlushCryptoStream(cryptoStream);
                byte[] outputBytes = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                result = outputBytes;
            } catch {
                // Any exception in the try, including one from the key or IV setup, yields new
                // byte[1], which holds a single zero byte and is not empty.
                return new byte[1];
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] RunCipherOnBytes(byte[] input, byte[] key) {
            try {
                string ivText = (string)this.keyText;
                byte[] iv = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++) {
                    iv[i] = ToByteFromChar(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultValue2();
                SetCipherMode(algorithm, CipherMode.CBC);
                // Unlike the other methods, this one uses CreateEncryptor2 and writes the input
                // array directly instead of first converting a stream.
                ICryptoTransform transform = (ICryptoTransform)CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] data = input;
                WriteStream(cryptoStream, data, 0, data.Length);
                FlushCryptoStream(cryptoStream);
                byte[] outputBytes = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return outputBytes;
            } catch {
            }
            // This line is reached only when the try throws, because a successful pass returns
            // inside it.
            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] RunCipherFromStream(MemoryStream input, byte[] key) {
            try {
                string ivText = (string)this.keyText;
                byte[] iv = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++) {
                    iv[i] = ToByteFromChar(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultValue2();
                SetCipherMode(algorithm, CipherMode.CBC);
                // These are the same steps as RunCipherOnStream with useFallback false: the IV
                // always comes from keyText.
                ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(cryptoStream, data, 0, data.Length);
                FlushCryptoStream(cryptoStream);
                byte[] outputBytes = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return outputBytes;
            } catch {
            }
            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MemoryStream DecryptToStream(MemoryStream input, bool useAlternate) {
            try {
                string keySource = (string)primaryText;
                string ivText = (string)this.keyText;
                // useAlternate switches the key and IV sources together, so primaryText pairs with
                // keyText and alternateText pairs with fallbackKeyText.
                if (useAlternate) {
                    keySource = (string)this.alternateText;
                    ivText = (string)this.fallbackKeyText;
                }
                // The key bytes are built the same way as the IV, one byte per character, so a
                // 32-character string gives a 32-byte key.
                byte[] keyBytes = new byte[GetLength(keySource)];
                for (int i = 0; i < GetLength(keySource); i++) {
                    keyBytes[i] = ToByteFromChar(GetCharAt(keySource, i));
                }
                byte[] iv = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++) {
                    iv[i] = ToByteFromChar(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultValue2();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(algorithm, keyBytes, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(cryptoStream, data, 0, data.Length);
                FlushCryptoStream(cryptoStream);
                CloseStream(output);
                CloseStream(cryptoStream);
                // The method returns the output MemoryStream object itself rather than a byte
                // array taken from it.
                return output;
            } catch {
            }
            // Here null marks any exception, whereas the byte-array methods return a one-element
            // array.
            return null;
        }
    }
}
