/*
 * Converts strings to byte arrays and back around a keyed stream transform, and wraps framework
 * calls in static helpers that take object arguments. The encrypt path copies each character into
 * one byte and loads the bytes into a MemoryStream rewound to position zero. It then hands the
 * stream and key to a new CipherHelper instance's transform and returns the result as Base64.
 * Decryption runs from Base64 back to one character per byte, and a chunked decoder reads three
 * characters per byte instead. The static constructor runs the startup call before resetting
 * fourteen text and flag pairs, and the remaining helpers cast their object arguments and make a
 * single stream, encoding, cryptography, WMI or message-box call.
 */
namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		/// <summary>
		/// Produces Base64 text from the character codes of text, one byte per char, and passes the
		/// Base64 string through GetProcessedValue before returning it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string EncryptText(object text, object key)
		{
			// GetLength casts to string, so a non-string text throws InvalidCastException and a
			// null one throws NullReferenceException before anything is written.
			byte[] bytes = new byte[GetLength(text)];
			for (int index = 0; index < GetLength(text); index++)
			{
				// Convert.ToByte(char) throws OverflowException for any code above 255, so only
				// characters in the 0–255 range get through; "Aé" becomes 0x41, 0xE9.
				bytes[index] = ToByteFromChar(GetCharAt(text, index));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			WriteStream(stream, bytes, 0, bytes.Length);
			// Writing left the position at the end, so it is reset here; a reader starting from
			// the current position would otherwise see no bytes.
			SetStreamPosition(stream, 0L);
			CipherHelper helper = new CipherHelper();
			// The key object is passed along untouched; the cast requires TransformStreamWithKey
			// to hand back a byte array, or InvalidCastException follows.
			byte[] result = (byte[])TransformStreamWithKey(helper, stream, key, true);
			// Base64 yields four characters per three bytes, rounded up, so a 16-byte result gives
			// 24 characters before GetProcessedValue runs.
			return (string)GetProcessedValue(ToBase64String(result));
		}

		/// <summary>
		/// Same steps as EncryptText up to the Base64 conversion, but the Base64 string is returned
		/// directly without the GetProcessedValue step.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string EncryptTextAlt(object text, object key)
		{
			byte[] bytes = new byte[GetLength(text)];
			for (int index = 0; index < GetLength(text); index++)
			{
				bytes[index] = ToByteFromChar(GetCharAt(text, index));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			WriteStream(stream, bytes, 0, bytes.Length);
			SetStreamPosition(stream, 0L);
			CipherHelper helper = new CipherHelper();
			byte[] result = (byte[])TransformStreamWithKey(helper, stream, key, true);
			return (string)ToBase64String(result);
		}

		/// <summary>
		/// Takes Base64 text, decodes it with DecodeBase64, runs the bytes through
		/// TransformStreamKeyed with the key, and turns each result byte into one character with
		/// the same code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DecryptText(object text, object key)
		{
			// The cast requires DecodeBase64 to return a byte array; any other object throws
			// InvalidCastException here.
			byte[] bytes = (byte[])DecodeBase64(text);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			WriteStream(stream, bytes, 0, bytes.Length);
			SetStreamPosition(stream, 0L);
			CipherHelper helper = new CipherHelper();
			byte[] result = (byte[])TransformStreamKeyed(helper, stream, key, true);
			string output = "";
			for (int index = 0; index < result.Length; index++)
			{
				// A byte widens to a char of the same value, so bytes 0–255 map to U+0000–U+00FF,
				// matching how EncryptText split characters into bytes.
				output = (string)ConcatObjects(output, (object)(char)result[index]);
			}
			return output;
		}

		/// <summary>
		/// Turns each character into one byte under the same 0–255 overflow rule as EncryptText,
		/// then hands the array to HashToText, which forwards it to CompressToString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ConvertStringBytesToText(object text)
		{
			byte[] bytes = new byte[GetLength(text)];
			for (int index = 0; index < GetLength(text); index++)
			{
				bytes[index] = ToByteFromChar(GetCharAt(text, index));
			}
			return (string)HashToText(bytes);
		}

		/// <summary>
		/// Rebuilds bytes from fixed three-character groups, runs them through the keyless
		/// TransformStream, and converts each output byte back to a character with ByteToChar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DecodeChunkedText(object encoded)
		{
			// Integer division drops a trailing partial group: a 10-character input yields 3 bytes
			// from positions 0, 3 and 6, and the tenth character is never read.
			byte[] bytes = new byte[GetLength(encoded) / 3];
			for (int index = 0; index < GetLength(encoded) / 3; index++)
			{
				// Each slice starts at index*3 with length 3, so the last group ends at 3*count
				// and never runs past the string.
				bytes[index] = StringToByte(SubstringAt(encoded, index * 3, 3));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			WriteStream(stream, bytes, 0, bytes.Length);
			SetStreamPosition(stream, 0L);
			CipherHelper helper = new CipherHelper();
			// bytes is reassigned to the transform output, so the loop below reads the transformed
			// bytes, not the decoded groups.
			bytes = (byte[])TransformStream(helper, stream, true);
			string output = "";
			for (int index = 0; index < bytes.Length; index++)
			{
				output = (string)ConcatObjects(output, (object)ByteToChar(bytes[index]));
			}
			return output;
		}

		/// <summary>
		/// The runtime runs this once before the first access to any static member of CipherHelper,
		/// so every helper here executes only after RunStartupCheck has returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CipherHelper()
		{
			// Runs first; if Prime throws, type initialization fails and every later use of
			// CipherHelper raises TypeInitializationException.
			RunStartupCheck();
			// Each StateTextN starts as an empty string and each StateFlagN as false, for the
			// numbered pairs 1 through 14.
			StateText1 = "";
			StateFlag1 = false;
			StateText2 = "";
			StateFlag2 = false;
			StateText3 = "";
			StateFlag3 = false;
			StateText4 = "";
			StateFlag4 = false;
			StateText5 = "";
			StateFlag5 = false;
			StateText6 = "";
			StateFlag6 = false;
			StateText7 = "";
			StateFlag7 = false;
			StateText8 = "";
			StateFlag8 = false;
			StateText9 = "";
			StateFlag9 = false;
			StateText10 = "";
			StateFlag10 = false;
			StateText11 = "";
			StateFlag11 = false;
			StateText12 = "";
			StateFlag12 = false;
			StateText13 = "";
			StateFlag13 = false;
			StateText14 = "";
			StateFlag14 = false;
		}

		/// <summary>
		/// Forwards the integer unchanged and returns whatever object
		/// ObjectHelpers.LocalizedStrings.ol99ukmDA gives back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveIndexedValue(int index)
		{
			return ObjectHelpers.LocalizedStrings.ol99ukmDA(index);
		}
		/// <summary>
		/// Pattern for the helpers below: parameters typed object are cast to the concrete type
		/// inside, so a wrong argument type shows up as InvalidCastException at run time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}
		/// <summary>
		/// string.Concat treats a null argument as empty, so ("a", null) yields "a".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		/// <summary>
		/// Both constant helpers return a fixed value and read no state.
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
		/// The static constructor calls this before any field reset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Startup.Bootstrapper.Prime();
		}
		/// <summary>
		/// Length throws NotSupportedException on streams that cannot seek; the MemoryStream used
		/// above supports it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static long GetStreamLength(object stream)
		{
			return ((System.IO.Stream)stream).Length;
		}
		/// <summary>
		/// Returns the number of bytes actually read, which can be below count and is 0 at end of
		/// stream.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadStream(object stream, object buffer, int offset, int count)
		{
			return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
		}
		/// <summary>
		/// Writing advances the position by count, which is why each caller above resets the
		/// position to zero right after.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteStream(object stream, object buffer, int offset, int count)
		{
			((System.IO.Stream)stream).Write((byte[])buffer, offset, count);
		}
		/// <summary>
		/// Close disposes the stream; later reads or writes on it throw ObjectDisposedException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((System.IO.Stream)stream).Close();
		}
		/// <summary>
		/// Encoding.Unicode is UTF-16 little-endian, two bytes per char, so "AB" encodes to 41 00
		/// 42 00.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return System.Text.Encoding.Unicode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEncodingBytes(object encoding, object text)
		{
			return ((System.Text.Encoding)encoding).GetBytes((string)text);
		}
		/// <summary>
		/// GetDirectoryName returns null for a root path or a null input, so its result may need
		/// checking before use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}
		/// <summary>
		/// CreateDirectory also creates missing parent folders and returns the existing directory
		/// without error when it is already there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateDirectoryPath(object path)
		{
			return System.IO.Directory.CreateDirectory((string)path);
		}
		/// <summary>
		/// index and count select a slice of the byte array; with the UTF-16 encoding above, whole
		/// characters need an even count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object DecodeBytes(object encoding, object bytes, int index, int count)
		{
			return ((System.Text.Encoding)encoding).GetString((byte[])bytes, index, count);
		}
		/// <summary>
		/// Indexing throws IndexOutOfRangeException when index is negative or not below the string
		/// length.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static byte ToByteFromChar(char value)
		{
			return System.Convert.ToByte(value);
		}
		/// <summary>
		/// Forwards without arguments to ObjectHelpers.LocalizedStrings.hHpd90tFy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue2()
		{
			return ObjectHelpers.LocalizedStrings.hHpd90tFy();
		}
		/// <summary>
		/// Mode affects transforms created afterwards, so it has to be set before CreateEncryptor2
		/// or CreateDecryptor2 is called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object algorithm, System.Security.Cryptography.CipherMode mode)
		{
			((System.Security.Cryptography.SymmetricAlgorithm)algorithm).Mode = mode;
		}
		/// <summary>
		/// The key and IV arrays must fit the algorithm's supported sizes or it throws; a matching
		/// decryptor needs the same pair.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateEncryptor2(object algorithm, object key, object iv)
		{
			return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}
		/// <summary>
		/// ToArray copies the whole contents regardless of the current position, so the stream need
		/// not be rewound first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToByteArray(object stream)
		{
			return ((System.IO.MemoryStream)stream).ToArray();
		}
		/// <summary>
		/// FlushFinalBlock writes the last padded block that may still sit inside the CryptoStream,
		/// and it can be called only once per stream.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStream(object stream)
		{
			((System.Security.Cryptography.CryptoStream)stream).FlushFinalBlock();
		}
		/// <summary>
		/// A null part counts as empty, as in ConcatStrings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}
		/// <summary>
		/// With text only, the box has a single OK button, blocks the calling thread until
		/// dismissed and returns DialogResult.OK.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowMessage(object text)
		{
			return System.Windows.Forms.MessageBox.Show((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateDecryptor2(object algorithm, object key, object iv)
		{
			return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
		}
		/// <summary>
		/// GetInstances queries WMI for the class's instances; the helpers then run as
		/// GetInstancesEnumerator, MoveNextInstance, GetCurrentObject, GetObjectProperties,
		/// GetPropertyByName, GetPropertyValue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetManagementInstances(object managementClass)
		{
			return ((System.Management.ManagementClass)managementClass).GetInstances();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetInstancesEnumerator(object collection)
		{
			return ((System.Management.ManagementObjectCollection)collection).GetEnumerator();
		}
		/// <summary>
		/// Current is valid only after MoveNextInstance has returned true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentObject(object enumerator)
		{
			return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetObjectProperties(object managementObject)
		{
			return ((System.Management.ManagementBaseObject)managementObject).Properties;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPropertyByName(object properties, object name)
		{
			return ((System.Management.PropertyDataCollection)properties)[(string)name];
		}
		/// <summary>
		/// Value can be null when the WMI property holds no data, so a caller has to handle a null
		/// result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object property)
		{
			return ((System.Management.PropertyData)property).Value;
		}
		/// <summary>
		/// Casts the record and forwards the three strings, in order, to LicenseRecord's
		/// J0Q3RpuFpd.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplySetting(object record, object first, object second, object third)
		{
			((CipherHelper.LicenseRecord)record).J0Q3RpuFpd((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPendingResult(object stream)
		{
			return ((CipherHelper.CipherStream)stream).FZVBOdAhQa();
		}
		/// <summary>
		/// Casts both arguments and adds the record through ItemCollector.Add2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RegisterHandler(object collector, object record)
		{
			((CipherHelper.ItemCollector)collector).Add2((CipherHelper.LicenseRecord)record);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextInstance(object enumerator)
		{
			return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
		}
		/// <summary>
		/// Accepts any IDisposable; a null argument throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteTo(object stream, object writer)
		{
			((CipherHelper.CipherStream)stream).IkPpGlsf1G((System.IO.TextWriter)writer);
		}
		/// <summary>
		/// Each call returns a new SHA256 instance; ComputeHashBytes on it gives a 32-byte digest
		/// for input of any length, including empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateSha256()
		{
			return System.Security.Cryptography.SHA256.Create();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ComputeHashBytes(object algorithm, object bytes)
		{
			return ((System.Security.Cryptography.HashAlgorithm)algorithm).ComputeHash((byte[])bytes);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object HashToText(object bytes)
		{
			return CompressToString(bytes);
		}
		/// <summary>
		/// Reverses in place, so the caller's array itself changes and nothing new is allocated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReverseArray(object array)
		{
			System.Array.Reverse((System.Array)array);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToBase64String(object bytes)
		{
			return System.Convert.ToBase64String((byte[])bytes);
		}
		/// <summary>
		/// Each parameterless getter from here down forwards to one other CipherHelper member and
		/// returns its result as object without changing it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRuntimeValue()
		{
			return BuildHardwareReport();
		}
		/// <summary>
		/// Passes value unchanged to the nested FileWriter's SerializeObject.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveSetting(object value)
		{
			return CipherHelper.FileWriter.SerializeObject(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDefaultSetting()
		{
			return ReadFirstManagementProperty();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSecondarySetting()
		{
			return ReadWmiValueWithReplace();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTertiarySetting()
		{
			return ReadSystemInfoValue();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetQuaternarySetting()
		{
			return ScanManagementClassValue();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetQuinarySetting()
		{
			return GetCachedIdentifier();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSenarySetting()
		{
			return ReadWmiValueFallback();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSeptenarySetting()
		{
			return BuildCombinedIdentifier();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLegacyValue()
		{
			return ReadDeviceId();
		}
		/// <summary>
		/// UseMachineKeyStore is static, so the setting applies to every RSACryptoServiceProvider
		/// created later in the process without its own parameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMachineKeyStore(bool useMachineKeyStore)
		{
			System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = useMachineKeyStore;
		}
		/// <summary>
		/// Forwards value unchanged to ObjectHelpers.LocalizedStrings.L4h818p6n.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveAlias(object value)
		{
			return ObjectHelpers.LocalizedStrings.L4h818p6n(value);
		}
		/// <summary>
		/// A null part counts as empty, so ("a", null, "b") yields "ab".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRootSetting()
		{
			return ReadDeviceName();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFallbackSetting()
		{
			return FindFirstWmiValue();
		}
	}
}
