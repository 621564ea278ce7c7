/*
 * Turns byte buffers and files into CBC-mode symmetric cipher output and back. The constructor
 * loads four instance strings through ResolveIndexedValue. Every method with a useAlternate flag
 * picks either the primaryText/keyText pair or the alternateText/fallbackKeyText pair, turns each
 * string into bytes one char at a time, and hands both arrays to CreateEncryptor2 or
 * CreateDecryptor2. Most file methods read the whole file into a MemoryStream and pass it to
 * DecryptStream (the CreateEncryptor2 path) or to DecryptStreamBytes (the CreateDecryptor2 path).
 * The cipher methods catch their own exceptions and return a one-byte array in place of a result.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		/// <summary>
		/// When useAlternate is false, this string's bytes fill the first byte-array argument of
		/// the transform factory, and keyText fills the second.
		/// </summary>
		private object primaryText = "";

		/// <summary>
		/// When useAlternate is true, this string replaces primaryText and pairs with
		/// fallbackKeyText.
		/// </summary>
		private object alternateText = "";

		/// <summary>
		/// This string is also the only instance value DecryptStreamWithKey uses when useAlternate
		/// is false.
		/// </summary>
		private object keyText = "";

		private object fallbackKeyText = "";

		private static object StateText1;

		private static bool StateFlag1;

		private static object StateText2;

		private static bool StateFlag2;

		private static object StateText3;

		private static bool StateFlag3;

		private static object StateText4;

		private static bool StateFlag4;

		private static object StateText5;

		private static bool StateFlag5;

		private static object StateText6;

		private static bool StateFlag6;

		private static object StateText7;

		private static bool StateFlag7;

		private static object StateText8;

		private static bool StateFlag8;

		private static object StateText9;

		private static bool StateFlag9;

		private static object StateText10;

		private static bool StateFlag10;

		private static object StateText11;

		private static bool StateFlag11;

		private static object StateText12;

		private static bool StateFlag12;

		private static object StateText13;

		private static bool StateFlag13;

		private static object StateText14;

		private static bool StateFlag14;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckKeyLength()
		{
			string text = (string)ResolveIndexedValue(2794);
			if (GetLength(text) == 12)
			{
				text = (string)ConcatStrings(text, ResolveIndexedValue(2846));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CipherHelper()
		{
			// RunStartupCheck runs before any field is loaded, so the four strings keep their
			// empty initializers until it returns, and an exception from it stops construction.
			RunStartupCheck();
			primaryText = ResolveIndexedValue(2852);
			keyText = ResolveIndexedValue(2920);
			alternateText = ResolveIndexedValue(2956);
			fallbackKeyText = ResolveIndexedValue(3024);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] DecryptFileToBytes(string path, bool useAlternate)
		{
			// The file is read whole into a buffer sized from the stream length, then copied into
			// a MemoryStream because DecryptStream takes its input in that form.
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] array = new byte[GetStreamLength(fileStream)];
			ReadStream(fileStream, array, 0, array.Length);
			MemoryStream memoryStream = new MemoryStream();
			WriteStream(memoryStream, array, 0, array.Length);
			CloseStream(fileStream);
			// The name notwithstanding, DecryptStream builds its transform with CreateEncryptor2,
			// while ReadFileBytes reaches the CreateDecryptor2 path.
			return DecryptStream(memoryStream, useAlternate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EncryptFile(string content, string path)
		{
			// DecryptFileToString decodes with the same GetUnicodeEncoding result, so the two
			// methods round-trip text only while both use it.
			byte[] array = (byte[])GetEncodingBytes(GetUnicodeEncoding(), content);
			MemoryStream memoryStream = new MemoryStream();
			WriteStream(memoryStream, array, 0, array.Length);
			// Passing true selects the alternate pair, and DecryptFileToString also passes true,
			// so both methods use the same text and key bytes.
			byte[] array2 = DecryptStream(memoryStream, true);
			// The parent directory is created first so that opening the file below does not fail
			// on a missing folder, and FileMode.Create then replaces any existing file.
			CreateDirectoryPath(GetDirectoryPath(path));
			FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
			WriteStream(fileStream, array2, 0, array2.Length);
			CloseStream(fileStream);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DecryptFileToString(string path)
		{
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			byte[] array = new byte[GetStreamLength(fileStream)];
			ReadStream(fileStream, array, 0, array.Length);
			CloseStream(fileStream);
			MemoryStream memoryStream = new MemoryStream();
			WriteStream(memoryStream, array, 0, array.Length);
			// When the cipher step fails, a one-byte array comes back instead of an exception, so
			// this method cannot tell a failure apart from real data.
			byte[] array2 = DecryptStreamBytes(memoryStream, true);
			return (string)DecodeBytes(GetUnicodeEncoding(), array2, 0, array2.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] DecryptFileWithKey(string path, byte[] key)
		{
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] array = new byte[GetStreamLength(fileStream)];
			ReadStream(fileStream, array, 0, array.Length);
			CloseStream(fileStream);
			// Only the raw file bytes and the caller's key reach RunCipherOnBytes; none of the
			// instance strings take part here.
			return RunCipherOnBytes(array, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] DecryptStream(MemoryStream input, bool useAlternate)
		{
			int step = 0;
			try
			{
				// useAlternate swaps both members of the pair together, so a text from one pair is
				// never combined with a key from the other.
				string text = (string)primaryText;
				string text2 = (string)keyText;
				if (useAlternate)
				{
					text = (string)alternateText;
					text2 = (string)fallbackKeyText;
				}
				// ToByteFromChar makes one byte per char, so the array length equals the string
				// length; a 16-char string gives a 16-byte array. If a length does not suit the
				// algorithm, the exception goes to the catch below.
				byte[] array = new byte[GetLength(text)];
				for (int i = 0; i < GetLength(text); i++)
				{
					array[i] = ToByteFromChar(GetCharAt(text, i));
				}
				byte[] array2 = new byte[GetLength(text2)];
				for (int i = 0; i < GetLength(text2); i++)
				{
					array2[i] = ToByteFromChar(GetCharAt(text2, i));
				}
				// Each call gets its own algorithm instance from GetDefaultValue2, and only the
				// mode is set here, so padding and sizes stay at that instance's values.
				SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)GetDefaultValue2();
				SetCipherMode(symmetricAlgorithm, CipherMode.CBC);
				ICryptoTransform cryptoTransform = (ICryptoTransform)CreateEncryptor2(symmetricAlgorithm, array, array2);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				byte[] buffer = (byte[])ToByteArray(input);
				WriteStream(cryptoStream, buffer, 0, buffer.Length);
				// memoryStream is read only after FlushCryptoStream, so whatever the crypto stream
				// still holds is written out first.
				FlushCryptoStream(cryptoStream);
				byte[] result = (byte[])ToByteArray(memoryStream);
				CloseStream(memoryStream);
				CloseStream(cryptoStream);
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					// The message joins two resolved strings, the step counter and the exception
					// text; any failure while showing it is ignored so the fallback return still
					// happens.
					ShowMessage(ConcatFourStrings(ResolveIndexedValue(3060), step.ToString(), ResolveIndexedValue(2780), ex.ToString()));
				}
				catch
				{
				}
				// No exception escapes to callers, so they have to check the returned array
				// themselves.
				byte[] array3 = new byte[1];
				return array3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] EncryptBytes(byte[] data, byte[] keyBytes, byte[] ivBytes)
		{
			int step = 0;
			try
			{
				byte[] key = keyBytes;
				byte[] iv = ivBytes;
				SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)GetDefaultValue2();
				SetCipherMode(symmetricAlgorithm, CipherMode.CBC);
				// ivBytes takes the first byte-array slot and keyBytes the second, the same
				// positions the text-derived and key-derived bytes take in DecryptStream, so
				// callers supply both arrays directly and the instance strings are not used.
				ICryptoTransform cryptoTransform = (ICryptoTransform)CreateEncryptor2(symmetricAlgorithm, iv, key);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				byte[] buffer = data;
				WriteStream(cryptoStream, buffer, 0, buffer.Length);
				FlushCryptoStream(cryptoStream);
				byte[] result = (byte[])ToByteArray(memoryStream);
				CloseStream(memoryStream);
				CloseStream(cryptoStream);
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					ShowMessage(ConcatFourStrings(ResolveIndexedValue(3060), step.ToString(), ResolveIndexedValue(2780), ex.ToString()));
				}
				catch
				{
				}
				byte[] array = new byte[1];
				return array;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] EncryptBytesWithSettings(byte[] data, bool useAlternate)
		{
			int step = 0;
			try
			{
				// The pair selection and transform match DecryptStream, except that the input
				// arrives as a byte array instead of a MemoryStream.
				string text = (string)primaryText;
				string text2 = (string)keyText;
				if (useAlternate)
				{
					text = (string)alternateText;
					text2 = (string)fallbackKeyText;
				}
				byte[] array = new byte[GetLength(text)];
				for (int i = 0; i < GetLength(text); i++)
				{
					array[i] = ToByteFromChar(GetCharAt(text, i));
				}
				byte[] array2 = new byte[GetLength(text2)];
				for (int i = 0; i < GetLength(text2); i++)
				{
					array2[i] = ToByteFromChar(GetCharAt(text2, i));
				}
				SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)GetDefaultValue2();
				SetCipherMode(symmetricAlgorithm, CipherMode.CBC);
				ICryptoTransform cryptoTransform = (ICryptoTransform)CreateEncryptor2(symmetricAlgorithm, array, array2);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				byte[] buffer = data;
				WriteStream(cryptoStream, buffer, 0, buffer.Length);
				FlushCryptoStream(cryptoStream);
				byte[] result = (byte[])ToByteArray(memoryStream);
				CloseStream(memoryStream);
				CloseStream(cryptoStream);
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					ShowMessage(ConcatFourStrings(ResolveIndexedValue(3060), step.ToString(), ResolveIndexedValue(2780), ex.ToString()));
				}
				catch
				{
				}
				byte[] array3 = new byte[1];
				return array3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] DecryptStreamWithKey(MemoryStream input, byte[] keyBytes, bool useAlternate)
		{
			int step = 0;
			try
			{
				// Only the key-side string comes from the instance; keyBytes takes the first slot
				// that the text-derived bytes fill in the other methods.
				string text = (string)keyText;
				if (useAlternate)
				{
					text = (string)fallbackKeyText;
				}
				byte[] key = keyBytes;
				byte[] array = new byte[GetLength(text)];
				for (int i = 0; i < GetLength(text); i++)
				{
					array[i] = ToByteFromChar(GetCharAt(text, i));
				}
				SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)GetDefaultValue2();
				SetCipherMode(symmetricAlgorithm, CipherMode.CBC);
				// With useAlternate true, this is the caller's bytes combined with
				// fallbackKeyText's bytes, through CreateEncryptor2.
				ICryptoTransform cryptoTransform = (ICryptoTransform)CreateEncryptor2(symmetricAlgorithm, key, array);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				byte[] buffer = (byte[])ToByteArray(input);
				WriteStream(cryptoStream, buffer, 0, buffer.Length);
				FlushCryptoStream(cryptoStream);
				byte[] result = (byte[])ToByteArray(memoryStream);
				CloseStream(memoryStream);
				CloseStream(cryptoStream);
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					ShowMessage(ConcatFourStrings(ResolveIndexedValue(3060), step.ToString(), ResolveIndexedValue(2780), ex.ToString()));
				}
				catch
				{
				}
				byte[] array2 = new byte[1];
				return array2;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] ReadFileBytes(string path, bool useAlternate)
		{
			// The read-and-copy steps match DecryptFileToBytes, but the stream goes to
			// DecryptStreamBytes, so the two methods differ only in which transform factory is
			// called.
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] array = new byte[GetStreamLength(fileStream)];
			ReadStream(fileStream, array, 0, array.Length);
			MemoryStream memoryStream = new MemoryStream();
			WriteStream(memoryStream, array, 0, array.Length);
			CloseStream(fileStream);
			return DecryptStreamBytes(memoryStream, useAlternate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] DecryptStreamBytes(MemoryStream input, bool useAlternate)
		{
			try
			{
				string text = (string)primaryText;
				string text2 = (string)keyText;
				if (useAlternate)
				{
					text = (string)alternateText;
					text2 = (string)fallbackKeyText;
				}
				byte[] array = new byte[GetLength(text)];
				for (int i = 0; i < GetLength(text); i++)
				{
					array[i] = ToByteFromChar(GetCharAt(text, i));
				}
				byte[] array2 = new byte[GetLength(text2)];
				for (int i = 0; i < GetLength(text2); i++)
				{
					array2[i] = ToByteFromChar(GetCharAt(text2, i));
				}
				SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)GetDefaultValue2();
				SetCipherMode(symmetricAlgorithm, CipherMode.CBC);
				// This is the only method in the class that calls CreateDecryptor2; the pair
				// selection before it matches DecryptStream exactly.
				ICryptoTransform cryptoTransform = (ICryptoTransform)CreateDecryptor2(symmetricAlgorithm, array, array2);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				byte[] buffer = (byte[])ToByteArray(input);
				WriteStream(cryptoStream, buffer, 0, buffer.Length);
				FlushCryptoStream(cryptoStream);
				byte[] result = (byte[])ToByteArray(memoryStream);
				CloseStream(memoryStream);
				CloseStream(cryptoStream);
				return result;
			}
			catch
			{
			}
			// This line is reached only after an exception; unlike the encryptor methods, no
			// message is shown first.
			byte[] array3 = new byte[1];
			return array3;
		}
	}
}
