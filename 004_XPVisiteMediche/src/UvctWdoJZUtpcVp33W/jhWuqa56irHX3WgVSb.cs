/*
 * Runs a symmetric cipher in CBC mode over a byte array or the contents of a MemoryStream. The key
 * comes from the caller or from stored text fields, and the IV always comes from stored text. Each
 * method rebuilds its byte arrays from text one position at a time, creates a transform and a
 * CryptoStream writing into a fresh MemoryStream, and pushes the whole input through in one write.
 * Failures are swallowed: the array-returning methods return a one-element array and the
 * stream-returning method returns null.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
	internal sealed partial class jhWuqa56irHX3WgVSb
	{
		/// <summary>
		/// Uses the caller's key with the IV from grHOjC5CxS, or from ef3OCaTJcF when
		/// useAlternateIv is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] TransformStream(MemoryStream input, byte[] key, bool useAlternateIv)
		{
			try
			{
				string ivText = (string)grHOjC5CxS;
				// Only the IV choice depends on the flag; the key always comes from the caller.
				if (useAlternateIv)
				{
					ivText = (string)ef3OCaTJcF;
				}
				// The IV gets one byte per counted position of the text, so its length follows the
				// text; if that length does not suit the algorithm, creating the transform fails
				// and the catch returns a one-element array.
				byte[] iv = new byte[RhT7fDAlfZ5L9u7Ix3VI(ivText)];
				for (int index = 0; index < RhT7fDAlfZ5L9u7Ix3VI(ivText); index++)
				{
					iv[index] = adM24KAI6B0ppsNFRrbP(wyRXVPAIs1vnnYhJ3PGE(ivText, index));
				}
				SymmetricAlgorithm algorithm = (SymmetricAlgorithm)C4XBHBAIpygRoPwCoVFM();
				GmN0ePAIrLWiy3OHGQmU(algorithm, CipherMode.CBC);
				ICryptoTransform transform = (ICryptoTransform)uY9sl8AIQp6KCMLwfgyB(algorithm, key, iv);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				// The whole input is copied into one array and written in a single call, so the
				// input and output buffers are in memory together.
				byte[] data = (byte[])aSnYU4AIKlCZ1fy5uTIn(input);
				nnZWjbAIxTOcbqFFFtFB(cryptoStream, data, 0, data.Length);
				// This runs before output is read, so anything still held in cryptoStream reaches
				// result.
				Ss8x4oAIBedKe9wy5hO2(cryptoStream);
				byte[] result = (byte[])aSnYU4AIKlCZ1fy5uTIn(output);
				CABR1fAIhiWIhvVWG43f(output);
				CABR1fAIhiWIhvVWG43f(cryptoStream);
				return result;
			}
			catch
			{
				// Failure yields a single zero byte rather than null or an exception, so callers
				// must check the length to tell it apart.
				return new byte[1];
			}
		}

		/// <summary>
		/// Same pipeline over a raw array with the default IV only, but the transform comes from
		/// uJQ73AAIO0Mr2QUkr2yj instead of the uY9sl8AIQp6KCMLwfgyB used by the stream methods, so
		/// a change to one path does not carry to the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] TransformBytes(byte[] input, byte[] key)
		{
			try
			{
				string ivText = (string)grHOjC5CxS;
				byte[] iv = new byte[RhT7fDAlfZ5L9u7Ix3VI(ivText)];
				for (int index = 0; index < RhT7fDAlfZ5L9u7Ix3VI(ivText); index++)
				{
					iv[index] = adM24KAI6B0ppsNFRrbP(wyRXVPAIs1vnnYhJ3PGE(ivText, index));
				}
				SymmetricAlgorithm algorithm = (SymmetricAlgorithm)C4XBHBAIpygRoPwCoVFM();
				GmN0ePAIrLWiy3OHGQmU(algorithm, CipherMode.CBC);
				ICryptoTransform transform = (ICryptoTransform)uJQ73AAIO0Mr2QUkr2yj(algorithm, key, iv);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				// A null input throws at data.Length, which lands in the catch.
				byte[] data = input;
				nnZWjbAIxTOcbqFFFtFB(cryptoStream, data, 0, data.Length);
				Ss8x4oAIBedKe9wy5hO2(cryptoStream);
				byte[] result = (byte[])aSnYU4AIKlCZ1fy5uTIn(output);
				CABR1fAIhiWIhvVWG43f(output);
				CABR1fAIhiWIhvVWG43f(cryptoStream);
				return result;
			}
			catch
			{
				return new byte[1];
			}
		}

		/// <summary>
		/// Behaves like the first overload with useAlternateIv set to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] TransformStream(MemoryStream input, byte[] key)
		{
			try
			{
				string ivText = (string)grHOjC5CxS;
				byte[] iv = new byte[RhT7fDAlfZ5L9u7Ix3VI(ivText)];
				for (int index = 0; index < RhT7fDAlfZ5L9u7Ix3VI(ivText); index++)
				{
					iv[index] = adM24KAI6B0ppsNFRrbP(wyRXVPAIs1vnnYhJ3PGE(ivText, index));
				}
				SymmetricAlgorithm algorithm = (SymmetricAlgorithm)C4XBHBAIpygRoPwCoVFM();
				GmN0ePAIrLWiy3OHGQmU(algorithm, CipherMode.CBC);
				ICryptoTransform transform = (ICryptoTransform)uY9sl8AIQp6KCMLwfgyB(algorithm, key, iv);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				byte[] data = (byte[])aSnYU4AIKlCZ1fy5uTIn(input);
				nnZWjbAIxTOcbqFFFtFB(cryptoStream, data, 0, data.Length);
				Ss8x4oAIBedKe9wy5hO2(cryptoStream);
				byte[] result = (byte[])aSnYU4AIKlCZ1fy5uTIn(output);
				CABR1fAIhiWIhvVWG43f(output);
				CABR1fAIhiWIhvVWG43f(cryptoStream);
				return result;
			}
			catch
			{
				return new byte[1];
			}
		}

		/// <summary>
		/// Takes both the key and the IV from stored text and switches them as a pair, so an
		/// alternate key is never combined with the default IV.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MemoryStream TransformWithStoredKey(MemoryStream input, bool useAlternateKey)
		{
			try
			{
				string keyText = (string)KbWObABMOM;
				string ivText = (string)grHOjC5CxS;
				if (useAlternateKey)
				{
					keyText = (string)yZcOaSuxrp;
					ivText = (string)ef3OCaTJcF;
				}
				byte[] key = new byte[RhT7fDAlfZ5L9u7Ix3VI(keyText)];
				for (int index = 0; index < RhT7fDAlfZ5L9u7Ix3VI(keyText); index++)
				{
					key[index] = adM24KAI6B0ppsNFRrbP(wyRXVPAIs1vnnYhJ3PGE(keyText, index));
				}
				byte[] iv = new byte[RhT7fDAlfZ5L9u7Ix3VI(ivText)];
				for (int index = 0; index < RhT7fDAlfZ5L9u7Ix3VI(ivText); index++)
				{
					iv[index] = adM24KAI6B0ppsNFRrbP(wyRXVPAIs1vnnYhJ3PGE(ivText, index));
				}
				SymmetricAlgorithm algorithm = (SymmetricAlgorithm)C4XBHBAIpygRoPwCoVFM();
				GmN0ePAIrLWiy3OHGQmU(algorithm, CipherMode.CBC);
				ICryptoTransform transform = (ICryptoTransform)uY9sl8AIQp6KCMLwfgyB(algorithm, key, iv);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				byte[] data = (byte[])aSnYU4AIKlCZ1fy5uTIn(input);
				nnZWjbAIxTOcbqFFFtFB(cryptoStream, data, 0, data.Length);
				Ss8x4oAIBedKe9wy5hO2(cryptoStream);
				CABR1fAIhiWIhvVWG43f(output);
				CABR1fAIhiWIhvVWG43f(cryptoStream);
				// The stream returned has already been passed to CABR1fAIhiWIhvVWG43f above; on
				// failure the method falls through to null.
				return output;
			}
			catch
			{
			}
			return null;
		}
	}
}
