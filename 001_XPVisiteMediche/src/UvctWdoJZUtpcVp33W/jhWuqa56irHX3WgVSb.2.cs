/*
 * Runs CBC-mode block-cipher transforms over in-memory data, using key and initialization-vector
 * bytes built from the class's text fields. Each method picks its text (default or alternate),
 * converts it element by element into a byte array, and creates the algorithm through a factory
 * helper. It then sets CBC, builds a transform from key and vector, and writes the whole input
 * through a CryptoStream into a new MemoryStream. The three byte-returning methods read that
 * output back as an array, while the last method hands back the output stream itself.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
  internal sealed partial class jhWuqa56irHX3WgVSb
  {
    /// <summary>
    /// Uses the caller's key with either the default or the alternate IV text. Any exception is
    /// swallowed, and the method then returns a one-element zero array instead of throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] oaC0seX56J(MemoryStream input, byte[] key, bool useAlternateVector)
    {
      try
      {
        string vectorText = (string) this.defaultIV;
        if (useAlternateVector)
        {
          vectorText = (string) this.alternateIV;
        }
        // The vector length comes from the length helper applied to the text, and each index
        // yields one byte; the loop re-queries that length on every pass. If the vector does not
        // match the algorithm's block size, creating the transform throws and control lands in the
        // catch.
        byte[] vector = new byte[sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) SmytY6YaXoPUiJrAP8cA();
        UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(input);
        WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        // This step on the CryptoStream must come before the read-back below, because a CBC
        // CryptoStream emits its final padded block only once it is completed.
        tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    /// <summary>
    /// Follows the same pipeline as the first method, but takes raw bytes and always uses the
    /// default IV. Its transform comes from a different helper than the one used by the
    /// stream-based methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] MPF0G8dOR3(byte[] data, byte[] key)
    {
      try
      {
        string vectorText = (string) this.defaultIV;
        byte[] vector = new byte[sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) SmytY6YaXoPUiJrAP8cA();
        UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) OwVsl7Yambb2uq5TvDXa(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        // The caller's array is written as is, without being copied.
        byte[] buffer = data;
        WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    /// <summary>
    /// Behaves like the first method called with the flag false: default IV, the same transform
    /// helper, and input read from the stream into an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] zgL0z5Xdoo(MemoryStream input, byte[] key)
    {
      try
      {
        string vectorText = (string) this.defaultIV;
        byte[] vector = new byte[sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) SmytY6YaXoPUiJrAP8cA();
        UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(input);
        WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    /// <summary>
    /// The flag switches key and IV together, so the pair always comes from the same set. On
    /// failure this method returns null rather than an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MemoryStream NBgO1GRuil(MemoryStream input, bool useAlternateKey)
    {
      MemoryStream result;
      try
      {
        string keyText = (string) this.defaultKey;
        string vectorText = (string) this.defaultIV;
        if (useAlternateKey)
        {
          keyText = (string) this.alternateKey;
          vectorText = (string) this.alternateIV;
        }
        // Key bytes are built the same way as the vector, so the key's length follows the key text
        // and must be a size the algorithm accepts.
        byte[] key = new byte[sbqMxCYavlwLrYj7aVit(keyText)];
        for (int i = 0; i < sbqMxCYavlwLrYj7aVit(keyText); i++)
        {
          key[i] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(keyText, i));
        }
        byte[] vector = new byte[sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int j = 0; j < sbqMxCYavlwLrYj7aVit(vectorText); j++)
        {
          vector[j] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(vectorText, j));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) SmytY6YaXoPUiJrAP8cA();
        UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) Ehy8ZmYaPkuKvPKUxFmD(input);
        WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        tppYc3YaFxj7Dun3smGm(cryptoStream);
        DFmOt2Ya8aCWdLPWk68r(memoryStream);
        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        // The caller receives the output MemoryStream object itself, not an array of its bytes.
        result = memoryStream;
      }
      catch
      {
        return null;
      }
      return result;
    }
  }
}
