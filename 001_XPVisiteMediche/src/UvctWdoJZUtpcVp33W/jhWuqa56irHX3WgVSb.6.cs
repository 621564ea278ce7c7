/*
 * Gathers small static forwarding methods that each take their inputs as object, cast them to the
 * needed type and perform one operation, so the rest of the class can reach string, stream,
 * hashing, Base64, WMI query and enumerator calls through uniform object-typed signatures. Every
 * method carries MethodImplOptions.NoInlining, which keeps it a separate call instead of letting
 * the JIT fold it into its caller. The wrappers share no state with each other; only the nested
 * class declares static flags and cache fields beside its text accessor. A cast that does not
 * match the runtime type throws InvalidCastException inside the wrapper, before the forwarded call
 * runs.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Notifications;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.Kpi;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.ExpressApp.AuditTrail;
using DevExpress.ExpressApp.Scheduler;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb {
		/// <summary>
		/// Casts both arguments to the nested types and calls G5k3jeK7WJ on the first, so a
		/// mismatched argument fails at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeHandler(object a, object b)
		{
			((jhWuqa56irHX3WgVSb.ovyTO1r16eq6cEA8DA)a).G5k3jeK7WJ((jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool xD8GHfYjgHuoXvTlX0Vk(object a)
		{
			// Advances a WMI result enumerator and returns false once the collection is exhausted,
			// which is what ends a loop driven by this call.
			return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)a).MoveNext();
		}

		/// <summary>
		/// Goes through IDisposable, so one wrapper can release searchers, collections, enumerators
		/// or hash objects alike; a null argument throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ILfJVKYjtVRr1j0jODQn(object a)
		{
			((System.IDisposable)a).Dispose();
		}

		/// <summary>
		/// Hands the TextWriter to IkPpGlsf1G on the nested instance; the writer's lifetime stays
		/// with the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteToTextWriter(object a, object b)
		{
			((jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn)a).IkPpGlsf1G((System.IO.TextWriter)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateSha256()
		{
			// Each call returns a new SHA256 instance that the caller owns and can release through
			// the Dispose wrapper above.
			return System.Security.Cryptography.SHA256.Create();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeHash(object a, object b)
		{
			// Hashes the whole byte array and returns a new array; for SHA256 that is always 32
			// bytes, whatever the input length, and a null array throws ArgumentNullException.
			return ((System.Security.Cryptography.HashAlgorithm)a).ComputeHash((byte[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TransformValueA(object a)
		{
			return WhyOmKnfTq(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReverseArray(object a)
		{
			// Reverses in place and returns nothing, so the caller sees its own array reordered,
			// for example {1,2,3} becomes {3,2,1}.
			System.Array.Reverse((System.Array)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64(object a)
		{
			// Every 3 input bytes become 4 characters, with '=' padding at the end; a 32-byte hash
			// gives 11 groups, so 44 characters.
			return System.Convert.ToBase64String((byte[])a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue01()
		{
			return lD4OyFeUI7();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(object a)
		{
			return jhWuqa56irHX3WgVSb.QgeoUjG7FXPoMfGGkj.NOK2Q6dxwf(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue02()
		{
			return DBgOfj2y8C();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue03()
		{
			return BTHOnnPuCG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue04()
		{
			return QnXOw88r21();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue05()
		{
			return J6JO6sHJxs();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue06()
		{
			return tZFOx8fBx1();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue07()
		{
			return yNwOFRtbrf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue08()
		{
			return Ey7OZHviZ2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  object ReadValue09()
		{
			return veSOAMGHuf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseMachineKeyStore(bool a)
		{
			// Sets a process-wide static, so it affects later RSACryptoServiceProvider instances
			// created without their own key-store flags, not only one object.
			System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeValue(object a)
		{
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.L4h818p6n(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object qCv235Yjbu4wuwCycLL6(object a, object b, object c)
		{
			// string.Concat treats a null argument as empty, so nulls here produce no exception.
			return string.Concat((string)a, (string)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue10()
		{
			return SeQO9FcHdk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue11()
		{
			return fayOhSNBsp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue12()
		{
			return dWUOud5qkM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool aGls6eYjW7cc7iiA0bcX(object a, object b)
		{
			// String == compares contents ordinally, and two nulls count as equal.
			return (string)a == (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int wb8lhJYjVYdd9L9oPImu(object a, object b)
		{
			// Returns -1 when b is absent and 0 when b is empty; the search uses the current
			// culture.
			return ((string)a).IndexOf((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object q2YTOiYjfCdQQsPK140h(object a)
		{
			// Upper-casing uses the current culture, so results can differ between machines with
			// different culture settings.
			return ((string)a).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object KH3gsHYjGcR3evPSbFWc(object a, object b)
		{
			// Splits on any of the given characters and keeps empty entries, for example "a--b"
			// split on '-' gives "a", "", "b".
			return ((string)a).Split((char[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object oguRwpYjiM8lnbRSKpCJ(object a)
		{
			// Runs the WMI query and returns its result collection, which is then walked with the
			// enumerator wrappers.
			return ((System.Management.ManagementObjectSearcher)a).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object wVMM4MYjqqUwnXK5avZ3(object a, object b)
		{
			// Reads a named property from a WMI object; the value may be null, and a property name
			// the object lacks throws ManagementException.
			return ((System.Management.ManagementBaseObject)a)[(string)b];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool iAfMgAYjv47jyRHlomVY(object a, object b)
		{
			// The exact negation of the equality wrapper above, with the same ordinal and null
			// rules.
			return (string)a != (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object n1MLY1YjSwhsIeM8376f(object a)
		{
			// Removes leading and trailing whitespace only; inner spaces stay.
			return ((string)a).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char N8UNBIYjhABsXHWRwN1I(int a)
		{
			// Maps a code point to a char, for example 65 gives 'A'; values outside 0 to 65535
			// throw OverflowException.
			return System.Convert.ToChar(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int xkUdjTYjw6OTym9xig36(object a, object b)
		{
			// ArrayList.Add returns the new element's index, so the first add returns 0.
			return ((System.Collections.ArrayList)a).Add(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NCByE3Yj3MDrpeiZRqLk(object a)
		{
			// The returned enumerator sits before the first element, so MoveNext must be called
			// before Current.
			return ((System.Collections.ArrayList)a).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object tMgyqkYjy8DyVYbKuICJ(object a)
		{
			// Current is only valid after a MoveNext that returned true.
			return ((System.Collections.IEnumerator)a).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object pvLQaRYjkX5h2sKRPXyf(object a, object b, object c)
		{
			// Replaces every occurrence of b; an empty b throws ArgumentException, while a null c
			// removes the matches.
			return ((string)a).Replace((string)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TSvtIIYj8AeWCsT5c5Kl(object a)
		{
			return ((System.Collections.IEnumerator)a).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object arfckyYjIvdobIvPhgkH()
		{
			return jhWuqa56irHX3WgVSb.tNjHsWbuJSf1GMGFvC.l2sp2GeQSZ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSearcherResults(object a)
		{
			// Runs the searcher's query and returns the result collection.
			return ((System.Management.ManagementObjectSearcher)a).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object f233vFYjEtf11M8fGIvp()
		{
			return jhWuqa56irHX3WgVSb.z2456imrXh1WIKjrtq.xLo7QZqL0W();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Ba4y1ZYj9FLTwKEKTZBk()
		{
			return jQRO522xss();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ot3PuyYjpuqLSYphb9ep()
		{
			return F8WOPgFf2D();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object a23sbTYjHyQZWCZPiB2n()
		{
			return XQ9ONmcrQO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object o4V9EGYjRhiYgSbt5g8k(object a)
		{
			// Joins all array elements in order, treating null elements as empty strings.
			return string.Concat((string[])a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object i9XYG6YjXl9NrLD9fPMp()
		{
			return HEHOo9C3CK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue17()
		{
			return hIVOWR45mD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue18()
		{
			return RuoORGrjAk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QvmRqUYjPu1KEiObKTU6(object a, int b, int c)
		{
			// Takes c characters starting at b, for example "abcdef", 2, 3 gives "cde"; b plus c
			// beyond the length throws ArgumentOutOfRangeException.
			return ((string)a).Substring(b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  byte WFiyAbYjFUiaX7AaTnjG(object a)
		{
			// Parses a decimal string, so "255" gives 255, "256" throws OverflowException and null
			// gives 0.
			return System.Convert.ToByte((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static  byte IntToByte(int a)
		{
			// Values outside 0 to 255 throw OverflowException instead of wrapping.
			return System.Convert.ToByte(a);
		}

		/// <summary>
		/// Moves the stream cursor, for example back to 0 so a stream that was just written can be
		/// read from its start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mv5xQ2YjCrIBxMpTnov3(object a, long b)
		{
			((System.IO.Stream)a).Position = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object mPtcSQYjKk5bW0vV6Nsr(object a, object b, bool c)
		{
			// Forwards the MemoryStream and flag to the outer instance's uO60YfeqnF and returns
			// its result unchanged.
			return ((jhWuqa56irHX3WgVSb)a).uO60YfeqnF((System.IO.MemoryStream)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int EhedQGYjdAb7iqwdMMZE(object a)
		{
			// A null string gives 0, and non-numeric text throws FormatException.
			return System.Convert.ToInt32((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BiXsv5YjLWhs6dFdDGW3(object a, object b, bool c)
		{
			// Forwards to bv90KLrCuv on the outer instance with the same stream and flag.
			return ((jhWuqa56irHX3WgVSb)a).bv90KLrCuv((System.IO.MemoryStream)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object YfMkZwYjlk1bOGofN9xN(object a)
		{
			return rj0OghubTb(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TI50PaYj4ZeTYjkx1aeU(object a, object b, object c, bool d)
		{
			// Passes stream, byte array and flag to cFT0MLKsIT on the outer instance.
			return ((jhWuqa56irHX3WgVSb)a).cFT0MLKsIT((System.IO.MemoryStream)b, (byte[])c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WJ4ygAYj5jxkNxa95d9h(object a)
		{
			return y0fOpUerpV(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aFpZArYjzy8C1YdvTaOd(object a)
		{
			// Reverses the Base64 wrapper; a length that is not a multiple of 4 or any invalid
			// character throws FormatException.
			return System.Convert.FromBase64String((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object umiKR4Yn1BVuINsGK3VZ(object a, object b, object c, bool d)
		{
			// Passes stream, byte array and flag to oaC0seX56J on the outer instance.
			return ((jhWuqa56irHX3WgVSb)a).oaC0seX56J((System.IO.MemoryStream)b, (byte[])c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object uck0CKYnYtnyrquWkWSw(object a, object b)
		{
			// The object overload calls ToString on each argument and treats null as empty.
			return string.Concat(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GZgVq2YnNDSpRS3M5Lei(byte a)
		{
			// Every byte value from 0 to 255 maps directly to a char, so this never throws.
			return System.Convert.ToChar(a);
		}


        // Nested Types
        internal partial class hTWYV7P7VJXHUvMv3I
        {
            // Fields
            internal static object SharedState;
            /// <summary>
            /// Like all static bools, these flags start false and change only when code sets them.
            /// </summary>
            internal static bool FlagA;
            internal static bool FlagB;
            internal static bool FlagC;
            internal static bool FlagD;
            /// <summary>
            /// The cache fields start null, and CacheLoaded starts false.
            /// </summary>
            private static object CacheA;
            private static object CacheB;
            private static object CacheC;
            private static object CacheD;
            private static bool CacheLoaded;

            // Methods
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetText()
            {
                // Casts the result of sZ0qcKYnobf25DgliamG for this fixed argument to string, so a
                // non-string result throws InvalidCastException.
                return (string)sZ0qcKYnobf25DgliamG(48116);
            }
        }
    }
}
