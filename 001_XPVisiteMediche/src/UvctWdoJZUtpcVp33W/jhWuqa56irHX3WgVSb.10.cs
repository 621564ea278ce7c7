/*
 * Two nested helper classes of jhWuqa56irHX3WgVSb are defined here. M9NDhEax6DmdIyx38T keeps a
 * verifier in the field worker, creating a default one on first read if none was set. It turns any
 * failure during signature checks into false and any failure during whole-file reads into an empty
 * array. It also wraps stream, text, Base64, XML key and string operations behind object-typed
 * methods that cast their arguments. a4RaXtjcNqgqhoxjoD computes table-driven CRC-32 over bytes or
 * encoded strings using one static table shared by the process. One of its initialize methods must
 * run before any compute call, and only the first initialization takes effect.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using cJxwT5Abi5ieaPFhYb;
using btFy13pd5uf4WC4h18;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class M9NDhEax6DmdIyx38T
        {
            /// <summary>
            ///  Reads the whole content of the given file; returns an empty array if it cannot be read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static byte[] I05p57UxNp(object path)
            {
                // Any exception from opening, sizing or reading lands in the catch below. Callers
                // therefore get the same empty array for a missing or locked file as for a
                // genuinely empty one.
                try
                {
                    byte[] data = null;
                    // The file is opened read-only with FileShare.Read, so other readers may hold
                    // it open, but a writer that holds it open makes the open throw.
                    FileStream stream = (FileStream)prqpEuYOUap6SQjVn06L(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        // The buffer is sized from the stream length at open time. A zero-length
                        // file gives an empty array without reaching the catch.
                        data = new byte[GHZdl3YOtjJvIwLwwkU6(stream)];
                        // One Stream.Read call is issued for the full length, and its returned
                        // count is not inspected.
                        MwvO74YOBF9oKYF9hate(stream, data, 0, data.Length);
                    }
                    finally
                    {
                        // This runs in finally, so the stream is closed even when the read throws,
                        // before the outer catch turns the error into an empty array.
                        Jh8c19YO0Qoa91C6lhah(stream);
                    }
                    return data;
                }
                catch
                {
                    // A fresh zero-length array is returned, never null, so callers can test
                    // Length without a null check.
                    return new byte[0];
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public M9NDhEax6DmdIyx38T(sWfUyKWV2hJyWT8Url verifier)
            {
                // The call runs before any field is assigned. Its effect is not shown here.
                FKJW5qYO1ocOf13xjACC();
                // keyBytes and stamp start as empty values rather than null, so later code can
                // read their length without a null check.
                keyBytes = new byte[0];
                stamp = "";
                yPsjkxYOYrJJhmD96Eli(this);
                try
                {
                    // A null verifier throws here, but the empty catch below absorbs it.
                    // Construction then completes with no verifier stored and keyImported left
                    // unassigned by this constructor, and tNKpSNevYR later supplies a default
                    // verifier.
                    if (verifier == null)
                    {
                        throw new ArgumentNullException((string)tWGUqxYOTEkPeAbRnBJK(48908));
                    }
                    // The verifier goes through the setter rather than straight into worker, so
                    // both paths store it the same way.
                    iR4pTUCqYE(verifier);
                    // This is reached only after a non-null verifier has been stored.
                    keyImported = false;
                }
                catch
                {
                }
            }

            /// <summary>
            ///  Gets the verifier, creating a default one when none is set.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sWfUyKWV2hJyWT8Url tNKpSNevYR()
            {
                try
                {
                    // The default is created lazily on the first read, so a verifier set
                    // beforehand through iR4pTUCqYE is kept rather than replaced.
                    if (worker == null)
                    {
                        worker = new sWfUyKWV2hJyWT8Url();
                    }
                }
                catch
                {
                }
                // worker is cast back to the verifier type on return. If creation threw and was
                // swallowed, this returns null.
                return (sWfUyKWV2hJyWT8Url)worker;
            }

            /// <summary>
            ///  Sets the verifier.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void iR4pTUCqYE(sWfUyKWV2hJyWT8Url verifier)
            {
                worker = verifier;
            }

            /// <summary>
            ///  Verifies the signature of the data with the given verifier; returns false on any error.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool iETpojSebU(object verifier, object data, object signature)
            {
                try
                {
                    // The helper casts its arguments to the verifier type and to byte arrays
                    // before calling XRQilg7wnm. Arguments of the wrong type throw
                    // InvalidCastException, which the catch below also maps to false.
                    return eIW7yBYOMXQ3ECWvQnjW(verifier, data, signature);
                }
                catch
                {
                    // A false result covers both a signature that fails verification and any
                    // exception thrown during the check. Callers cannot tell the two apart.
                    return false;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void FKJW5qYO1ocOf13xjACC()
            {
                VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }

            /// <summary>
            /// GetBytes fills the whole buffer, so the buffer's length sets how many random bytes
            /// are produced.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void lbdnToYONL7wNqnVXITA(object generator, object buffer)
            {
                ((RandomNumberGenerator)generator).GetBytes((byte[])buffer);
            }

            /// <summary>
            /// It always returns true and takes no input.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool Oe2Iy0YsxyUuQyy38uC3()
            {
                return true;
            }

            /// <summary>
            /// It always returns false and takes no input.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool DKjBU6YszWcV8WdioC8D()
            {
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object mnBcZYYOgd8ceeOmVmYK(object reader)
            {
                // The underlying stream is returned, not a copy, so reading or seeking it moves
                // the reader's position too.
                return ((BinaryReader)reader).BaseStream;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static long GHZdl3YOtjJvIwLwwkU6(object stream)
            {
                // Length throws NotSupportedException on streams that cannot seek. In I05p57UxNp
                // that ends in the empty-array result.
                return ((Stream)stream).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object cGlP9NYOokAm9e1YNTsJ(object reader, int count)
            {
                // ReadBytes returns fewer than count bytes at end of stream, so callers must check
                // the returned array's length.
                return ((BinaryReader)reader).ReadBytes(count);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void uLHymGYOZULkE6prkQR9(object reader)
            {
                ((BinaryReader)reader).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Jh8c19YO0Qoa91C6lhah(object stream)
            {
                ((Stream)stream).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object KqltFmYO6JY5JWoWyThm(object reader)
            {
                // It returns null at end of input, and the cast to object keeps that null.
                return ((TextReader)reader).ReadLine();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object U8jTS0YOAL0BfdeXVXrK(object text, object separators)
            {
                // Adjacent separators produce empty strings in the result, because no split
                // options are passed.
                return ((string)text).Split((char[])separators);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object NjIeLiYO5IcC9WThMlg1(object text)
            {
                // Text that is not valid Base64 throws FormatException, and null throws
                // ArgumentNullException.
                return Convert.FromBase64String((string)text);
            }

            /// <summary>
            /// FromXmlString replaces the algorithm's key parameters with those in the XML.
            /// Malformed or mismatched XML throws.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ie9V8KYOaUPgQMHOhaiu(object algorithm, object xml)
            {
                ((AsymmetricAlgorithm)algorithm).FromXmlString((string)xml);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int uMZbBrYOj6tJTa8LQObM(object text)
            {
                // A null argument throws NullReferenceException, because the cast succeeds and
                // Length is then read on null.
                return ((string)text).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object EI932HYOns2SgZeNBCXL(object algorithm, bool includePrivateParameters)
            {
                // With includePrivateParameters true, the XML includes the private key parameters.
                // For a public-only key that request throws.
                return ((AsymmetricAlgorithm)algorithm).ToXmlString(includePrivateParameters);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void F4YFoEYODZ6YZREgBWhh(object disposable)
            {
                ((IDisposable)disposable).Dispose();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AhlHjDYOs5FpnLnQTRAh(object text)
            {
                // Trim removes leading and trailing white space only and leaves inner spaces.
                return ((string)text).Trim();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool lp2BkqYOOOjXPtpI1MaV(object left, object right)
            {
                // This is string value equality, ordinal and case-sensitive. Two nulls compare
                // equal, and null against any string is false.
                return (string)left == (string)right;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object T3gI0pYOcEu5AZ7vtEqg(object text)
            {
                // A new array is returned each call, so changing it does not affect the source
                // string.
                return ((string)text).ToCharArray();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object vAAnPUYO2bYUDvXxFZZ4(object text, int startIndex, int length)
            {
                // It throws ArgumentOutOfRangeException when startIndex plus length runs past the
                // end of the string.
                return ((string)text).Substring(startIndex, length);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static byte lGc5QhYOeL9lPbssobDK(object text)
            {
                // Convert.ToByte parses decimal text with the current culture. "255" gives 255,
                // "256" throws OverflowException, a null string gives 0, and non-numeric text
                // throws FormatException.
                return Convert.ToByte((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object zj7g3WYOrSuLN6Ss0TQM(object data)
            {
                // It produces standard Base64 with padding. Three bytes yield four characters.
                return Convert.ToBase64String((byte[])data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object tWGUqxYOTEkPeAbRnBJK(int id)
            {
                // The numeric id is passed through unchanged, and callers cast the result to
                // string.
                return kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object IZ4gXoYOJKeHDEXdN0hh(object first, object second, object third)
            {
                // string.Concat treats null arguments as empty, so a null part just drops out.
                return string.Concat((string)first, (string)second, (string)third);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void zi4Kv9YObdSvNFnBqatb(object writer, object text)
            {
                ((TextWriter)writer).Write((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object prqpEuYOUap6SQjVn06L(object path, FileMode mode, FileAccess access, FileShare share)
            {
                // File.Open throws if the path is missing, locked against the requested access, or
                // invalid. The caller owns the returned stream and must close it.
                return File.Open((string)path, mode, access, share);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int MwvO74YOBF9oKYF9hate(object stream, object buffer, int offset, int count)
            {
                // It returns the count actually read, which can be less than count. Zero means end
                // of stream.
                return ((Stream)stream).Read((byte[])buffer, offset, count);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool eIW7yBYOMXQ3ECWvQnjW(object verifier, object data, object signature)
            {
                // This is the single place where the verifier's check method is called. Both
                // iETpojSebU and any other caller go through this cast.
                return ((sWfUyKWV2hJyWT8Url)verifier).XRQilg7wnm((byte[])data, (byte[])signature);
            }
        }

        /// <summary>
        ///  Utility methods for CRC32 computation.
        /// </summary>
        internal sealed partial class a4RaXtjcNqgqhoxjoD
        {
            /// <summary>
            /// The 256 entries are filled by NjlpceaeEP. Before that they are all zero, and compute
            /// calls are refused by the initialized check.
            /// </summary>
            private static uint[] crcTable;
            /// <summary>
            /// This holds the polynomial that built the table. It is readable through NdOpqfApx6.
            /// </summary>
            private static uint polynomial;
            /// <summary>
            /// This flag is set once and never cleared. It guards both table building and
            /// computation.
            /// </summary>
            private static bool initialized;

            /// <summary>
            ///  Prevents a default instance of the class from being created.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private a4RaXtjcNqgqhoxjoD()
            {
                // The runtime call comes first, as it does in the static constructor.
                InitializeRuntime();
                HLbH9qYOG3ut220O7D1s(this);
            }

            /// <summary>
            ///  Static constructor. Allocates the table and sets the default polynomial.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static a4RaXtjcNqgqhoxjoD()
            {
                // The static constructor runs once before any static member of this class is used,
                // so the table array always exists when NjlpceaeEP fills it.
                InitializeRuntime();
                // Allocating the array does not fill it. initialized stays false until an
                // initialize method runs.
                crcTable = new uint[256];
                // This value is 0xEDB88320 in hex, the reflected polynomial of the common CRC-32.
                // BjEpauRafu passes the same value.
                polynomial = 3988292384u;
            }

            /// <summary>
            ///  Gets a value indicating whether the table has been initialized.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool VyIpV4Lwjh()
            {
                // The result is true once any initialize method has run, whatever polynomial it
                // used.
                return initialized;
            }

            [System.CLSCompliant(false)]
            public static uint NdOpqfApx6
            {
                // Before initialization this returns the default from the static constructor.
                // After it, it returns the polynomial actually used.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return polynomial; }
            }

            /// <summary>
            ///  Initializes the table with the specified polynomial, unless it is already initialized.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.CLSCompliant(false)]
            public static void NjlpceaeEP(uint newPolynomial)
            {
                // Only the first initialization counts. A later call with a different polynomial
                // returns here silently, so the table and NdOpqfApx6 keep the first value.
                if (initialized)
                {
                    return;
                }

                // The polynomial is stored before the table loop, so the loop below and NdOpqfApx6
                // use the same value.
                polynomial = newPolynomial;
                // Each entry is the CRC of one byte value, shifted right bit by bit (reflected
                // order).
                for (uint index = 0u; index < 256u; index++)
                {
                    // Example with the default polynomial: index 1 becomes 0xEDB88320 on the first
                    // bit and 0xEE0E612C on the seventh. It ends as 0x77073096 after the eighth
                    // shift, and index 0 stays 0.
                    uint entry = index;
                    for (uint bit = 8u; bit > 0u; bit--)
                    {
                        // When the low bit is clear, a plain shift is enough. When it is set, the
                        // polynomial is folded in after shifting.
                        if ((entry & 1u) == 0u)
                        {
                            entry >>= 1;
                        }
                        else
                        {
                            // The shift binds tighter than XOR, so this reads as (entry >> 1) ^
                            // polynomial.
                            entry = entry >> 1 ^ polynomial;
                        }
                    }
                    // The loop index is a uint below 256, so it always falls inside the table.
                    crcTable[index] = entry;
                }
                // The flag is set only after all 256 entries are written, so a compute call never
                // sees a half-built table.
                initialized = true;
            }

            /// <summary>
            ///  Initializes this instance with the specified polynomial.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void bZKpeNgy8l(int newPolynomial)
            {
                // The bytes are written and read back on the same machine, so the int's bit
                // pattern is kept. For example -306674912 becomes 0xEDB88320.
                byte[] bytes = (byte[])GetInt32Bytes(newPolynomial);
                // The result then goes through InitializeTable, so it is ignored if the table is
                // already built.
                uint value = ToUInt32(bytes, 0);
                InitializeTable(value);
            }

            /// <summary>
            ///  Initializes this instance with the lower 32 bits of the specified polynomial.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void YfMpbSSXA1(long newPolynomial)
            {
                // The mask keeps the low 32 bits. 0x1EDB88320 becomes 0xEDB88320.
                uint value = (uint)(newPolynomial & 4294967295L);
                InitializeTable(value);
            }

            /// <summary>
            ///  Initializes this instance with the default polynomial.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void BjEpauRafu()
            {
                // It has no effect if another polynomial was already used to initialize.
                InitializeTable(3988292384u);
            }

            /// <summary>
            ///  Computes the CRC32 value for the given byte array.
            /// </summary>
            /// <exception cref="InvalidOperationException">
            ///  Thrown if the table was not initialized.
            /// </exception>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] DNXpjBC58Z(object data)
            {
                // The static constructor does not set the flag, so calling here before any
                // initialize method always throws.
                if (!initialized)
                {
                    throw new InvalidOperationException((string)GetString(48918));
                }

                byte[] bytes = (byte[])data;
                // A null data argument throws NullReferenceException here, because the cast from
                // object allows null.
                uint length = (uint)bytes.Length;
                // The register starts with every bit set and is inverted at the end. That is why
                // an empty array gives 0.
                uint crc = uint.MaxValue;
                for (uint index = 0u; index < length; index++)
                {
                    // & binds tighter than ^, so the table index is bytes[index] ^ (crc & 0xFF),
                    // which always lies in 0..255.
                    crc = crc >> 8 ^ crcTable[bytes[index] ^ crc & 255u];
                }
                // The four result bytes are in machine byte order. With the default polynomial,
                // "123456789" gives 0xCBF43926, which is 26 39 F4 CB on a little-endian machine.
                return (byte[])GetUInt32Bytes(crc ^ uint.MaxValue);
            }

            /// <summary>
            ///  Computes the CRC32 value for the given string in ASCII encoding.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] VXTpCVUoXC(object text)
            {
                // Encoding.ASCII replaces characters above 127 with '?', so such text hashes the
                // same as the same text with question marks.
                return (byte[])ComputeForString(text, GetAsciiEncoding());
            }

            /// <summary>
            ///  Computes the CRC32 value for the given string in ASCII encoding and formats its bytes as text.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static string e1DpvRgEab(object text)
            {
                // The result starts empty and receives one formatted piece for each of the four
                // CRC bytes.
                string result = "";
                byte[] bytes = (byte[])ComputeForString(text, GetAsciiEncoding());
                for (int index = 0; index < bytes.Length; index++)
                {
                    // Each byte is formatted with the string returned for id 47456 and appended in
                    // the byte order of DNXpjBC58Z.
                    result = (string)Concat(result, bytes[index].ToString((string)GetString(47456)));
                }
                return result;
            }

            /// <summary>
            ///  Computes the CRC32 value for the given string in the given encoding.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] yuBpIF3gyc(object text, object encoding)
            {
                // Encoding comes first, so the CRC depends on the chosen encoding. The same text
                // in ASCII and in UTF-16 gives different values.
                byte[] bytes = (byte[])GetEncodedBytes(encoding, text);
                return (byte[])ComputeForBytes(bytes);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                // The same runtime call is made by the other nested class.
                VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetInt32Bytes(int value)
            {
                // The bytes come out in machine byte order.
                return BitConverter.GetBytes(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static uint ToUInt32(object bytes, int startIndex)
            {
                // Four bytes are read from startIndex. Fewer than four remaining throws
                // ArgumentException.
                return BitConverter.ToUInt32((byte[])bytes, startIndex);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeTable(uint newPolynomial)
            {
                // This is a pass-through, so bZKpeNgy8l, YfMpbSSXA1 and BjEpauRafu all keep the
                // first-call-wins rule.
                NjlpceaeEP(newPolynomial);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetString(int id)
            {
                // The id goes to the same lookup used by the other nested class.
                return kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetUInt32Bytes(uint value)
            {
                // This gives the four-byte form returned by DNXpjBC58Z.
                return BitConverter.GetBytes(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAsciiEncoding()
            {
                // The shared Encoding.ASCII instance is returned, not a new object.
                return Encoding.ASCII;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ComputeForString(object text, object encoding)
            {
                // This goes through the public encoding overload, so string hashing has a single
                // path.
                return yuBpIF3gyc(text, encoding);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat(object first, object second)
            {
                // Null parts count as empty strings.
                return string.Concat((string)first, (string)second);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEncodedBytes(object encoding, object text)
            {
                // A null text throws ArgumentNullException from GetBytes.
                return ((Encoding)encoding).GetBytes((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ComputeForBytes(object data)
            {
                // It keeps the not-initialized check, because it calls DNXpjBC58Z directly.
                return DNXpjBC58Z(data);
            }
        }

        [System.Reflection.DefaultMember("Item")]
        internal sealed partial class yGq9JuCbCe1pNnovha
        {
            private object W97psq31YA;
        }
    }
}
