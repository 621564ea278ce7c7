using System;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
    // Members of the RSA engine and the disk-serial reader that their pieces call and none declares.
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        /// <summary>Unsigned big integer from big-endian bytes, as RSA parameters give them.</summary>
        internal sealed class jv6oNsRNSNU41c8R2c
        {
            internal readonly BigInteger Value;

            internal jv6oNsRNSNU41c8R2c(BigInteger value) { Value = value; }

            /// <summary>
            /// The extra zero byte keeps a set top bit from being read as a sign. {0x80} becomes
            /// little-endian {0x80, 0x00}, which is 128, not -128. An empty array gives 0.
            /// </summary>
            public jv6oNsRNSNU41c8R2c(byte[] bigEndian)
            {
                byte[] little = new byte[bigEndian.Length + 1];
                for (int i = 0; i < bigEndian.Length; i++) little[i] = bigEndian[bigEndian.Length - 1 - i];
                Value = new BigInteger(little);
            }

            internal byte[] ToBigEndian()
            {
                // ToByteArray may add a trailing zero sign byte: 128 gives {0x80, 0x00}.
                byte[] little = Value.ToByteArray();
                int length = little.Length;
                while (length > 1 && little[length - 1] == 0) length--;
                byte[] result = new byte[length];
                for (int i = 0; i < length; i++) result[i] = little[length - 1 - i];
                return result;
            }
        }

        internal partial class sWfUyKWV2hJyWT8Url
        {
            // DigestInfo of a 16-byte (MD5-family) hash; byte 13, the algorithm number, is compared as 0.
            static sWfUyKWV2hJyWT8Url()
            {
                jv6ij2XD2n = new byte[] { 0x30, 0x20, 0x30, 0x0c, 0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };
            }

            /// <summary>PKCS#1 v1.5 check of a signature over the MD5 digest of data.</summary>
            public bool XRQilg7wnm(byte[] data, byte[] signature)
            {
                byte[] hash;
                using (MD5 md5 = MD5.Create()) hash = md5.ComputeHash(data);
                // A signature of any length other than X1WiCT0IYu bytes is rejected before any
                // arithmetic.
                if (signature.Length != X1WiCT0IYu) return false;
                byte[] block = aKiigBbEUv(signature);
                // This check relies on the block keeping its leading zero bytes at full length.
                if (block[0] != 0 || block[1] != 1) return false;
                int index = 2;
                while (index < block.Length - 1 && block[index] == 0xff) index++;
                if (block[index] != 0) return false;
                index++;
                // 34 bytes is the 18-byte prefix followed by the 16-byte hash.
                if (block.Length - index != 34 || block[index + 13] != 5) return false;
                block[index + 13] = 0;
                for (int i = 0; i < 18; i++) if (block[index + i] != ((byte[])jv6ij2XD2n)[i]) return false;
                for (int i = 0; i < 16; i++) if (block[index + 18 + i] != hash[i]) return false;
                return true;
            }

            internal static bool A8oDmXAdD03klDS9o7yQ(object a, object b) { return Equals(a, b); }
            internal static object VBcb0pAdEXf1iZbIbvrI(object a) { return a == null ? null : ((jv6oNsRNSNU41c8R2c)a).ToBigEndian(); }
            internal static bool w2l4RVAdbypWF9rqiVlD(object a, object b) { return ((jv6oNsRNSNU41c8R2c)a).Value >= ((jv6oNsRNSNU41c8R2c)b).Value; }
            internal static object u4cG0rAdjyIZaICuo0a8(object a, object b, object c)
            {
                // BigInteger.ModPow throws DivideByZeroException for a zero modulus.
                return new jv6oNsRNSNU41c8R2c(BigInteger.ModPow(((jv6oNsRNSNU41c8R2c)a).Value, ((jv6oNsRNSNU41c8R2c)b).Value, ((jv6oNsRNSNU41c8R2c)c).Value));
            }

            // Left-pads with zero bytes to the block length.
            internal static byte[] a3KicOgSUG(byte[] a, int b)
            {
                // An input that is already long enough is returned as the same array, neither
                // copied nor cut.
                if (a.Length >= b) return a;
                byte[] result = new byte[b];
                // For example, 3 bytes padded to 5 give 00 00 followed by the 3 bytes.
                Buffer.BlockCopy(a, 0, result, b - a.Length, a.Length);
                return result;
            }

            internal static object f4sqiXAdT2ig7as8LUYJ(int a) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a); }
            internal static void pBiy8SAdL0U3yuntjHbM() { }
            internal static void zOsQsZAdNIDO79LSZllA(object a) { }
        }

        // Win32 storage property query (property id, query type, one extra byte).
        [StructLayout(LayoutKind.Sequential)]
        internal struct Oymt3XlXdvNlvOTO0r
        {
            /// <summary>
            /// The field order and sizes must match the native structure, since the layout is
            /// sequential.
            /// </summary>
            public nMSem6twQcvRQhERVb RwIppvsRAr;
            public Jepq3ZcaFtIfBmGP4w ESupBqxYre;
            /// <summary>
            /// The marshaller sends exactly one byte for this array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] AdditionalParameters;
        }

        /// <summary>
        /// The only member has the value 0, and that number is what reaches Win32. A member added
        /// before it would change the value sent.
        /// </summary>
        internal enum nMSem6twQcvRQhERVb { StorageDeviceProperty }

        internal enum Jepq3ZcaFtIfBmGP4w { PropertyStandardQuery }

        // Header of the Win32 storage device descriptor; MW6p0WowT6 is the serial number's offset.
        [StructLayout(LayoutKind.Sequential)]
        internal struct WDk2T1LkZf052oxHwi
        {
            /// <summary>
            /// Every offset field counts from the start of the returned buffer.
            /// </summary>
            public uint Version;
            public uint Size;
            public byte DeviceType;
            public byte DeviceTypeModifier;
            public byte RemovableMedia;
            public byte CommandQueueing;
            public uint VendorIdOffset;
            public uint ProductIdOffset;
            public uint ProductRevisionOffset;
            public uint MW6p0WowT6;
        }
    }
}
