using System;

namespace Reporting {
	
	internal sealed partial class FragmentComposer
	{
		internal partial class ColorCodec
		{
			/// <summary>
			/// Each helper in this class takes untyped object arguments, casts them to the concrete
			/// type, and forwards a single library call. A wrong runtime type therefore fails with
			/// InvalidCastException at the cast. NoInlining keeps every helper as a separate call.
			/// This one returns c characters starting at index b, so ("ABCDEF", 2, 3) gives "CDE".
			/// A start or length past the end throws ArgumentOutOfRangeException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object SubstringOf(object a, int b, int c)
			{
				return ((string)a).Substring(b, c);
			}
			/// <summary>
			/// Joins every element with no separator. The argument must be a string[] at run time,
			/// since the cast does not convert other array types; null elements count as empty.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatArray(object a)
			{
				return string.Concat((string[])a);
			}
			/// <summary>
			/// Returns a constant and takes no input. Because of NoInlining the call site stays a
			/// real call instead of folding to the literal.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue()
			{
				return true;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse()
			{
				return false;
			}
			/// <summary>
			/// This dispatcher and the four after it pass the same four flags unchanged to a
			/// different FragmentComposer builder and return that builder's result as object. Which
			/// builder runs depends only on which dispatcher is called, never on the flag values.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FlagDispatchA(bool a, bool b, bool c, bool d)
			{
				return FragmentComposer.BuildFlagText(a, b, c, d);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FlagDispatchB(bool a, bool b, bool c, bool d)
			{
				return FragmentComposer.BuildDelimitedText(a, b, c, d);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FlagDispatchC(bool a, bool b, bool c, bool d)
			{
				return FragmentComposer.BuildHexDigits(a, b, c, d);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FlagDispatchD(bool a, bool b, bool c, bool d)
			{
				return FragmentComposer.BuildChecksumText(a, b, c, d);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FlagDispatchE(bool a, bool b, bool c, bool d)
			{
				return FragmentComposer.BuildHashText(a, b, c, d);
			}
			/// <summary>
			/// Takes no arguments and returns nothing. Any effect happens through state owned by
			/// the bootstrap initializer it calls.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void StartBackgroundWork()
			{
				Bootstrap.ComponentBootstrap.Initialize();
			}
			/// <summary>
			/// Joins the three strings in order, and string.Concat treats a null among them as
			/// empty. For example, ("a", null, "c") gives "ac".
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatThree(object a, object b, object c)
			{
				return string.Concat((string)a, (string)b, (string)c);
			}
			/// <summary>
			/// Parses decimal text with Convert.ToByte. "255" gives 255, "256" throws
			/// OverflowException, non-numeric text throws FormatException, and a null string gives
			/// 0.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static byte ParseByte(object a)
			{
				return System.Convert.ToByte((string)a);
			}
			/// <summary>
			/// Builds an opaque colour with alpha 255 from red, green and blue. Each component must
			/// lie in 0..255 or FromArgb throws ArgumentException; for example, (255, 128, 0) is an
			/// orange.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color MakeColor(int a, int b, int c)
			{
				return System.Drawing.Color.FromArgb(a, b, c);
			}
			/// <summary>
			/// Draws the icon at its own size with its upper-left corner at (c, d) on the given
			/// Graphics surface.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DrawIconOnGraphics(object a, object b, int c, int d)
			{
				((System.Drawing.Graphics)a).DrawIcon((System.Drawing.Icon)b, c, d);
			}
			/// <summary>
			/// Upper-cases using the current culture, so the same input can give different results
			/// under different locales.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ToUpperCase(object a)
			{
				return ((string)a).ToUpper();
			}
			/// <summary>
			/// Replaces every occurrence of b with c. An empty b throws ArgumentException, and a
			/// null c removes the matches instead.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object a, object b, object c)
			{
				return ((string)a).Replace((string)b, (string)c);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object TrimText(object a)
			{
				return ((string)a).Trim();
			}
			/// <summary>
			/// Counts UTF-16 code units, so a character outside the basic plane counts as two.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetTextLength(object a)
			{
				return ((string)a).Length;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void RunLocalTask()
			{
				RunTask();
			}
			/// <summary>
			/// Compares string contents rather than references. Two nulls count as equal, so this
			/// returns false for them.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool StringNotEquals(object a, object b)
			{
				return (string)a != (string)b;
			}
			/// <summary>
			/// Searches linearly, calling Equals on each element, so cost grows with the list's
			/// length.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool ListContains(object a, object b)
			{
				return ((System.Collections.ArrayList)a).Contains(b);
			}
			/// <summary>
			/// Encoding.Unicode is UTF-16 little-endian, where each char becomes two bytes.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetUnicodeEncoding()
			{
				return System.Text.Encoding.Unicode;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ResolveEncoding()
			{
				return FragmentComposer.GetEncoding();
			}
			/// <summary>
			/// Encodes with whatever Encoding a is. With Encoding.Unicode, "AB" gives four bytes:
			/// 41 00 42 00.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object EncodeToBytes(object a, object b)
			{
				return ((System.Text.Encoding)a).GetBytes((string)b);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object TransformValue(object a)
			{
				return Resources.ResourceStrings.Transform(a);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ResolveAlgorithm()
			{
				return FragmentComposer.CreateAlgorithm();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ReadState()
			{
				return FragmentComposer.StateHolder.Read();
			}
			/// <summary>
			/// Returns the index at which b was stored, so the first Add on an empty list returns
			/// 0.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int ListAdd(object a, object b)
			{
				return ((System.Collections.ArrayList)a).Add(b);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetManagementInstances(object a)
			{
				return ((System.Management.ManagementClass)a).GetInstances();
			}
			/// <summary>
			/// This helper, MoveToNextObject and GetCurrentObject together walk a WMI result set.
			/// MoveNext must be called and return true before Current is read, and DisposeObject
			/// releases the enumerator and collection afterwards.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCollectionEnumerator(object a)
			{
				return ((System.Management.ManagementObjectCollection)a).GetEnumerator();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCurrentObject(object a)
			{
				return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)a).Current;
			}
			/// <summary>
			/// Reads a property by name from a WMI object and returns it as object. The value can
			/// be null when the property has no value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetPropertyValue(object a, object b)
			{
				return ((System.Management.ManagementBaseObject)a)[(string)b];
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool MoveToNextObject(object a)
			{
				return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)a).MoveNext();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object a)
			{
				((System.IDisposable)a).Dispose();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FetchQueryResult()
			{
				return FragmentComposer.QueryHardware();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ResolveHardwareName()
			{
				return FragmentComposer.GetHardwareName();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ResolveSystemName()
			{
				return FragmentComposer.GetSystemName();
			}
			/// <summary>
			/// Runs the searcher's query and returns the matching objects as a collection.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object RunWmiQuery(object a)
			{
				return ((System.Management.ManagementObjectSearcher)a).Get();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool StringEquals(object a, object b)
			{
				return (string)a == (string)b;
			}
			/// <summary>
			/// The index must be within 0..Length-1, or the string indexer throws
			/// IndexOutOfRangeException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static char GetCharAt(object a, int b)
			{
				return ((string)a)[b];
			}
			/// <summary>
			/// Converts a number to a UTF-16 char, so 65 gives 'A'. Values outside 0..65535 throw
			/// OverflowException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static char IntToChar(int a)
			{
				return System.Convert.ToChar(a);
			}
		}
		/// <summary>
		/// Provides an implementation of the RSA algorithm.
		/// </summary>
		internal partial class CustomRsaProvider : System.Security.Cryptography.RSA
		{
			/// <summary>
			/// Holds the 18 bytes that VerifyPkcs1Signature expects at the start of the DigestInfo,
			/// after the separator byte.
			/// </summary>
			private static object digestInfoPrefix;
			/// <summary>
			/// Holds the modulus length in bytes. Every block passed to or returned by the raw
			/// operations must be exactly this long.
			/// </summary>
			private int keySizeBytes;
			/// <summary>
			/// The key components are stored as BigNumber values typed as object. The private ones
			/// become null when only a public key was imported.
			/// </summary>
			private object modulus;
			private object publicExponent;
			private object primeP;
			private object primeQ;
			private object exponentP;
			private object exponentQ;
			private object inverseQ;
			private object privateExponent;
			/// <summary>
			/// The default size is 128 bytes, which is a 1024-bit modulus. The setup calls run
			/// before the size is assigned.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CustomRsaProvider()
			{
				InitializeRuntime();
				InitializeInstance(this);
				keySizeBytes = 128;
			}
			/// <summary>
			/// keySize is given in bits and integer-divided by 8. So 2048 gives 256 bytes, and a
			/// value that is not a multiple of 8, such as 1020, rounds down to 127.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CustomRsaProvider(int keySize)
			{
				InitializeRuntime();
				InitializeInstance(this);
				keySizeBytes = keySize / 8;
			}
			/// <summary>
			/// Modulus and Exponent are converted without a null check. Each private field becomes
			/// null when its parameter is null, which yields a public-only key: it can encrypt and
			/// verify, but DecryptWithPadding throws.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
			{
				modulus = new BigNumber(parameters.Modulus);
				publicExponent = new BigNumber(parameters.Exponent);
				primeP = ((!AreEqual(parameters.P, null)) ? new BigNumber(parameters.P) : null);
				primeQ = ((!AreEqual(parameters.Q, null)) ? new BigNumber(parameters.Q) : null);
				exponentP = ((!AreEqual(parameters.DP, null)) ? new BigNumber(parameters.DP) : null);
				exponentQ = ((!AreEqual(parameters.DQ, null)) ? new BigNumber(parameters.DQ) : null);
				inverseQ = ((!AreEqual(parameters.InverseQ, null)) ? new BigNumber(parameters.InverseQ) : null);
				privateExponent = ((!AreEqual(parameters.D, null)) ? new BigNumber(parameters.D) : null);
			}
			/// <summary>
			/// Private components are read only when requested. For a public-only key, ToByteArray
			/// then receives null fields.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
			{
				System.Security.Cryptography.RSAParameters result = new System.Security.Cryptography.RSAParameters();
				result.Modulus = (byte[])ToByteArray(modulus);
				result.Exponent = (byte[])ToByteArray(publicExponent);
				if (includePrivateParameters)
				{
					result.P = (byte[])ToByteArray(primeP);
					result.Q = (byte[])ToByteArray(primeQ);
					result.DP = (byte[])ToByteArray(exponentP);
					result.DQ = (byte[])ToByteArray(exponentQ);
					result.InverseQ = (byte[])ToByteArray(inverseQ);
					result.D = (byte[])ToByteArray(privateExponent);
				}
				return result;
			}
			/// <summary>
			/// Performs the public-key operation value^e mod n on a block the caller has already
			/// formatted. It first checks the block length, that a modulus exists, and that the
			/// value is below the modulus.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public byte[] EncryptWithPadding(byte[] data)
			{
				if (data.Length != keySizeBytes)
				{
					throw new System.ArgumentException((string)DecodeString(48324));
				}
				if (AreEqual(modulus, null))
				{
					throw new System.ArgumentException((string)DecodeString(48396));
				}
				BigNumber value = new BigNumber(data);
				// The range check happens before any arithmetic, so a value at or above n is
				// rejected rather than silently reduced mod n.
				if (IsGreaterOrEqual(value, modulus))
				{
					throw new System.ArgumentException((string)DecodeString(48422));
				}
				value = (BigNumber)ModPow(value, publicExponent, modulus);
				// A small result converts to fewer bytes than the modulus; for example, a value of
				// 1 is one byte. PadToLength brings it back to keySizeBytes, and
				// VerifyPkcs1Signature relies on those fixed offsets.
				byte[] result = (byte[])ToByteArray(value);
				return PadToLength(result, keySizeBytes);
			}
			/// <summary>
			/// This is the private-key counterpart with the same length and range checks. It
			/// requires privateExponent instead of the modulus and uses d as the exponent; the CRT
			/// fields play no part here.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public byte[] DecryptWithPadding(byte[] data)
			{
				if (data.Length != keySizeBytes)
				{
					throw new System.ArgumentException((string)DecodeString(48324));
				}
				if (AreEqual(privateExponent, null))
				{
					throw new System.ArgumentException((string)DecodeString(48468));
				}
				BigNumber value = new BigNumber(data);
				if (IsGreaterOrEqual(value, modulus))
				{
					throw new System.ArgumentException((string)DecodeString(48422));
				}
				value = (BigNumber)ModPow(value, privateExponent, modulus);
				byte[] result = (byte[])ToByteArray(value);
				return PadToLength(result, keySizeBytes);
			}
			/// <summary>
			/// Recovers the encoded block with the public key. It accepts only this layout: 00 01,
			/// a run of FF bytes, a 00 separator, then 34 bytes whose last 16 must match the hash.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool VerifyPkcs1Signature(byte[] hash, byte[] signature)
			{
				// Checking the length first means a wrong-size signature returns false. A
				// signature not below the modulus still reaches EncryptWithPadding and throws
				// ArgumentException.
				if (signature.Length != keySizeBytes)
				{
					return false;
				}
				byte[] block = EncryptWithPadding(signature);
				if (block[0] != 0 || block[1] != 1)
				{
					return false;
				}
				int length = block.Length;
				int index = 2;
				// Scans the padding bytes. Any byte other than FF before the separator rejects,
				// and running out of bytes without a 00 returns false.
				while (index < length - 1)
				{
					byte value = block[index];
					if (value == 0)
					{
						index++;
						// Exactly 34 bytes must follow the separator: the 18-byte prefix plus a
						// 16-byte hash. For a 128-byte block the separator must sit at index 93,
						// leaving 91 FF bytes at indices 2 through 92.
						if (length - index != 34)
						{
							return false;
						}
						// The byte at offset 13 after the separator must be 5. It is then set to 0
						// in block, so the prefix comparison expects 0 at that position.
						if (block[index + 13] != 5)
						{
							return false;
						}
						block[index + 13] = 0;
						if (!ArraySegmentEquals(block, index, (byte[])digestInfoPrefix, 0, 18))
						{
							return false;
						}
						// Only the first 16 bytes of hash are compared against the block's tail,
						// so hash must hold at least 16 bytes.
						return ArraySegmentEquals(block, index + 18, hash, 0, 16);
					}
					if (value != 255)
					{
						return false;
					}
					index++;
				}
				return false;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool VerifySignatureOfData(byte[] data, byte[] signature)
			{
				// Hashes data with ComputeDigest, then checks the signature against that digest.
				byte[] array = (byte[])ComputeDigest(data);
				return VerifyPkcs1Signature(array, signature);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb)
			{
				return EncryptWithPadding(rgb);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb)
			{
				return DecryptWithPadding(rgb);
			}
			/// <summary>
			/// Gets the name of the key exchange algorithm that is available with this asymmetric algorithm implementation.
			/// </summary>
			/// <value>
			/// The name of the key exchange algorithm that is available with this asymmetric algorithm implementation.
			/// </value>
			public override string KeyExchangeAlgorithm
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return (string)DecodeString(48510);
				}
			}
			/// <summary>
			/// Gets the name of the signature algorithm that is available with this asymmetric algorithm implementation.
			/// </summary>
			/// <value>
			/// The name of the signature algorithm that is available with this asymmetric algorithm implementation.
			/// </value>
			public override string SignatureAlgorithm
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return (string)DecodeString(48544);
				}
			}
			/// <summary>
			/// Gets the size, in bits, of the key modulus used by the asymmetric algorithm.
			/// </summary>
			/// <value>
			/// The size, in bits, of the key modulus used by the asymmetric algorithm.
			/// </value>
			public override int KeySize
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					// Reports bits derived from the stored byte count, so 128 bytes gives 1024.
					return keySizeBytes * 8;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					// The size is fixed at construction, and any assignment throws
					// ArgumentException.
					throw new System.ArgumentException();
				}
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected override void Dispose(bool disposing)
			{
				// Drops the references to every key component, so later operations find a null
				// modulus or exponent. The disposing flag is not consulted.
				privateExponent = null;
				inverseQ = null;
				exponentQ = null;
				exponentP = null;
				primeQ = null;
				primeP = null;
				publicExponent = null;
				modulus = null;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private bool ArraySegmentEquals(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
			{
				// Compares count bytes pairwise from the two offsets and returns false at the
				// first mismatch. A count of 0 returns true, and a range running past either array
				// throws IndexOutOfRangeException.
				for (int i = 0; i < count; i++)
				{
					if (first[i + firstOffset] != second[i + secondOffset])
					{
						return false;
					}
				}
				return true;
			}
		}
	}
}
