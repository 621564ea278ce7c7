/*
 * Converts between strings and byte arrays and passes the bytes through an instance's stream-based
 * transforms. Text comes in either as one byte per character or as one byte per three-character
 * group, and the output is turned back into a date, a string or a run of characters. Most public
 * methods follow the same order: fill a MemoryStream, call mv5xQ2YjCrIBxMpTnov3 with offset 0L,
 * then hand the stream to a fresh instance with a flag of true. The remaining members are static
 * wrappers that take object, cast it to the concrete Stream, Encoding, SymmetricAlgorithm,
 * CryptoStream or System.Management type, and make one call on it.
 */
namespace UvctWdoJZUtpcVp33W {
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Management;
    
    
    internal sealed partial class jhWuqa56irHX3WgVSb {
        
        /// <summary>
        /// Rebuilds a date from text that packs one byte into every three characters. Integer
        /// division drops any trailing characters, so a 13-character input yields 4 bytes and its
        /// last character is ignored. The transformed output needs at least four bytes, or indexing
        /// throws IndexOutOfRangeException. Bytes 0 and 1 are each formatted with the same
        /// decrypted format string and joined to form the year, and bytes 2 and 3 are the month and
        /// day. For example, bytes[2] = 5 and bytes[3] = 17 give 17 May. Out-of-range parts make
        /// the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.DateTime DecodeDate(object text) {
            int byteCount = GetLength(text) / 3;
            byte[] bytes = new byte[byteCount];
            for (int index = 0; index < GetLength(text) / 3; index++) {
                // Each byte comes from the three-character slice that starts at index*3, so byte 2
                // is read from characters 6 to 8.
                bytes[index] = WFiyAbYjFUiaX7AaTnjG(QvmRqUYjPu1KEiObKTU6(text, index * 3, 3));
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            // Called with 0L after writing and before the instance reads the stream. The same
            // write, offset-0L call, then read order appears in every stream-based method below.
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb decoder = new jhWuqa56irHX3WgVSb();
            bytes = ((byte[])(mPtcSQYjKk5bW0vV6Nsr(decoder, stream, true)));
            return new System.DateTime(EhedQGYjdAb7iqwdMMZE(Concat(bytes[0].ToString(((string)(DecryptString(48108)))), bytes[1].ToString(((string)(DecryptString(48108)))))), ((int)(bytes[2])), ((int)(bytes[3])));
        }
        
        /// <summary>
        /// Formats each byte of the array with one decrypted format string and joins the pieces in
        /// order. An empty array returns "". The cast to byte[] throws InvalidCastException for any
        /// other array type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string rj0OghubTb(object data) {
            string result = "";
            for (int index = 0; index < ((System.Array)(data)).Length; index++) {
                // Joining strings in a loop copies the growing result each time, so the cost rises
                // with the square of the array length.
                result = ((string)(Concat(result, ((byte[])(data))[index].ToString(((string)(DecryptString(48092)))))));
            }
            return result;
        }
        
