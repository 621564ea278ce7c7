using System;
using System.Collections;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Licensing2
{
    // Members of the licence engine that its pieces call and none of them declares.
    internal sealed partial class CipherHelper
    {
        internal enum WriterState { Initial, Values, Section, Closed }

        // The identifier readers as the wrappers of .8 call them.
        private static string ReadCachedValue() => LoadCachedValue();
        private static string ReadFallbackValue() => ReadFirstNonEmptyWmiProperty();
        private static string ReadHostValue() => QueryFirstProperty();

        // The Base64 text goes back unchanged: DecryptText reads it as plain Base64.
        internal static object ProcessValue(object value) => value;

        /// <summary>The serialized hardware report.</summary>
        public byte[] B3RO0Z0PQw() => FileWriter.SerializeObject(BuildHardwareReport());

        /// <summary>The raw join of ComposeHashText with the fallback identifier last.</summary>
        internal static string SgeOdrxPUu(bool useDefault, bool useSenary, bool useSeptenary, bool useFallback)
        {
            // The fallback is left out here and joined last below. Indexed value 3360 goes between
            // the parts only when text precedes it, so an empty join yields just the fallback
            // setting.
            string text = ComposeHashText(useDefault, useSenary, useSeptenary, false);
            if (useFallback)
            {
                if (GetLength(text) > 0)
                    text = (string)ConcatStrings(text, ResolveIndexedValue(3360));
                text = (string)ConcatStrings(text, GetFallbackSetting());
            }
            return text;
        }

        /// <summary>Unsigned big integer (big-endian bytes as RSA parameters give them), held in 32-bit words.</summary>
        internal sealed class BigNumber
        {
            internal readonly BigInteger Value;
            internal uint omc71mCgWp;
            internal object wDH70fQLDM;

            internal BigNumber(BigInteger value)
            {
                Value = value;
                // ToByteArray is little-endian, so byte i goes into word i/4 at bit 8*(i%4).
                // Example: 0x01020304 gives bytes 04 03 02 01 and one word 0x01020304.
                byte[] bytes = value.ToByteArray();
                // At least one word, so zero still has one.
                uint[] words = new uint[Math.Max(1, (bytes.Length + 3) / 4)];
                for (int index = 0; index < bytes.Length; index++)
                    words[index / 4] |= (uint)bytes[index] << (8 * (index % 4));
                // The count leaves out high zero words but is at least 1. Example: 0x80000000
                // gives five bytes (a sign byte on top), hence two words, trimmed to a count of 1.
                omc71mCgWp = (uint)words.Length;
                while (omc71mCgWp > 1 && words[omc71mCgWp - 1] == 0)
                    omc71mCgWp--;
                wDH70fQLDM = words;
            }

            public BigNumber(byte[] bigEndian) : this(FromBigEndian(bigEndian)) { }

            static BigInteger FromBigEndian(byte[] bigEndian)
            {
                // The extra top byte stays zero, so BigInteger reads the value as non-negative
                // even when the first byte is 0x80 or more: {0xFF} is 255, not -1.
                byte[] little = new byte[bigEndian.Length + 1];
                for (int index = 0; index < bigEndian.Length; index++)
                    little[index] = bigEndian[bigEndian.Length - 1 - index];
                return new BigInteger(little);
            }

            internal byte[] ToBigEndian()
            {
                byte[] little = Value.ToByteArray();
                int length = little.Length;
                // The sign byte and other leading zeros are dropped, but one byte is kept, so zero
                // becomes {0x00}. Leading zeros of the input are not restored; a3KicOgSUG pads to
                // a fixed length.
                while (length > 1 && little[length - 1] == 0)
                    length--;
                byte[] result = new byte[length];
                for (int index = 0; index < length; index++)
                    result[index] = little[length - 1 - index];
                return result;
            }

            internal void GvHis6JuXn()
            {
                // This zeroes the word array only; the readonly Value still holds the number.
                Array.Clear((uint[])wDH70fQLDM, 0, ((uint[])wDH70fQLDM).Length);
            }

            public static implicit operator BigNumber(uint value) => new BigNumber(value);
            public static implicit operator BigNumber(int value) => new BigNumber(value);
            /// <summary>
            /// Every operator works on Value and returns a new BigNumber with its words rebuilt.
            /// </summary>
            public static BigNumber operator %(BigNumber left, BigNumber right) => new BigNumber(left.Value % right.Value);
            /// <summary>
            /// For a non-negative left value the remainder is below right, so the cast keeps it
            /// whole.
            /// </summary>
            public static uint operator %(BigNumber left, uint right) => (uint)(left.Value % right);
            public static BigNumber operator *(BigNumber left, BigNumber right) => new BigNumber(left.Value * right.Value);
            public static BigNumber operator <<(BigNumber left, int shift) => new BigNumber(left.Value << shift);
            public static BigNumber operator >>(BigNumber left, int shift) => new BigNumber(left.Value >> shift);
            /// <summary>
            /// These compare with a uint only. Between two BigNumbers == is reference equality, so
            /// compare values with Equals.
            /// </summary>
            public static bool operator ==(BigNumber left, uint right) => left.Value == right;
            public static bool operator !=(BigNumber left, uint right) => left.Value != right;
            public override bool Equals(object obj) => obj is BigNumber && ((BigNumber)obj).Value == Value;
            public override int GetHashCode() => Value.GetHashCode();
        }

        internal sealed class DivisionResult
        {
            internal BigNumber Quotient;
            internal BigNumber Remainder;
        }

        /// <summary>Arithmetic modulo a fixed modulus.</summary>
        internal sealed class ReductionContext
        {
            readonly BigNumber modulus;
            public ReductionContext(BigNumber modulus) { this.modulus = modulus; }

            /// <summary>(first - second) mod the modulus, never negative.</summary>
            internal BigNumber d8i77aXHOs(BigNumber first, BigNumber second)
            {
                // C# % keeps the sign of the dividend, so a negative result is lifted by one
                // modulus: (3 - 5) mod 7 gives -2, then 5.
                BigInteger value = (first.Value - second.Value) % modulus.Value;
                return new BigNumber(value.Sign < 0 ? value + modulus.Value : value);
            }
        }

        private sealed partial class BigNumberOps
        {
            internal static DivisionResult TM27Dh7GLo(object dividend, object divisor)
            {
                BigNumber[] parts = tvh7he8rtG(dividend, divisor);
                return new DivisionResult { Quotient = parts[0], Remainder = parts[1] };
            }

            internal static BigNumber[] tvh7he8rtG(object dividend, object divisor)
            {
                BigInteger remainder;
                // Truncating division; a zero divisor throws DivideByZeroException.
                BigInteger quotient = BigInteger.DivRem(((BigNumber)dividend).Value, ((BigNumber)divisor).Value, out remainder);
                return new BigNumber[] { new BigNumber(quotient), new BigNumber(remainder) };
            }

            /// <summary>
            /// Adds one word and returns a new number; the input is unchanged.
            /// </summary>
            internal static BigNumber zID7xGYsWM(object value, uint word) => new BigNumber(((BigNumber)value).Value + word);

            internal static void jkroIxkkGQpuryRBcXf(object instance) { }
        }

        internal partial class KeyVault
        {
            internal static void VfROdMRIpuO0oDOWMq3() => Startup.Bootstrapper.Prime();
            internal static void iWAAxrRJejvyqo329Qk(object instance) { }
            /// <summary>
            /// This compares references, not values: two equal numbers in separate objects give
            /// false.
            /// </summary>
            internal static bool KWsk8iRDbjZVLR9abeW(object first, object second) => first == second;
            internal static object YEWF4qROVjCXu8K1dpC(object value) => value == null ? null : ((BigNumber)value).ToBigEndian();
            internal static bool AOnhpIRq69QfL8uRffu(object first, object second) => ((BigNumber)first).Value >= ((BigNumber)second).Value;
            /// <summary>
            /// ModPow throws for a zero modulus or a negative exponent.
            /// </summary>
            internal static object PtUqkgRiROSojM8v8Bx(object value, object exponent, object modulus)
                => new BigNumber(BigInteger.ModPow(((BigNumber)value).Value, ((BigNumber)exponent).Value, ((BigNumber)modulus).Value));
            internal static object vXrTgGR8gw3WUsE4Sfv(int id) => ObjectHelpers.LocalizedStrings.ol99ukmDA(id);

            /// <summary>Left-pads the bytes with zeros to the given length.</summary>
            internal static byte[] a3KicOgSUG(byte[] bytes, int length)
            {
                // Input of the given length or longer comes back as the same array, not copied or
                // trimmed. Padding {0x01, 0x02} to 4 gives {0, 0, 1, 2}.
                if (bytes.Length >= length)
                    return bytes;
                byte[] padded = new byte[length];
                Array.Copy(bytes, 0, padded, length - bytes.Length, bytes.Length);
                return padded;
            }

            internal static bool mF3itTl8LP(byte[] first, int firstIndex, byte[] second, int secondIndex, int count)
            {
                // Either array null gives false; a count of 0 gives true; indexes past either end
                // throw.
                if (first == null || second == null)
                    return false;
                for (int index = 0; index < count; index++)
                    if (first[firstIndex + index] != second[secondIndex + index])
                        return false;
                return true;
            }

            /// <summary>The 16-byte digest the signature carries.</summary>
            internal static object pSUXsMRhtFcx3U7YpBo(byte[] data)
            {
                using (MD5 md5 = MD5.Create())
                    return md5.ComputeHash(data);
            }
        }

        internal partial class BclWrappers
        {
            internal static void RegisterInstance(object instance) { }
        }

        internal partial class MacAddressReader
        {
            /// <summary>The leading fields of the Win32 IP_ADAPTER_INFO record.</summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            internal struct NtyZLASYS3CVHEvIUW
            {
                public IntPtr Hau7W4s11i;
                public int ComboIndex;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string AdapterName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
                public string Description;
                public uint UQh7XU8mgS;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] VT17SpPqxa;
            }

            /// <summary>
            /// The struct is a managed copy; the native block stays allocated until it is freed.
            /// </summary>
            internal static object ReadStructureFromPtr(IntPtr pointer, Type type) => Marshal.PtrToStructure(pointer, type);
            /// <summary>
            /// FreeHGlobal suits only memory that came from AllocHGlobal.
            /// </summary>
            internal static void FreeMemory(IntPtr pointer) => Marshal.FreeHGlobal(pointer);
            internal static bool PointersDiffer(IntPtr first, IntPtr second) => first != second;
            internal static object ListToArray(System.Collections.Generic.List<string> list) => list.ToArray();
            internal static object LoadResourceString(int id) => ObjectHelpers.LocalizedStrings.ol99ukmDA(id);
            internal static void RunBootstrap() => Startup.Bootstrapper.Prime();
            internal static void WcU84jkvjJ9JRjGviis(object instance) { }
        }

        /// <summary>Serial number of the first physical disk (kernel32 storage query).</summary>
        internal static class DiskReader
        {
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
            static extern IntPtr CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);
            [DllImport("kernel32.dll", SetLastError = true)]
            static extern bool DeviceIoControl(IntPtr device, uint code, byte[] input, int inputSize, byte[] output, int outputSize, out int returned, IntPtr overlapped);
            [DllImport("kernel32.dll")]
            static extern bool CloseHandle(IntPtr handle);

            /// <summary>"" when the disk cannot be queried.</summary>
            internal static string GetDiskSerialNumber()
            {
                try
                {
                    // Access 0 opens the device without read or write rights, which the property
                    // query does not need; share 3 lets others read and write, and creation 3
                    // opens an existing device only.
                    IntPtr device = CreateFile(@"\\.\PhysicalDrive0", 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                    // INVALID_HANDLE_VALUE, returned when the device cannot be opened.
                    if (device == new IntPtr(-1))
                        return "";
                    try
                    {
                        // IOCTL_STORAGE_QUERY_PROPERTY for StorageDeviceProperty.
                        byte[] query = new byte[12];
                        // The serial is read only from what the driver returns into these 1024
                        // bytes.
                        byte[] output = new byte[1024];
                        int returned;
                        if (!DeviceIoControl(device, 0x2D1400, query, query.Length, output, output.Length, out returned, IntPtr.Zero))
                            return "";
                        // Offset 24 of the device descriptor holds the serial number offset: 0
                        // means no serial, and an offset outside the returned bytes is not read.
                        int offset = BitConverter.ToInt32(output, 24);
                        if (offset <= 0 || offset >= returned)
                            return "";
                        // The text ends at the first NUL, or at the end of the returned bytes when
                        // there is none.
                        int end = Array.IndexOf(output, (byte)0, offset);
                        return System.Text.Encoding.ASCII.GetString(output, offset, (end < 0 ? returned : end) - offset).Trim();
                    }
                    finally
                    {
                        // Runs on every path after a successful open, including the early returns.
                        CloseHandle(device);
                    }
                }
                catch
                {
                    // Any exception gives "" as well, so callers see one result for every failure.
                    return "";
                }
            }
        }

        /// <summary>
        /// Holds the licence key: 32 fresh random bytes, and the RSA public key that vouches for a
        /// licence. That public key comes from a hidden source that is not shipped, so none is held.
        /// </summary>
        internal sealed class AlgorithmHolder
        {
            readonly byte[] keyBytes = new byte[32];
            AsymmetricAlgorithm worker;

            public AlgorithmHolder()
            {
                // Each instance gets its own random key; nothing here stores it.
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(keyBytes);
            }

            /// <summary>
            /// Both return the held array, not a copy, so a caller that changes it changes the key.
            /// </summary>
            internal byte[] CreateKey() => keyBytes;
            internal byte[] GetValue() => keyBytes;
            /// <summary>
            /// 32 bytes give 44 Base64 characters.
            /// </summary>
            internal string TryFormat() => Convert.ToBase64String(keyBytes);
            internal AsymmetricAlgorithm GetAlgorithm() => worker;
        }

        internal sealed partial class FileWriter
        {
            // The helpers as the .15/.16, FileWriter.cs and designer pieces call them.
            internal static object dF3SkcmSjKtqwNfA65l(int id) => LookupString(id);
            internal static DateTime b7B7XfmbBLq5uuq0SwU() => GetNow();
            internal static System.Drawing.Color Ar2iJYmoDTOyGVgLGK1() => GetWhite();
            internal static System.Drawing.Color vay7TQm0Z8jA6Es6al8(int red, int green, int blue) => FromRgb(red, green, blue);
            internal static object FlfYXoma0gy6Jt1dArT(object holder) => GetKeyAlgorithm(holder);
            internal static void SfWHssmXnbgZfnVqOe4(object algorithm) => ClearAlgorithm(algorithm);
            internal static void dMZkqdmeno6nU3s00JV() => InitializeRuntime();
            internal static object GetKeyBytes(object holder) => GetHolderValue(holder);
            internal static void SetPosition(object stream, long position) => SetStreamPosition(stream, position);
            internal static int ReadBytes(object stream, object buffer, int offset, int count) => ReadStream(stream, buffer, offset, count);
            internal static void WriteBytes(object stream, object buffer, int offset, int count) => WriteStream(stream, buffer, offset, count);
            internal static void sbmbHyEti2loOxbq7kN(object stream, object buffer, int offset, int count) => WriteStream(stream, buffer, offset, count);
            internal static void XagVm2mhx4Hs00aWnj0(object stream) => CloseStream(stream);
            internal static object StreamToArray(object stream) => ToByteArray(stream);
            internal static int GetTextLength(object text) => GetLength(text);
            internal static int TextLength(object text) => GetLength(text);
            internal static int mRxlkMERyhe7nqHGrOa(object text) => GetLength(text);
            internal static object ConcatTwo(object first, object second) => ConcatStrings(first, second);
            internal static object ConcatThree(object first, object second, object third) => ConcatThreeStrings(first, second, third);
            internal static object ConcatAll(object parts) => ConcatStrings(parts);

            /// <summary>Decrypts with the helper's stored key pair.</summary>
            internal static object Decrypt(object helper, object stream, bool alternate) => TransformStream(helper, stream, alternate);
            /// <summary>Encrypts with the helper's stored key pair.</summary>
            internal static object FinishStream(object helper, object stream, bool alternate) => TransformStreamB(helper, stream, alternate);
            internal static object EncodeBytes(object bytes) => Convert.ToBase64String((byte[])bytes);
            /// <summary>
            /// Throws FormatException on text that is not valid Base64.
            /// </summary>
            internal static object FromBase64(object text) => Convert.FromBase64String((string)text);
            internal static bool VerifyData(object algorithm, byte[] data, byte[] signature) => ((KeyVault)algorithm).VerifyData(data, signature);

            // Path helpers: a stored path is kept relative to the licence file's folder.
            internal static object NormalizeText(object path) => Path.GetDirectoryName((string)path);
            internal static object TransformText(object text) => ((string)text).ToUpperInvariant();
            /// <summary>
            /// Ordinal, so the match is case-sensitive; TransformText first for a case-free match.
            /// </summary>
            internal static int IndexOfText(object text, object value) => ((string)text).IndexOf((string)value, StringComparison.Ordinal);
            internal static object SubstringFrom(object text, int start) => ((string)text).Substring(start);
            internal static object TrimStartChars(object text, char[] chars) => ((string)text).TrimStart(chars);
            internal static char CharAt(object text, int index) => ((string)text)[index];
            internal static bool CheckPath(object path) => Path.IsPathRooted((string)path);
            internal static object t04rhKEmnx9NryK5qcP(object fileName) => fileName;

            /// <summary>Writes the report as text to the path.</summary>
            internal static void z49yOsEESPjFArcm6MU(object report, string path)
            {
                // Overwrites the file as UTF-8; the writer is closed even if writing the report
                // throws.
                using (StreamWriter writer = new StreamWriter(path))
                    ((CipherStream)report).IkPpGlsf1G(writer);
            }
        }
    }
}
