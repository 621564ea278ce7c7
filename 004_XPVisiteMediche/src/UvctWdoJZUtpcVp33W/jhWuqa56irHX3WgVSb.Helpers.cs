using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace UvctWdoJZUtpcVp33W
{
    // One-line helpers the runtime's pieces call and none of them declares. Where a piece declares
    // the same helper under its readable name, the helper hands on to it. Hidden-string lookups
    // return empty strings; the runtime's init hooks do nothing.
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        // 001 copy: names called where the readable twin is also called under its own name.
        internal static int sbqMxCYavlwLrYj7aVit(object a) { return GetLength(a); }
        internal static object pKiWIOYaSWyRaYXl0SPB(object a, object b) { return Concat(a, b); }
        internal static object zCHDepYa7rL1vZFpQnRg(object a, object b, object c, object d) { return Concat(a, b, c, d); }
        internal static void WmNGoSYak57OkFwbsJT6(object a, object b, int c, int d) { WriteStream(a, b, c, d); }
        internal static char ktfZZSYaHduE0NX1GvaG(object a, int b) { return GetChar(a, b); }
        internal static byte UryvFcYaRoJIhxgIQNnU(char a) { return CharToByte(a); }
        /// <summary>
        /// The lookup number is handed on unchanged; the result is whatever DecryptString returns
        /// for it.
        /// </summary>
        internal static object Grxcx8Yaqj5obwNat435(int a) { return DecryptString(a); }
        /// <summary>
        /// Startup calls this hook; every init hook in this class does nothing.
        /// </summary>
        internal static void b9jEnmYahaZWup2TjFvn() { InitializeRuntime(); }
        internal static object XmCV5sYj6JhqqNGgFNnr(object a) { return WhyOmKnfTq(a); }
        // What this step does to the text is not known from its callers; the text passes unchanged.
        internal static object gDvsmbYjxWocI1MCCSLC(object a) { return a; }
        /// <summary>
        /// This is an instance member, unlike the static forwarders around it, so callers need an
        /// object of this class to reach uO60YfeqnF.
        /// </summary>
        public byte[] rMYagnMQdVwi7O2qMoRv(MemoryStream a, bool b) { return uO60YfeqnF(a, b); }

        // The machine-id composers: the same composers as the licence engine's (003) readable ones.
        internal static string SgeOdrxPUu(bool a, bool b, bool c, bool d) { return Licensing2.CipherHelper.SgeOdrxPUu(a, b, c, d); }
        /// <summary>
        /// Each of these four forwards to a different composer. Pointing one at another composer
        /// changes the machine id it yields, and every id computed before no longer matches.
        /// </summary>
        internal static string xd9O8JewZA(bool a, bool b, bool c, bool d) { return Licensing2.CipherHelper.ComposeHashTextAlt(a, b, c, d); }
        internal static string u4PO43p4NX(bool a, bool b, bool c, bool d) { return Licensing2.CipherHelper.ComposeHashTextOrdered(a, b, c, d); }
        internal static string S0BODBZeLh(bool a, bool b, bool c, bool d) { return Licensing2.CipherHelper.ComposeHashTextReversed(a, b, c, d); }

        // 004 copy (.2, .5).
        internal static object gtAYF7AliUSCemwL2Al1(int a) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a); }
        /// <summary>
        /// A null argument throws NullReferenceException. A non-string argument throws
        /// InvalidCastException.
        /// </summary>
        internal static int RhT7fDAlfZ5L9u7Ix3VI(object a) { return ((string)a).Length; }
        internal static object i9cADqAlz16U6Q4uoJJe(object a, object b) { return string.Concat((string)a, (string)b); }
        /// <summary>
        /// String equality here is by value and ordinal, and two nulls compare equal.
        /// </summary>
        internal static bool c0WjQjAIaDVnfeWdwkMi(object a, object b) { return (string)a == (string)b; }
        internal static object uVk5pyAWKdF8GNljuOFN(object a, int b, int c) { return ((string)a).Substring(b, c); }
        /// <summary>
        /// The text is parsed as a decimal number. Anything outside 0..255 throws
        /// OverflowException, and a null string gives 0.
        /// </summary>
        internal static byte AKMeNhAWBsbkrbJAOn1r(object a) { return Convert.ToByte((string)a); }
        /// <summary>
        /// Throws OverflowException outside 0..255, for example for 256 or -1.
        /// </summary>
        internal static byte Fba3g2AWLZWRMGO7eOcc(int a) { return Convert.ToByte(a); }
        internal static object YRjIW0AI7dYYMNMUe5dG(object a) { return ((ManagementClass)a).GetInstances(); }
        /// <summary>
        /// The enumerator and the collection are disposable; callers release them through
        /// cMjtgyAIJT1ELP1wagIn.
        /// </summary>
        internal static object KwIqiHAITY8EDCafRdPI(object a) { return ((ManagementObjectCollection)a).GetEnumerator(); }
        internal static bool TUOyuxAInVEMFmhgOmEQ(object a) { return ((ManagementObjectCollection.ManagementObjectEnumerator)a).MoveNext(); }
        internal static object kSpoCkAI4ZugcBy050kr(object a) { return ((ManagementObjectCollection.ManagementObjectEnumerator)a).Current; }
        internal static object uTnyQKAImM41He2l3DC4(object a) { return ((ManagementBaseObject)a).Properties; }
        internal static object iDx8RZAIDJOwx2FtOU9G(object a, object b) { return ((PropertyDataCollection)a)[(string)b]; }
        /// <summary>
        /// A property with no value gives null here, so callers must not assume a string.
        /// </summary>
        internal static object efqEIgAIE8vBSrovC8OI(object a) { return ((PropertyData)a).Value; }
        internal static void cMjtgyAIJT1ELP1wagIn(object a) { ((IDisposable)a).Dispose(); }
        internal static void hrAqmGAIbUvVpP2JUYhh(object a, object b, object c, object d) { ((sqdQKCkX48PiOv9LrC)a).J0Q3RpuFpd((string)b, (string)c, (string)d); }
        internal static object PiIyJZAIjj0Q2vx315jp(object a) { return ((b3o82sI3xO4N4RHOHn)a).FZVBOdAhQa(); }
        /// <summary>
        /// A section whose name is already held replaces the earlier one and moves to the end of
        /// the order.
        /// </summary>
        internal static void IfbekpAIuSrY47oEV0Pu(object a, object b) { ((ovyTO1r16eq6cEA8DA)a).G5k3jeK7WJ((sqdQKCkX48PiOv9LrC)b); }
        /// <summary>
        /// The writer is flushed before this returns, so the caller can read the underlying stream
        /// straight away.
        /// </summary>
        internal static void NJ6G9FAIeVmKoZDK080f(object a, object b) { ((b3o82sI3xO4N4RHOHn)a).IkPpGlsf1G((TextWriter)b); }
        internal static object aSnYU4AIKlCZ1fy5uTIn(object a) { return ((MemoryStream)a).ToArray(); }
        internal static void nnZWjbAIxTOcbqFFFtFB(object a, object b, int c, int d) { ((Stream)a).Write((byte[])b, c, d); }
        internal static void CABR1fAIhiWIhvVWG43f(object a) { ((Stream)a).Close(); }
        /// <summary>
        /// UTF-16 little-endian, two bytes per character: "AB" becomes 4 bytes. Another encoding
        /// would change every hash built from this text.
        /// </summary>
        internal static object BtskC3AI2qmqNGPnnX2m() { return Encoding.Unicode; }
        internal static object KpT5ydAIGoZyLNfYYv0c(object a, object b) { return ((Encoding)a).GetBytes((string)b); }
        internal static object iKmpgrAIYAl3su1tnLrC() { return SHA256.Create(); }
        /// <summary>
        /// SHA-256 always yields 32 bytes, whatever the input length.
        /// </summary>
        internal static object V28myVAIycbet14KdBTh(object a, object b) { return ((HashAlgorithm)a).ComputeHash((byte[])b); }
        internal static object GNhXTfAI90l3rKaMNSFT(object a) { return WhyOmKnfTq(a); }
        /// <summary>
        /// Reverses in place, so the caller's array itself changes order.
        /// </summary>
        internal static void zyFbEoAIk3uFaN5yv52w(object a) { Array.Reverse((Array)a); }
        /// <summary>
        /// 32 hash bytes become 44 Base64 characters, the last one '='.
        /// </summary>
        internal static object wE7NdoAI38weTQLorr42(object a) { return Convert.ToBase64String((byte[])a); }
        internal static object botVk8AIMpPo2oxBhj7f() { return lD4OyFeUI7(); }
        internal static object Ipioy9AISqcVnCrADGdA(object a) { return QgeoUjG7FXPoMfGGkj.NOK2Q6dxwf(a); }
        internal static object FCr7HiAIFbXbXIjWSks4() { return DBgOfj2y8C(); }
        internal static object LGduaKAI8vNR0F8FDUUj() { return yNwOFRtbrf(); }
        internal static object eDsWcuAIcNqip3TWLfQR() { return Ey7OZHviZ2(); }
        internal static object OplrZFAIwG2LI70LwyGG() { return veSOAMGHuf(); }
        internal static object rOeweSAIPRTKVv8kNotI() { return tZFOx8fBx1(); }
        internal static string pFUAXxAWrK8CLA719qY7() { return F8WOPgFf2D(); }
        internal static string AU7mBeAWOYuwaZfdd1OD() { return HEHOo9C3CK(); }

        internal partial class z2456imrXh1WIKjrtq
        {
            // The 12-character address of the first running network adapter that has one.
            internal static string xLo7QZqL0W()
            {
                // The first adapter in enumeration order wins. Adding or removing an adapter can
                // change the result.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // The address text is hex digits with no separators, so a 6-byte address gives
                    // 12 characters. Adapters with an empty or longer address are skipped.
                    string address = adapter.GetPhysicalAddress().ToString();
                    if (adapter.OperationalStatus == OperationalStatus.Up && address.Length == 12)
                    {
                        return address;
                    }
                }
                // When no adapter qualifies, the result is "", never null.
                return "";
            }
        }

        internal sealed partial class DGRuilsS3RZ0PQwTe6
        {
            internal static void VucbKHYev8byyLYpkqfY(object a) { }
        }

        internal sealed partial class M9NDhEax6DmdIyx38T
        {
            internal static void yPsjkxYOYrJJhmD96Eli(object a) { }
        }

        internal sealed partial class a4RaXtjcNqgqhoxjoD
        {
            internal static void HLbH9qYOG3ut220O7D1s(object a) { }
        }

        internal partial class tNjHsWbuJSf1GMGFvC
        {
            internal static void C9fdNpYs44irmCkSjQnB(object a) { }
        }

        internal partial class hTWYV7P7VJXHUvMv3I
        {
            internal static void gSVFwqAWt0Jbl1Dk9era(object a) { }

            /// <summary>
            /// The same lookup as gtAYF7AliUSCemwL2Al1.
            /// </summary>
            internal static object sZ0qcKYnobf25DgliamG(int a) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a); }
        }

        internal partial class VD2J7KK1VlAXorFVHv
        {
            internal static object hTdqnmY2NwECQosgUfHD(int a) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a); }
        }

        internal sealed partial class sqdQKCkX48PiOv9LrC
        {
            public string this[string key] { get { return GetValue(key); } }

            /// <summary>
            /// Lookup by key; a key that is not present gives null.
            /// </summary>
            internal static object A2e7wDY22qfS49F167oa(object a, object b) { return ((wF8dORY3RgL5XdooIB)a)[b]; }
            /// <summary>
            /// Lookup by position, in insertion order.
            /// </summary>
            internal static object zJLUSeY2rUsiSXUZjTp5(object a, int b) { return ((wF8dORY3RgL5XdooIB)a)[b]; }
            internal static int E3LaJmY2cOSC2ZTEFd8Z(object a) { return ((wF8dORY3RgL5XdooIB)a).Count; }
            internal static object Dj0d4MY2eBVT1BfTM9th(object a) { return ((bpuDDIHpondn4suwmg)a).Value; }
            internal static Mtn8MjQA4Cn2NSv6XY D2vOusY2TwKkxL6q7Aaf(object a) { return ((bpuDDIHpondn4suwmg)a).Type; }
            internal static object q8Ww2XY2JZVGq7DtsY4S(object a) { return ((bpuDDIHpondn4suwmg)a).Name; }
            /// <summary>
            /// ArrayList.Add returns the index of the new element.
            /// </summary>
            internal static int qQfWuFY2bxC36DBL23kU(object a, object b) { return ((ArrayList)a).Add(b); }
            internal static int JsplXUY2UVki6NmbiZu3(object a) { return ((ArrayList)a).Count; }
            internal static void boUkA2Y2BlhoMxlwmaFo(object a, object b, int c) { ((ArrayList)a).CopyTo((Array)b, c); }
        }
    }
}
