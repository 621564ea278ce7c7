/*
 * Encrypts and decrypts byte data, text and whole files with a symmetric cipher in CBC mode, using
 * keys and IVs held as strings or passed in by the caller. The constructor loads four key and IV
 * strings into instance fields, and the string-keyed methods turn whichever pair a flag selects
 * into byte arrays on every call. File helpers read a whole file into memory, copy it into a
 * MemoryStream, close the file, and then pass the stream to bv90KLrCuv or uO60YfeqnF. eK10HVlAXo
 * writes text through bv90KLrCuv with the alternate pair, and UFV0qHvFqd reads it back through
 * uO60YfeqnF with that same pair. On any failure the cipher methods return a one-byte array rather
 * than throwing.
 */
namespace UvctWdoJZUtpcVp33W {
    using System;
    using System.IO;
    using System.Security.Cryptography;

    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        /// <summary>
        /// These four fields start as empty strings, and the constructor replaces them, so an
        /// instance's keys are fixed after construction; the string-keyed methods read them as
        /// strings.
        /// </summary>
        private object defaultKey = "";
        private object alternateKey = "";
        private object defaultIV = "";
        private object alternateIV = "";
        private static object vLyOvdCbHv;
        private static bool GOKOINfBvY;
        private static object ADoOVkRtQu;
        private static bool gIjOJ5unCy;
        private static object pkpOHTuy50;
        private static bool bGROqPPEi3;
        private static object ejROQsWVmA;
        private static bool V91OK7PPer;
        private static object Db0OkUCpw9;
        private static bool eLwOrJqikr;
        private static object kWSOMuPZKS;
        private static bool NYEOUbYss2;
        private static object MjYOYq16vP;
        private static bool sDOOsmiyUI;
        private static object ko5OGn97SO;
        private static bool J2AOzYwnhZ;
        private static object DnWi1ATGNY;
        private static bool RN9i0cTJvc;
        private static object YoviO7e9iI;
        private static bool qTliiAtVpE;
        private static object zXWi76Ap6X;
        private static bool r8HipuDBMB;
        private static object acdiBm5M0Z;
        private static bool ceei3PEO7C;
        private static object AG5i2IykyR;
        private static bool ljKidAGlfX;
        private static object dqqiEprfZP;
        private static bool Tb2i8JEW5H;
        private static object cachedObject15;
        private static bool cachedFlag15;
        private static object cachedObject16;
        private static bool cachedFlag16;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void KA40VCn2NS()
        {
            // The fetched string is combined with a second one only when sbqMxCYavlwLrYj7aVit
            // reports 12 for it, and the result stays in a local.
            string text = (string)Grxcx8Yaqj5obwNat435(46902);
            if (sbqMxCYavlwLrYj7aVit(text) == 12)
            {
                text = (string)pKiWIOYaSWyRaYXl0SPB(text, Grxcx8Yaqj5obwNat435(46954));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public jhWuqa56irHX3WgVSb()
        {
            // This call runs before the four lookups below, so any setup it does comes first.
            b9jEnmYahaZWup2TjFvn();
            // Each field gets the string stored under a fixed id; the default pair and the
            // alternate pair are picked between by the bool arguments of the methods below.
            defaultKey = Grxcx8Yaqj5obwNat435(46960);
            defaultIV = Grxcx8Yaqj5obwNat435(47028);
            alternateKey = Grxcx8Yaqj5obwNat435(47064);
            alternateIV = Grxcx8Yaqj5obwNat435(47132);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] M6X0JYMD2J(string path, bool useAlternateKey)
        {
            // The file is opened read-only with FileShare.Read, so other readers may open it too
            // but writers are blocked while it is held.
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The buffer is sized from the value EyV0KOYa3onLwJP4blVb gives for the stream, and it
            // is filled by a single read call whose return value isn't checked; a 1,000-byte file
            // gives a 1,000-byte buffer.
            byte[] buffer = new byte[EyV0KOYa3onLwJP4blVb(fileStream)];
            LUJXEXYayuPYCh1iKRR3(fileStream, buffer, 0, buffer.Length);
            MemoryStream memoryStream = new MemoryStream();
            WmNGoSYak57OkFwbsJT6(memoryStream, buffer, 0, buffer.Length);
            DFmOt2Ya8aCWdLPWk68r(fileStream);
            // The file is already closed here, so only the in-memory copy goes to the cipher; a
            // failure there comes back as the one-byte array from bv90KLrCuv, not as an exception.
            return bv90KLrCuv(memoryStream, useAlternateKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void eK10HVlAXo(string text, string path)
        {
            // The text becomes bytes through the encoding object from yCeIpOYaIWu4qR1UBqgT, and
            // UFV0qHvFqd decodes through the same call, so both directions agree on the character
            // encoding.
            byte[] textBytes = (byte[])teOiVOYauCecvUcQVkh8(yCeIpOYaIWu4qR1UBqgT(), text);
            MemoryStream memoryStream = new MemoryStream();
            WmNGoSYak57OkFwbsJT6(memoryStream, textBytes, 0, textBytes.Length);
            byte[] encrypted = bv90KLrCuv(memoryStream, true);
            // This runs on a value derived from the path before the file is created.
            NDJQVsYa9XqMuotcLP3L(UwCQOmYaEadyxDSciXrB(path));
            // FileMode.Create truncates an existing file, so the old contents are replaced. If the
            // cipher failed, the single byte returned by bv90KLrCuv is what gets written.
            FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            WmNGoSYak57OkFwbsJT6(fileStream, encrypted, 0, encrypted.Length);
            DFmOt2Ya8aCWdLPWk68r(fileStream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UFV0qHvFqd(string path)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[EyV0KOYa3onLwJP4blVb(fileStream)];
            LUJXEXYayuPYCh1iKRR3(fileStream, buffer, 0, buffer.Length);
            DFmOt2Ya8aCWdLPWk68r(fileStream);
            MemoryStream memoryStream = new MemoryStream();
            WmNGoSYak57OkFwbsJT6(memoryStream, buffer, 0, buffer.Length);
            // The alternate key and IV are always used here, matching eK10HVlAXo, so this reads
            // back only files written with that pair.
            byte[] decrypted = uO60YfeqnF(memoryStream, true);
            // Decoding uses the full decrypted length; a failed decrypt gives a one-byte array,
            // which decodes to a one-character string rather than an error.
            return (string)XYeFxlYapASTC6VGHTJR(yCeIpOYaIWu4qR1UBqgT(), decrypted, 0, decrypted.Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] RKC0QX48Pi(string path, byte[] key)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[EyV0KOYa3onLwJP4blVb(fileStream)];
            LUJXEXYayuPYCh1iKRR3(fileStream, buffer, 0, buffer.Length);
            DFmOt2Ya8aCWdLPWk68r(fileStream);
            // The raw file bytes and the caller's key go straight to MPF0G8dOR3 without a
            // MemoryStream copy.
            return MPF0G8dOR3(buffer, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] bv90KLrCuv(MemoryStream input, bool useAlternateKey)
        {
            // step is never changed after this, so the logged step number is always 0.
            int step = 0;
            try
            {
                string keyText = (string)defaultKey;
                string ivText = (string)defaultIV;
                if (useAlternateKey)
                {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIV;
                }
                // The key gets one byte per character position, each produced by
                // UryvFcYaRoJIhxgIQNnU from the character at that index; a 32-character key string
                // gives a 32-byte key, so the string's length must be one the algorithm accepts.
                byte[] key = new byte[sbqMxCYavlwLrYj7aVit(keyText)];
                for (int index = 0; index < sbqMxCYavlwLrYj7aVit(keyText); index++)
                {
                    key[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(keyText, index));
                }
                byte[] iv = new byte[sbqMxCYavlwLrYj7aVit(ivText)];
                for (int index = 0; index < sbqMxCYavlwLrYj7aVit(ivText); index++)
                {
                    iv[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(ivText, index));
                }
                // The algorithm object comes from SmytY6YaXoPUiJrAP8cA, and its mode is set to CBC
                // before the transform is built, so the transform uses CBC and the IV matters.
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)SmytY6YaXoPUiJrAP8cA();
                UFrIXZYaQL1dWmCcBZvM(algorithm, CipherMode.CBC);
                // The transform is built from the algorithm and the key and IV bytes; an exception
                // from a key or IV of the wrong size lands in the catch below.
                ICryptoTransform transform = (ICryptoTransform)OwVsl7Yambb2uq5TvDXa(algorithm, key, iv);
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        // The whole input stream's contents are taken as one array and written in
                        // a single call, so the input's current position isn't advanced by a read
                        // here.
                        byte[] data = (byte[])Ehy8ZmYaPkuKvPKUxFmD(input);
                        WmNGoSYak57OkFwbsJT6(cryptoStream, data, 0, data.Length);
                        // The crypto stream gets this call before the output bytes are read, so
                        // whatever it finalizes is in the result.
                        tppYc3YaFxj7Dun3smGm(cryptoStream);
                        byte[] result = (byte[])Ehy8ZmYaPkuKvPKUxFmD(output);
                        DFmOt2Ya8aCWdLPWk68r(output);
                        // The streams are closed here, and the enclosing using blocks dispose them
                        // again on exit.
                        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    // The log message joins two looked-up strings with the step number and the
                    // full exception text. It has its own try because a failure while logging must
                    // not escape and hide the one-byte fallback.
                    PWN2YoYaC71HdWHuS0uR(zCHDepYa7rL1vZFpQnRg(Grxcx8Yaqj5obwNat435(47168), step.ToString(), Grxcx8Yaqj5obwNat435(45742), exception.ToString()));
                }
                catch
                {
                }
            }
            // A one-byte array, not null or empty, marks failure, so callers that check only for
            // null treat it as real output.
            byte[] emptyResult = new byte[1];
            return emptyResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] ATO0k116eq(byte[] data, byte[] iv, byte[] key)
        {
            int step = 0;
            try
            {
                // The caller's arrays are used as given, with no length check, so a wrong-sized
                // key or IV only shows up as the one-byte failure result.
                byte[] ivBytes = iv;
                byte[] keyBytes = key;
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)SmytY6YaXoPUiJrAP8cA();
                UFrIXZYaQL1dWmCcBZvM(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)OwVsl7Yambb2uq5TvDXa(algorithm, keyBytes, ivBytes);
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        byte[] input = data;
                        WmNGoSYak57OkFwbsJT6(cryptoStream, input, 0, input.Length);
                        tppYc3YaFxj7Dun3smGm(cryptoStream);
                        byte[] result = (byte[])Ehy8ZmYaPkuKvPKUxFmD(output);
                        DFmOt2Ya8aCWdLPWk68r(output);
                        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    PWN2YoYaC71HdWHuS0uR(zCHDepYa7rL1vZFpQnRg(Grxcx8Yaqj5obwNat435(47168), step.ToString(), Grxcx8Yaqj5obwNat435(45742), exception.ToString()));
                }
                catch
                {
                }
            }
            // A one-byte array is the failure result, as in bv90KLrCuv.
            byte[] emptyResult = new byte[1];
            return emptyResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] rcE0rA8DAO(byte[] data, bool useAlternateKey)
        {
            int step = 0;
            try
            {
                string keyText = (string)defaultKey;
                string ivText = (string)defaultIV;
                if (useAlternateKey)
                {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIV;
                }
                byte[] key = new byte[sbqMxCYavlwLrYj7aVit(keyText)];
                // index is declared once and reused by both loops; each loop resets it to 0.
                int index;
                for (index = 0; index < sbqMxCYavlwLrYj7aVit(keyText); index++)
                {
                    key[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(keyText, index));
                }
                byte[] iv = new byte[sbqMxCYavlwLrYj7aVit(ivText)];
                for (index = 0; index < sbqMxCYavlwLrYj7aVit(ivText); index++)
                {
                    iv[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(ivText, index));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)SmytY6YaXoPUiJrAP8cA();
                UFrIXZYaQL1dWmCcBZvM(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)OwVsl7Yambb2uq5TvDXa(algorithm, key, iv);
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        // The caller's array is written as-is; an empty array still passes through
                        // the crypto stream, and what comes out depends on the transform.
                        byte[] input = data;
                        WmNGoSYak57OkFwbsJT6(cryptoStream, input, 0, input.Length);
                        tppYc3YaFxj7Dun3smGm(cryptoStream);
                        byte[] result = (byte[])Ehy8ZmYaPkuKvPKUxFmD(output);
                        DFmOt2Ya8aCWdLPWk68r(output);
                        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    PWN2YoYaC71HdWHuS0uR(zCHDepYa7rL1vZFpQnRg(Grxcx8Yaqj5obwNat435(47168), step.ToString(), Grxcx8Yaqj5obwNat435(45742), exception.ToString()));
                }
                catch
                {
                }
            }
            byte[] emptyResult = new byte[1];
            return emptyResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] cFT0MLKsIT(MemoryStream input, byte[] key, bool useAlternateIV)
        {
            int step = 0;
            try
            {
                string ivText = (string)defaultIV;
                if (useAlternateIV)
                {
                    ivText = (string)alternateIV;
                }
                byte[] keyBytes = key;
                // The IV bytes are built one per character of the chosen IV string, the same way
                // as in the other string-keyed methods.
                byte[] iv = new byte[sbqMxCYavlwLrYj7aVit(ivText)];
                for (int index = 0; index < sbqMxCYavlwLrYj7aVit(ivText); index++)
                {
                    iv[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(ivText, index));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)SmytY6YaXoPUiJrAP8cA();
                UFrIXZYaQL1dWmCcBZvM(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)OwVsl7Yambb2uq5TvDXa(algorithm, keyBytes, iv);
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        byte[] data = (byte[])Ehy8ZmYaPkuKvPKUxFmD(input);
                        WmNGoSYak57OkFwbsJT6(cryptoStream, data, 0, data.Length);
                        tppYc3YaFxj7Dun3smGm(cryptoStream);
                        byte[] result = (byte[])Ehy8ZmYaPkuKvPKUxFmD(output);
                        DFmOt2Ya8aCWdLPWk68r(output);
                        DFmOt2Ya8aCWdLPWk68r(cryptoStream);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    PWN2YoYaC71HdWHuS0uR(zCHDepYa7rL1vZFpQnRg(Grxcx8Yaqj5obwNat435(47168), step.ToString(), Grxcx8Yaqj5obwNat435(45742), exception.ToString()));
                }
                catch
                {
                }
            }
            // A one-byte array is the failure result here too.
            byte[] emptyResult = new byte[1];
            return emptyResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] tEs0UQcGQ8(string path, bool useAlternateKey)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[EyV0KOYa3onLwJP4blVb(fileStream)];
            LUJXEXYayuPYCh1iKRR3(fileStream, buffer, 0, buffer.Length);
            MemoryStream memoryStream = new MemoryStream();
            WmNGoSYak57OkFwbsJT6(memoryStream, buffer, 0, buffer.Length);
            DFmOt2Ya8aCWdLPWk68r(fileStream);
            return uO60YfeqnF(memoryStream, useAlternateKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] uO60YfeqnF(MemoryStream input, bool useAlternateKey)
        {
            try
            {
                string keyText = (string)defaultKey;
                string ivText = (string)defaultIV;
                if (useAlternateKey)
                {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIV;
                }
                byte[] key = new byte[sbqMxCYavlwLrYj7aVit(keyText)];
                for (int index = 0; index < sbqMxCYavlwLrYj7aVit(keyText); index++)
                {
                    key[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(keyText, index));
                }
                byte[] iv = new byte[sbqMxCYavlwLrYj7aVit(ivText)];
                for (int index = 0; index < sbqMxCYavlwLrYj7aVit(ivText); index++)
                {
                    iv[index] = UryvFcYaRoJIhxgIQNnU(ktfZZSYaHduE0NX1GvaG(ivText, index));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)SmytY6YaXoPUiJrAP8cA();
                UFrIXZYaQL1dWmCcBZvM(algorithm, CipherMode.CBC);
                // This uses SAeI8SYaKiGWSBB4HFi0, not OwVsl7Yambb2uq5TvDXa, which sets the
                // direction of this method apart from bv90KLrCuv.
                ICryptoTransform transform = (ICryptoTransform)SAeI8SYaKiGWSBB4HFi0(algorithm, key, iv);
                // Unlike the other cipher methods, these streams aren't in using blocks; they are
                // closed by the two calls below only when no exception occurs first.
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])Ehy8ZmYaPkuKvPKUxFmD(input);
                WmNGoSYak57OkFwbsJT6(cryptoStream, data, 0, data.Length);
                // Any exception here, including one from bad input to the transform, is caught
                // below and becomes the one-byte result.
                tppYc3YaFxj7Dun3smGm(cryptoStream);
                byte[] result = (byte[])Ehy8ZmYaPkuKvPKUxFmD(output);
                DFmOt2Ya8aCWdLPWk68r(output);
                DFmOt2Ya8aCWdLPWk68r(cryptoStream);
                return result;
            }
            catch
            {
            }
            // Failure gives a one-byte array with no logging, so a wrong key pair shows up only as
            // this short output.
            byte[] emptyResult = new byte[1];
            return emptyResult;
        }
    }
}
