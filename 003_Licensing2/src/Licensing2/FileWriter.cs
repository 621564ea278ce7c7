/*
 * Reads encrypted license data from a file or a byte array, decrypts it with a new CipherHelper,
 * and wraps the plaintext in a CipherStream that LoadLicense, Load or a record reader then
 * consumes. Each entry point repeats one pipeline: copy the bytes into a MemoryStream, call
 * Decrypt with true, copy the result into a second MemoryStream, rewind it and wrap it.
 * DecodePayload can first unpack a signed record, check its signature with the key held by another
 * writer's Algorithm, and then recurse on the inner content. The Safely methods reset Algorithm to
 * a new AlgorithmHolder if anything throws, and the static members are thin typed wrappers over
 * library calls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Licensing2
{

	internal sealed partial class CipherHelper
	{

		internal sealed partial class FileWriter
		{

			/// <summary>
			/// Loads the license from the decrypted file contents, then passes each of six text
			/// fields whose length is above zero through ExtractPathSegment with the same path;
			/// fields of length zero keep their value.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ProcessFile(string path)
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				SetPosition(fileStream, 0L);
				// The buffer is sized to the full stream length and filled by one ReadBytes call,
				// so the whole file is in memory before decryption starts.
				byte[] fileBytes = new byte[GetStreamLength(fileStream)];
				ReadBytes(fileStream, fileBytes, 0, fileBytes.Length);
				CloseStream(fileStream);
				byte[] data = fileBytes;
				MemoryStream input = new MemoryStream();
				WriteBytes(input, data, 0, data.Length);
				CipherHelper helper = new CipherHelper();
				byte[] decoded = (byte[])Decrypt(helper, input, true);
				MemoryStream output = new MemoryStream(decoded.Length);
				SetPosition(output, 0L);
				WriteBytes(output, decoded, 0, decoded.Length);
				// Rewinding after the write puts the position back at the first decrypted byte, so
				// the CipherStream reads from the start.
				SetPosition(output, 0L);
				CipherStream stream = new CipherStream((Stream)output);
				CloseStream(output);
				LoadLicense(stream);
				if (GetTextLength(Description) > 0)
				{
					Description = ExtractPathSegment(path, (string)Description);
				}
				if (GetTextLength(Header) > 0)
				{
					Header = ExtractPathSegment(path, (string)Header);
				}
				if (GetTextLength(Footer) > 0)
				{
					Footer = ExtractPathSegment(path, (string)Footer);
				}
				if (GetTextLength(Caption) > 0)
				{
					Caption = ExtractPathSegment(path, (string)Caption);
				}
				if (GetTextLength(Title) > 0)
				{
					Title = ExtractPathSegment(path, (string)Title);
				}
				if (GetTextLength(FileName) > 0)
				{
					FileName = ExtractPathSegment(path, (string)FileName);
				}
			}

			/// <summary>
			/// Runs the same decrypt-and-load pipeline as ProcessFile on bytes already in memory,
			/// with no field rewrite since there is no path.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecryptBytes(byte[] data)
			{
				byte[] source = data;
				byte[] bytes = source;
				MemoryStream input = new MemoryStream();
				WriteBytes(input, bytes, 0, bytes.Length);
				CipherHelper helper = new CipherHelper();
				byte[] decoded = (byte[])Decrypt(helper, input, true);
				MemoryStream output = new MemoryStream(decoded.Length);
				SetPosition(output, 0L);
				WriteBytes(output, decoded, 0, decoded.Length);
				SetPosition(output, 0L);
				CipherStream stream = new CipherStream((Stream)output);
				CloseStream(output);
				LoadLicense(stream);
			}

			/// <summary>
			/// With verify true, the payload decrypts to a record; two of its fields are
			/// Base64-decoded into content and signature, and the signature is checked with the key
			/// from source.Algorithm. On a match the content is decoded again with verify false,
			/// which loads it through Load. On a mismatch this writer's key is cleared and
			/// Algorithm replaced, and nothing is loaded.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecodePayload(byte[] payload, bool verify, CipherHelper.FileWriter source)
			{
				if (verify)
				{
					MemoryStream input = new MemoryStream();
					WriteBytes(input, payload, 0, payload.Length);
					CipherHelper helper = new CipherHelper();
					byte[] decoded = (byte[])Decrypt(helper, input, true);
					MemoryStream buffer = new MemoryStream(decoded.Length);
					SetPosition(buffer, 0L);
					WriteBytes(buffer, decoded, 0, decoded.Length);
					SetPosition(buffer, 0L);
					CipherStream stream = new CipherStream((Stream)buffer);
					CloseStream(buffer);
					CipherHelper.LicenseRecord record = (CipherHelper.LicenseRecord)ReadRecord(GetReader(stream), LookupString(14512));
					byte[] content = (byte[])FromBase64(GetField(record, LookupString(14560)));
					byte[] signature = (byte[])FromBase64(GetField(record, LookupString(14590)));
					if (VerifyData(GetKeyAlgorithm(source.Algorithm), content, signature))
					{
						DecodePayload(content, false, source);
					}
					else
					{
						// Both null checks skip the Clear call when there is no holder or the
						// holder has no key.
						if (Algorithm != null && GetKeyAlgorithm(Algorithm) != null)
						{
							ClearAlgorithm(GetKeyAlgorithm(Algorithm));
						}
						Algorithm = new CipherHelper.AlgorithmHolder();
					}
					// This runs after the recursive call, which set IsInitialized to false, so a
					// verify-true call that does not throw leaves IsInitialized true whether or
					// not the signature matched.
					IsInitialized = verify;
					return;
				}
				// Without verify, the payload is decrypted and handed to Load with no signature
				// check.
				MemoryStream plainInput = new MemoryStream();
				WriteBytes(plainInput, payload, 0, payload.Length);
				CipherHelper plainHelper = new CipherHelper();
				byte[] plainDecoded = (byte[])Decrypt(plainHelper, plainInput, true);
				MemoryStream plainBuffer = new MemoryStream(plainDecoded.Length);
				SetPosition(plainBuffer, 0L);
				WriteBytes(plainBuffer, plainDecoded, 0, plainDecoded.Length);
				SetPosition(plainBuffer, 0L);
				CipherStream plainStream = new CipherStream((Stream)plainBuffer);
				CloseStream(plainBuffer);
				Load(plainStream);
				IsInitialized = verify;
			}

			/// <summary>
			/// Returns the wrapped stream without closing the MemoryStream under it, so the caller
			/// receives it ready to read from position zero.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CipherHelper.CipherStream OpenEncryptedData(byte[] data)
			{
				MemoryStream input = new MemoryStream();
				WriteBytes(input, data, 0, data.Length);
				CipherHelper helper = new CipherHelper();
				byte[] decoded = (byte[])Decrypt(helper, input, true);
				MemoryStream output = new MemoryStream(decoded.Length);
				SetPosition(output, 0L);
				WriteBytes(output, decoded, 0, decoded.Length);
				SetPosition(output, 0L);
				CipherHelper.CipherStream stream = new CipherHelper.CipherStream((Stream)output);
				return stream;
			}

			/// <summary>
			/// Any exception, from opening the file through decoding, is swallowed; the only trace
			/// it leaves is a cleared key and a new empty AlgorithmHolder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ReadFileSafely(string path, bool verify, CipherHelper.FileWriter source)
			{
				byte[] data = null;
				try
				{
					FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
					SetPosition(fileStream, 0L);
					data = new byte[GetStreamLength(fileStream)];
					ReadBytes(fileStream, data, 0, data.Length);
					CloseStream(fileStream);
					DecodePayload(data, verify, source);
				}
				catch
				{
					if (Algorithm != null && GetKeyAlgorithm(Algorithm) != null)
					{
						ClearAlgorithm(GetKeyAlgorithm(Algorithm));
					}
					Algorithm = new CipherHelper.AlgorithmHolder();
				}
			}

			/// <summary>
			/// Same recovery as ReadFileSafely, for a payload already in memory.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecodePayloadSafely(byte[] payload, bool verify, CipherHelper.FileWriter source)
			{
				try
				{
					DecodePayload(payload, verify, source);
				}
				catch
				{
					if (Algorithm != null && GetKeyAlgorithm(Algorithm) != null)
					{
						ClearAlgorithm(GetKeyAlgorithm(Algorithm));
					}
					Algorithm = new CipherHelper.AlgorithmHolder();
				}
			}

			/// <summary>
			/// Reads the whole file and defers to OpenEncryptedData, so file and byte input decrypt
			/// identically.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CipherHelper.CipherStream OpenEncryptedFile(string path)
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				SetPosition(fileStream, 0L);
				byte[] data = new byte[GetStreamLength(fileStream)];
				ReadBytes(fileStream, data, 0, data.Length);
				CloseStream(fileStream);
				return OpenEncryptedData(data);
			}

			/// <summary>
			/// Unlike ProcessFile, the CipherStream is built straight from the path with no Decrypt
			/// step here; the six-field rewrite after loading is the same.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RefreshFields(string path)
			{
				LoadLicense(new CipherHelper.CipherStream(path));
				if (GetTextLength(Description) > 0)
				{
					Description = ExtractPathSegment(path, (string)Description);
				}
				if (GetTextLength(Header) > 0)
				{
					Header = ExtractPathSegment(path, (string)Header);
				}
				if (GetTextLength(Footer) > 0)
				{
					Footer = ExtractPathSegment(path, (string)Footer);
				}
				if (GetTextLength(Caption) > 0)
				{
					Caption = ExtractPathSegment(path, (string)Caption);
				}
				if (GetTextLength(Title) > 0)
				{
					Title = ExtractPathSegment(path, (string)Title);
				}
				if (GetTextLength(FileName) > 0)
				{
					FileName = ExtractPathSegment(path, (string)FileName);
				}
			}

			/// <summary>
			/// Delegates to Bootstrapper.Prime.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeRuntime()
			{
				Startup.Bootstrapper.Prime();
			}

			/// <summary>
			/// Resolves a numeric id through the localized string table; DecodePayload uses it for
			/// the record name and both field names.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookupString(int id)
			{
				return ObjectHelpers.LocalizedStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static DateTime GetNow()
			{
				return DateTime.Now;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color GetWhite()
			{
				return Color.White;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color FromRgb(int red, int green, int blue)
			{
				return Color.FromArgb(red, green, blue);
			}

			/// <summary>
			/// Constant results, returned from a method that is never inlined.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsTrue()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsFalse()
			{
				return false;
			}

			/// <summary>
			/// Throws InvalidCastException if the argument is not an AlgorithmHolder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetKeyAlgorithm(object holder)
			{
				return ((CipherHelper.AlgorithmHolder)holder).GetAlgorithm();
			}

			/// <summary>
			/// Clear on an AsymmetricAlgorithm releases the resources the key holds; callers
			/// replace the holder straight after.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearAlgorithm(object algorithm)
			{
				((AsymmetricAlgorithm)algorithm).Clear();
			}

			/// <summary>
			/// All three values are cast to string, so any other type throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddRecordEntry(object record, object first, object second, object third)
			{
				((CipherHelper.LicenseRecord)record).Add((string)first, (string)second, (string)third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetHolderValue(object holder)
			{
				return ((CipherHelper.AlgorithmHolder)holder).GetValue();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FormatHolder(object holder)
			{
				return ((CipherHelper.AlgorithmHolder)holder).TryFormat();
			}

			/// <summary>
			/// Pairs with GetEnumeratorKey: the returned object is an IDictionaryEnumerator over
			/// the Hashtable's entries.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetHashtableEnumerator(object table)
			{
				return ((Hashtable)table).GetEnumerator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEnumeratorKey(object enumerator)
			{
				return ((IDictionaryEnumerator)enumerator).Key;
			}

			/// <summary>
			/// Replaces every occurrence of oldValue in text and returns a new string.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}
	}
}
