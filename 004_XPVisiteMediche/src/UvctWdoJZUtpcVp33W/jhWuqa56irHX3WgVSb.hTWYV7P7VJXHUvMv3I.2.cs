/*
 * Builds and caches a formatted 20-character string derived from text returned by the outer class.
 * The other methods are thin static wrappers that hand their arguments to framework members
 * (string, conversion, drawing, collection and WMI calls) or to the outer class. sfyiZ4Naq9 is the
 * only method here with its own logic. It passes one piece of text through two byte-producing
 * methods, writes both byte arrays out as text and keeps the first 20 characters. It then splits
 * those into five groups of four joined by a separator string. The static constructor sets the
 * cache to empty, so the first call computes it and later calls return the stored value while it
 * is non-empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;

namespace UvctWdoJZUtpcVp33W
{
    
    internal sealed partial class jhWuqa56irHX3WgVSb
{
    
    internal partial class hTWYV7P7VJXHUvMv3I {
    
        [MethodImpl(MethodImplOptions.NoInlining)]
   public static string sfyiZ4Naq9()
   {
       // Returns the stored result once it has any characters; a cached length of zero, as set by
       // the static constructor, makes the method rebuild it.
       if(yxppNJAWaK2rbiB9GP9x(FfUi5vpvys) > 0)
       {
           return (string)FfUi5vpvys;
       }
       try
       {
       string[] parts = new string[9];
			            // The four flags are passed straight to the outer class and decide what
			            // text comes back; both byte arrays below are derived from this same text.
			            string text = (string)oa2TqKAWYOSB4sMLJ3TR(true, true, true, false);

	            byte[] firstBytes = null; byte[] secondBytes = null;           
	
	            firstBytes = (byte[])XJqOSDAWywk9qMnUvInA(text);
	
	            // Runs between the two byte conversions, on the same nested type that produces
	            // secondBytes; moving it changes the order in which that type's methods run.
	            dev9F0AW9p1610bB9W4E();
	
	            secondBytes = (byte[])FcOGZPAWkNKnZimkfvyf(text);
	
	            text = "";
	
	            // Bytes from the second conversion are written first and those from the first
	            // conversion after them, each formatted with the format string fetched for id
	            // 74818, so swapping the two loops changes the result.
	            for (int g = 0; g < secondBytes.Length; g++)
	            {
	                text = (string)b5550HAW3GpnZJbkBNBJ(text, secondBytes[g].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
	            }
	
	            for (int i = 0; i < firstBytes.Length; i++)
	            {
	                text = (string)b5550HAW3GpnZJbkBNBJ(text, firstBytes[i].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
	            }
	
	            // Substring throws ArgumentOutOfRangeException when the joined text has fewer than
	            // 20 characters, which sends control to the catch block and its fallback value.
	            text = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 20);
	
	                // Cuts the 20 characters into groups starting at 0, 4, 8, 12 and 16, with the
	                // string fetched for id 74812 between neighbouring groups; for example
	                // ABCDEFGHIJKLMNOPQRST becomes ABCD, EFGH, IJKL, MNOP and QRST around four
	                // separators.
	                parts[0] = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 4);
	                parts[1] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
	                parts[2] = (string)CC60cgAWMfn2xUK6YPbA(text, 4, 4);
	                parts[3] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
	                parts[4] = (string)CC60cgAWMfn2xUK6YPbA(text, 8, 4);
	                parts[5] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
	                parts[6] = (string)CC60cgAWMfn2xUK6YPbA(text, 12, 4);
	                parts[7] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
	                parts[8] = (string)CC60cgAWMfn2xUK6YPbA(text, 16, 4);
	
	            // Joins the nine parts in array order into one string, which becomes both the
	            // cached value and the return value.
	            text = (string)y2DpqBAWSSlVdomucCaY(parts);
       FfUi5vpvys = text;
    }
    catch
    {
    // Any failure while building the value stores the string fetched for id 75560 instead, so
    // later calls return that string rather than retrying, as long as it is not empty.
    FfUi5vpvys =WAoWY9AWeiC2mlvMGOdN(75560);
    }
		
		            return (string)FfUi5vpvys;
   }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static hTWYV7P7VJXHUvMv3I()
        {
            // The external initializer runs before any field of this type is assigned.
            u96e17AWR7m9gdtRhlKF();
            FfUi5vpvys ="";
            G5Miov8yNS = true;
            L6iiPZVe3O =true;
            YtBiWqwA6g = true;
            MRgiNYXTVM =  false;
            GGKiRNhlac = "";
            Q9uiy6QLGK =  "";
            // Two separate empty lists are created, so adding to one never affects the other.
            CiLiXxvhRi = new ArrayList();
            BBEiSLy6vx =new ArrayList();
            G56iTDr1HZ = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WAoWY9AWeiC2mlvMGOdN(int id)
        {
            // Looks up a string by numeric id through another class; the separator, byte format
            // and fallback strings used by sfyiZ4Naq9 all come through this call.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object oa2TqKAWYOSB4sMLJ3TR(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.hEdO3py3mQ(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object XJqOSDAWywk9qMnUvInA(object value)
        {
            return jhWuqa56irHX3WgVSb.K7FOiXPoMf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void dev9F0AW9p1610bB9W4E()
        {
            jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.BjEpauRafu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FcOGZPAWkNKnZimkfvyf(object value)
        {
            return jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.VXTpCVUoXC(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object b5550HAW3GpnZJbkBNBJ(object first, object second)
        {
            // string.Concat treats a null argument as an empty string, so a null input does not
            // throw here.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CC60cgAWMfn2xUK6YPbA(object text, int startIndex, int length)
        {
            // Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
            // the string.
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object y2DpqBAWSSlVdomucCaY(object values)
        {
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ey10DOAWnX0d4EWZhr8X()
        {
            // Always returns true, whatever the state of the class.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool w06e27AWJyopMc8wgAly()
        {
            // Always returns false, whatever the state of the class.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object cnYNfXAWFLRE01sDJt9N(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.bEEO2TQnoK(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BiYyWOAW8KHJUvOrWKxl(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.SgeOdrxPUu(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RXG8Z8AWcsVU1URcVX1i(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.xd9O8JewZA(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object fl9O1XAWw2qgehgtcY8S(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.u4PO43p4NX(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object eeHagGAWP8b5sKEIU04m(bool first, bool second, bool third, bool fourth)
        {
            return jhWuqa56irHX3WgVSb.S0BODBZeLh(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void u96e17AWR7m9gdtRhlKF()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.CHedgj2zw0J5m();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object g4MtipAWlImbEP42TGwa(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte m7sqw5AWIrVvMgV8wMIm(object text)
        {
            // Convert.ToByte returns 0 for a null string, throws FormatException for non-numeric
            // text and OverflowException for values outside 0 to 255.
            return Convert.ToByte((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color eRLkbcAWWXwZ60ffpm6P(int red, int green, int blue)
        {
            // Alpha is fixed at 255; each colour component must be 0 to 255, or Color.FromArgb
            // throws ArgumentException.
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void fITq9AAWdZwupp2PJP6O(object graphics, object icon, int x, int y)
        {
            ((Graphics)graphics).DrawIcon((Icon)icon, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VWhOgxAWvp77xeKaYLtJ(object text)
        {
            return ((string)text).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object YvVKvgAWXU8F9NTk3LXy(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object KX3yu7AW5t8db9BGFyuL(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int yxppNJAWaK2rbiB9GP9x(object text)
        {
            // A null argument throws NullReferenceException here, which is why the cache field
            // starts as an empty string rather than null.
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DGKdF6AWgFwEu6CxW7Xe()
        {
            bWniwOdfWt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KAFyCWAWVxL5iFSwQb4B(object first, object second)
        {
            // String inequality here is ordinal and case-sensitive; two nulls count as equal.
            return (string)first != (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool M9bcsxAWCkIZXMN4GOoo(object list, object item)
        {
            // ArrayList.Contains compares items with Equals, so equal strings match even when they
            // are different instances.
            return ((ArrayList)list).Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object d4JxOdAW01HRWeU5erR2()
        {
            // Encoding.Unicode is UTF-16 little-endian, so GetBytes gives two bytes per character.
            return Encoding.Unicode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Tfg0RTAWilCW5o3IOd1v()
        {
            return jhWuqa56irHX3WgVSb.DBgOfj2y8C();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UbMkKoAWfNInpnhf0eVE(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object X2yFOuAWz6vPkmkDPFyj(object value)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.L4h818p6n(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VrLApAAdHevYZw4m35eV()
        {
            return jhWuqa56irHX3WgVSb.Ey7OZHviZ2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReGP16AdAOuo1WIPTnCa()
        {
            return jhWuqa56irHX3WgVSb.z2456imrXh1WIKjrtq.xLo7QZqL0W();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Jd9ZoqAdUAQcdh92PrMJ(object list, object item)
        {
            // Returns the zero-based index at which the item was added.
            return ((ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object emQFKxAdqAHmM1yfjLKO(object managementClass)
        {
            // Returns every instance of the WMI class; it is walked with the enumerator wrappers
            // below.
            return ((ManagementClass)managementClass).GetInstances();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UoZnuhAdxQQtxloCmU2n(object collection)
        {
            return ((ManagementObjectCollection)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VD8Q8QAdhs03rp12m8wI(object enumerator)
        {
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MXi49HAd27iHyZylt8gR(object managementObject, object propertyName)
        {
            // The indexer throws ManagementException when the object has no property with that
            // name.
            return ((ManagementBaseObject)managementObject)[(string)propertyName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool fqfZeeAdGHD3DkCGDZbj(object enumerator)
        {
            // MoveNext must return true before Current is read; the enumerator and the collection
            // both implement IDisposable and can be released through dVb3KHAd1FrZatiCJXHD.
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void dVb3KHAd1FrZatiCJXHD(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GjwlerAdolqwA4R7WA2N()
        {
            return jhWuqa56irHX3WgVSb.fayOhSNBsp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Q4WfUbAdZX2MtRHGPsKD()
        {
            return jhWuqa56irHX3WgVSb.SeQO9FcHdk();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object J8n58rAdsDvqGyl2AIVa()
        {
            return jhWuqa56irHX3WgVSb.dWUOud5qkM();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object uF02xFAd6mYopgfnFlRi(object searcher)
        {
            return ((ManagementObjectSearcher)searcher).Get();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool qcakPFAdpU3Bnthc54yv(object first, object second)
        {
            // Ordinal, case-sensitive string equality; two nulls compare equal.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char YYItLiAdrIGUsi0uwqIe(object text, int index)
        {
            return ((string)text)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char N6EkcCAdO53ndXC0FYGs(int value)
        {
            // Convert.ToChar throws OverflowException for values below 0 or above 65535.
            return Convert.ToChar(value);
        }
    }
}
}