        /// <summary>
        /// Writes the whole byte array into a stream, has a fresh instance transform it, and
        /// converts the result to a string through YfMkZwYjlk1bOGofN9xN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string WhyOmKnfTq(object data) {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, data, 0, ((System.Array)(data)).Length);
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb decoder = new jhWuqa56irHX3WgVSb();
            return ((string)(YfMkZwYjlk1bOGofN9xN(BiXsv5YjLWhs6dFdDGW3(decoder, stream, true))));
        }
        
        /// <summary>
        /// Turns each character into one byte, transforms the bytes with the given key, and passes
        /// the result through two conversions, WJ4ygAYj5jxkNxa95d9h and then gDvsmbYjxWocI1MCCSLC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeWithKey(object text, object key) {
            byte[] bytes = new byte[GetLength(text)];
            for (int index = 0; index < GetLength(text); index++) {
                // CharToByte throws OverflowException for any character above 255, so the input
                // must stay within that range.
                bytes[index] = CharToByte(GetChar(text, index));
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb encoder = new jhWuqa56irHX3WgVSb();
            byte[] encoded = ((byte[])(TI50PaYj4ZeTYjkx1aeU(encoder, stream, key, true)));
            return ((string)(gDvsmbYjxWocI1MCCSLC(WJ4ygAYj5jxkNxa95d9h(encoded))));
        }
        
        /// <summary>
        /// Takes the same steps as EncodeWithKey, but returns the output of WJ4ygAYj5jxkNxa95d9h
        /// without the final gDvsmbYjxWocI1MCCSLC step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeWithKeyRaw(object text, object key) {
            byte[] bytes = new byte[GetLength(text)];
            for (int index = 0; index < GetLength(text); index++) {
                bytes[index] = CharToByte(GetChar(text, index));
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb encoder = new jhWuqa56irHX3WgVSb();
            byte[] encoded = ((byte[])(TI50PaYj4ZeTYjkx1aeU(encoder, stream, key, true)));
            return ((string)(WJ4ygAYj5jxkNxa95d9h(encoded)));
        }
        
        /// <summary>
        /// Reverses the keyed path. The text is turned into bytes by aFpZArYjzy8C1YdvTaOd, the
        /// bytes are transformed back with the key, and each output byte is appended as the
        /// character with the same code (0 to 255).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecodeWithKey(object text, object key) {
            byte[] bytes = ((byte[])(aFpZArYjzy8C1YdvTaOd(text)));
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb decoder = new jhWuqa56irHX3WgVSb();
            byte[] decoded = ((byte[])(umiKR4Yn1BVuINsGK3VZ(decoder, stream, key, true)));
            string result = "";
            for (int index = 0; index < decoded.Length; index++) {
                // The direct byte-to-char cast matches the char-to-byte conversion used when
                // encoding, so characters up to 255 come back unchanged.
                result = ((string)(uck0CKYnYtnyrquWkWSw(result, ((object)(((char)(decoded[index])))))));
            }
            return result;
        }
        
        /// <summary>
        /// Turns each character into one byte, again limited to codes 0 to 255, and hands the whole
        /// array to XmCV5sYj6JhqqNGgFNnr without using a stream or key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeText(object text) {
            byte[] bytes = new byte[GetLength(text)];
            for (int index = 0; index < GetLength(text); index++) {
                bytes[index] = CharToByte(GetChar(text, index));
            }
            return ((string)(XmCV5sYj6JhqqNGgFNnr(bytes)));
        }
        
        /// <summary>
        /// Decodes the three-characters-per-byte format used by DecodeDate. The transformed bytes
        /// are turned into characters through GZgVq2YnNDSpRS3M5Lei, not by a direct cast. For
        /// example, a 9-character input yields 3 bytes before the transform.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecodeText(object text) {
            byte[] bytes = new byte[(GetLength(text) / 3)];
            for (int index = 0; index < (GetLength(text) / 3); index++) {
                bytes[index] = WFiyAbYjFUiaX7AaTnjG(QvmRqUYjPu1KEiObKTU6(text, (index * 3), 3));
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            mv5xQ2YjCrIBxMpTnov3(stream, 0L);
            jhWuqa56irHX3WgVSb decoder = new jhWuqa56irHX3WgVSb();
            bytes = ((byte[])(mPtcSQYjKk5bW0vV6Nsr(decoder, stream, true)));
            string result = "";
            for (int index = 0; index < bytes.Length; index++) {
                result = ((string)(uck0CKYnYtnyrquWkWSw(result, ((object)(GZgVq2YnNDSpRS3M5Lei(bytes[index]))))));
            }
            return result;
        }
        
        /// <summary>
        /// The runtime runs this static constructor before any static member of the type is first
        /// used. InitializeRuntime therefore runs before any field reset below and before any
        /// string is decrypted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static jhWuqa56irHX3WgVSb() {
            InitializeRuntime();
            vLyOvdCbHv = "";
            GOKOINfBvY = false;
            ADoOVkRtQu = "";
            gIjOJ5unCy = false;
            pkpOHTuy50 = "";
            bGROqPPEi3 = false;
            ejROQsWVmA = "";
            V91OK7PPer = false;
            Db0OkUCpw9 = "";
            eLwOrJqikr = false;
            kWSOMuPZKS = "";
            NYEOUbYss2 = false;
            MjYOYq16vP = "";
            sDOOsmiyUI = false;
            ko5OGn97SO = "";
            J2AOzYwnhZ = false;
            DnWi1ATGNY = "";
            RN9i0cTJvc = false;
            YoviO7e9iI = "";
            qTliiAtVpE = false;
            zXWi76Ap6X = "";
            r8HipuDBMB = false;
            acdiBm5M0Z = "";
            ceei3PEO7C = false;
            AG5i2IykyR = "";
            ljKidAGlfX = false;
            dqqiEprfZP = "";
            Tb2i8JEW5H = false;
        }
        
        /// <summary>
        /// Forwards the numeric id to ol99ukmDA and returns its result as object. Callers cast it
        /// to string, for example to use as a byte format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecryptString(int id) {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the argument is not a string, and a null
        /// string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text) {
            return ((string)(text)).Length;
        }
        
        /// <summary>
        /// string.Concat treats a null argument as an empty string, so a null piece adds nothing to
        /// the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second) {
            return (string.Concat(((string)(first)), ((string)(second))));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }
        
        /// <summary>
        /// Forwards to ON8sZRSzaE85A. It is called first in the static constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long EyV0KOYa3onLwJP4blVb(object stream) {
            return ((System.IO.Stream)(stream)).Length;
        }
        
        /// <summary>
        /// Returns the number of bytes actually read, which can be less than count and is 0 at the
        /// end of the stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LUJXEXYayuPYCh1iKRR3(object stream, object buffer, int offset, int count) {
            return ((System.IO.Stream)(stream)).Read(((byte[])(buffer)), offset, count);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteStream(object stream, object buffer, int offset, int count) {
            ((System.IO.Stream)(stream)).Write(((byte[])(buffer)), offset, count);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DFmOt2Ya8aCWdLPWk68r(object stream) {
            ((System.IO.Stream)(stream)).Close();
        }
        
        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian, so each character of a string becomes two
        /// bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object yCeIpOYaIWu4qR1UBqgT() {
            return (System.Text.Encoding.Unicode);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object teOiVOYauCecvUcQVkh8(object encoding, object text) {
            return ((System.Text.Encoding)(encoding)).GetBytes(((string)(text)));
        }
        
        /// <summary>
        /// Path.GetDirectoryName returns null for a root path, so callers should expect a null
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UwCQOmYaEadyxDSciXrB(object path) {
            return (System.IO.Path.GetDirectoryName(((string)(path))));
        }
        
        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders and does nothing if
        /// the folder already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NDJQVsYa9XqMuotcLP3L(object path) {
            return (System.IO.Directory.CreateDirectory(((string)(path))));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object XYeFxlYapASTC6VGHTJR(object encoding, object bytes, int index, int count) {
            return ((System.Text.Encoding)(encoding)).GetString(((byte[])(bytes)), index, count);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetChar(object text, int index) {
            return ((string)(text))[index];
        }
        
        /// <summary>
        /// Convert.ToByte(char) succeeds only for codes 0 to 255 and throws OverflowException above
        /// that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte CharToByte(char value) {
            return System.Convert.ToByte(value);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SmytY6YaXoPUiJrAP8cA() {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.hHpd90tFy();
        }
        
        /// <summary>
        /// Sets the cipher mode on the algorithm. The mode in effect when the encryptor or
        /// decryptor is created is the one that transform uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UFrIXZYaQL1dWmCcBZvM(object algorithm, System.Security.Cryptography.CipherMode mode) {
            ((System.Security.Cryptography.SymmetricAlgorithm)(algorithm)).Mode = mode;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OwVsl7Yambb2uq5TvDXa(object algorithm, object key, object iv) {
            return ((System.Security.Cryptography.SymmetricAlgorithm)(algorithm)).CreateEncryptor(((byte[])(key)), ((byte[])(iv)));
        }
        
        /// <summary>
        /// MemoryStream.ToArray copies the stream's whole contents whatever the current position
        /// is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Ehy8ZmYaPkuKvPKUxFmD(object stream) {
            return ((System.IO.MemoryStream)(stream)).ToArray();
        }
        
        /// <summary>
        /// Writes the last, padded block. Until this runs, the underlying stream lacks the final
        /// bytes of the transformed data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void tppYc3YaFxj7Dun3smGm(object stream) {
            ((System.Security.Cryptography.CryptoStream)(stream)).FlushFinalBlock();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second, object third, object fourth) {
            return (string.Concat(((string)(first)), ((string)(second)), ((string)(third)), ((string)(fourth))));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult PWN2YoYaC71HdWHuS0uR(object text) {
            return (System.Windows.Forms.MessageBox.Show(((string)(text))));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SAeI8SYaKiGWSBB4HFi0(object algorithm, object key, object iv) {
            return ((System.Security.Cryptography.SymmetricAlgorithm)(algorithm)).CreateDecryptor(((byte[])(key)), ((byte[])(iv)));
        }
        
        /// <summary>
        /// Returns every instance of the WMI class. The enumerator below walks the collection, and
        /// Current is valid only after a successful MoveNext.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ffpUT1YadO2f9AmuOxVR(object managementClass) {
            return ((System.Management.ManagementClass)(managementClass)).GetInstances();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object U9ObGKYaLfNmA8NPHOGT(object collection) {
            return ((System.Management.ManagementObjectCollection)(collection)).GetEnumerator();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object HIl0L4Yals6iEiiIWpZa(object enumerator) {
            return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)(enumerator)).Current;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object xIaF0tYa4MjOIJouXqNJ(object managementObject) {
            return ((System.Management.ManagementBaseObject)(managementObject)).Properties;
        }
        
        /// <summary>
        /// The PropertyDataCollection indexer throws ManagementException when no property has the
        /// given name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object MkHbnXYaxJK4Gr9EIoRH(object properties, object name) {
            return ((System.Management.PropertyDataCollection)(properties))[((string)(name))];
        }
        
        /// <summary>
        /// The WMI value can be null when the property is not set on that instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ATFL3AYazC1Qb2rtdKtJ(object property) {
            return ((System.Management.PropertyData)(property)).Value;
        }
        
        /// <summary>
        /// Casts the handler to sqdQKCkX48PiOv9LrC and calls J0Q3RpuFpd with the three arguments as
        /// strings. The order of the arguments is kept as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeHandler(object handler, object first, object second, object third) {
            ((sqdQKCkX48PiOv9LrC)(handler)).J0Q3RpuFpd(((string)(first)), ((string)(second)), ((string)(third)));
        }
        
        /// <summary>
        /// Casts the handler to b3o82sI3xO4N4RHOHn and returns the result of FZVBOdAhQa unchanged
        /// as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandlerResult(object handler) {
            return ((b3o82sI3xO4N4RHOHn)(handler)).FZVBOdAhQa();
        }
    }
}
