using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
  internal sealed partial class jhWuqa56irHX3WgVSb
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] oaC0seX56J(MemoryStream input, byte[] key, bool useAlternateVector)
    {
      try
      {
        string vectorText = (string) this.grHOjC5CxS;
        if (useAlternateVector)
        {
          vectorText = (string) this.ef3OCaTJcF;
        }
        byte[] vector = new byte[this.sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < this.sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = this.UryvFcYaRoJIhxgIQNnU(this.ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) this.SmytY6YaXoPUiJrAP8cA();
        this.UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) this.SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(input);
        this.WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        this.tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] MPF0G8dOR3(byte[] data, byte[] key)
    {
      try
      {
        string vectorText = (string) this.grHOjC5CxS;
        byte[] vector = new byte[this.sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < this.sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = this.UryvFcYaRoJIhxgIQNnU(this.ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) this.SmytY6YaXoPUiJrAP8cA();
        this.UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) this.OwVsl7Yambb2uq5TvDXa(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = data;
        this.WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        this.tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] zgL0z5Xdoo(MemoryStream input, byte[] key)
    {
      try
      {
        string vectorText = (string) this.grHOjC5CxS;
        byte[] vector = new byte[this.sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int i = 0; i < this.sbqMxCYavlwLrYj7aVit(vectorText); i++)
        {
          vector[i] = this.UryvFcYaRoJIhxgIQNnU(this.ktfZZSYaHduE0NX1GvaG(vectorText, i));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) this.SmytY6YaXoPUiJrAP8cA();
        this.UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) this.SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(input);
        this.WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        this.tppYc3YaFxj7Dun3smGm(cryptoStream);
        byte[] result = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(cryptoStream);
        return result;
      }
      catch
      {
      }
      return new byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MemoryStream NBgO1GRuil(MemoryStream input, bool useAlternateKey)
    {
      MemoryStream result;
      try
      {
        string keyText = (string) this.KbWObABMOM;
        string vectorText = (string) this.grHOjC5CxS;
        if (useAlternateKey)
        {
          keyText = (string) this.yZcOaSuxrp;
          vectorText = (string) this.ef3OCaTJcF;
        }
        byte[] key = new byte[this.sbqMxCYavlwLrYj7aVit(keyText)];
        for (int i = 0; i < this.sbqMxCYavlwLrYj7aVit(keyText); i++)
        {
          key[i] = this.UryvFcYaRoJIhxgIQNnU(this.ktfZZSYaHduE0NX1GvaG(keyText, i));
        }
        byte[] vector = new byte[this.sbqMxCYavlwLrYj7aVit(vectorText)];
        for (int j = 0; j < this.sbqMxCYavlwLrYj7aVit(vectorText); j++)
        {
          vector[j] = this.UryvFcYaRoJIhxgIQNnU(this.ktfZZSYaHduE0NX1GvaG(vectorText, j));
        }
        SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm) this.SmytY6YaXoPUiJrAP8cA();
        this.UFrIXZYaQL1dWmCcBZvM(symmetricAlgorithm, CipherMode.CBC);
        ICryptoTransform cryptoTransform = (ICryptoTransform) this.SAeI8SYaKiGWSBB4HFi0(symmetricAlgorithm, key, vector);
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
        byte[] buffer = (byte[]) this.Ehy8ZmYaPkuKvPKUxFmD(input);
        this.WmNGoSYak57OkFwbsJT6(cryptoStream, buffer, 0, buffer.Length);
        this.tppYc3YaFxj7Dun3smGm(cryptoStream);
        this.DFmOt2Ya8aCWdLPWk68r(memoryStream);
        this.DFmOt2Ya8aCWdLPWk68r(cryptoStream);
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
