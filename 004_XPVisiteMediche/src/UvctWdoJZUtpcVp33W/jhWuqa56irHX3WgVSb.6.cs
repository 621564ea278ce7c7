/*
 * Static helpers that cast their object arguments to concrete types and pass them to one library
 * member or one member of this class, returning the result boxed as object or as a primitive. They
 * cover string operations, Convert conversions, ArrayList enumeration, WMI queries through
 * ManagementObjectSearcher, the process-wide RSA key store setting, stream positioning, and calls
 * into this class's instance methods that take a MemoryStream. Every method carries NoInlining, so
 * each stays a separate call. The methods keep no state of their own.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System.Management;
using System.Collections;

namespace UvctWdoJZUtpcVp33W
{
	internal sealed partial class jhWuqa56irHX3WgVSb
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object value)
		{
			return jhWuqa56irHX3WgVSb.QgeoUjG7FXPoMfGGkj.NOK2Q6dxwf(value);
		}

		/// <summary>
		/// Fetch01 to Fetch11 and Fetch14 to Fetch19 take no arguments and return, as object,
		/// whatever the parameterless member they call returns, so callers must cast the result
		/// themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch01()
		{
			return DBgOfj2y8C();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch02()
		{
			return BTHOnnPuCG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch03()
		{
			return QnXOw88r21();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch04()
		{
			return J6JO6sHJxs();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch05()
		{
			return tZFOx8fBx1();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch06()
		{
			return yNwOFRtbrf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch07()
		{
			return Ey7OZHviZ2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch08()
		{
			return veSOAMGHuf();
		}

		/// <summary>
		/// UseMachineKeyStore is static, so it affects RSACryptoServiceProvider instances created
		/// afterwards in the whole process, not ones already built; call this before creating a
		/// provider.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseMachineKeyStore(bool useMachineStore)
		{
			RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TransformValue(object value)
		{
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.L4h818p6n(value);
		}

		/// <summary>
		/// Each argument is cast to string, so a non-string throws InvalidCastException, while null
		/// is kept and treated as empty by Concat: "a", null, "c" gives "ac".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch09()
		{
			return SeQO9FcHdk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch10()
		{
			return fayOhSNBsp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch11()
		{
			return dWUOud5qkM();
		}

		/// <summary>
		/// Because both sides are cast to string, == compares contents rather than references; two
		/// nulls are equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		/// <summary>
		/// IndexOf(string) compares using the current culture and returns -1 when the value is
		/// absent and 0 for an empty value; "abc" with "c" gives 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// ToUpper uses the current culture, so the result can depend on the machine's culture
		/// settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// Adjacent separators produce empty entries: "a,,b" split on ',' gives "a", "", "b"; a
		/// null or empty separator array splits on whitespace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Each call runs the WMI query again and returns a new ManagementObjectCollection;
		/// RunSearch below does exactly the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSearchResults(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		/// <summary>
		/// The indexer throws ManagementException when the object has no property of that name, and
		/// may return null for a property that has no value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object managementObject, object propertyName)
		{
			return ((ManagementBaseObject)managementObject)[(string)propertyName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextNotEquals(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		/// <summary>
		/// Convert.ToChar(int) throws OverflowException outside 0 to 65535; 65 gives 'A'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char IntToChar(int value)
		{
			return Convert.ToChar(value);
		}

		/// <summary>
		/// Returns the index the item was stored at, for example 0 when the list was empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		/// <summary>
		/// MoveNext must be called before GetCurrent is read, and changing the list during
		/// enumeration makes MoveNext throw InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object list)
		{
			return ((ArrayList)list).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		/// <summary>
		/// A null newValue removes every occurrence of oldValue, while an empty oldValue throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch12()
		{
			return jhWuqa56irHX3WgVSb.tNjHsWbuJSf1GMGFvC.l2sp2GeQSZ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunSearch(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch13()
		{
			return jhWuqa56irHX3WgVSb.z2456imrXh1WIKjrtq.xLo7QZqL0W();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch14()
		{
			return jQRO522xss();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch15()
		{
			return F8WOPgFf2D();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch16()
		{
			return XQ9ONmcrQO();
		}

		/// <summary>
		/// Null elements of the array are treated as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatAll(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch17()
		{
			return HEHOo9C3CK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch18()
		{
			return hIVOWR45mD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch19()
		{
			return RuoORGrjAk();
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when startIndex plus length passes the end of the
		/// text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringText(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		/// <summary>
		/// Parses decimal text: null gives 0, while "256" or "-1" throws OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte TextToByte(object text)
		{
			return Convert.ToByte((string)text);
		}

		/// <summary>
		/// Throws OverflowException for values outside 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte IntToByte(int value)
		{
			return Convert.ToByte(value);
		}

		/// <summary>
		/// A negative position throws ArgumentOutOfRangeException; a stream that cannot seek throws
		/// NotSupportedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(object stream, long position)
		{
			((Stream)stream).Position = position;
		}

		/// <summary>
		/// The four InvokeStreamMethod helpers cast the instance to this class and the stream to
		/// MemoryStream, so any other stream type throws InvalidCastException before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeStreamMethod1(object instance, object stream, bool flag)
		{
			return ((jhWuqa56irHX3WgVSb)instance).uO60YfeqnF((MemoryStream)stream, flag);
		}

		/// <summary>
		/// Null gives 0; text that is not a decimal integer throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int TextToInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeStreamMethod2(object instance, object stream, bool flag)
		{
			return ((jhWuqa56irHX3WgVSb)instance).bv90KLrCuv((MemoryStream)stream, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProcessValue1(object value)
		{
			return rj0OghubTb(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeStreamMethod3(object instance, object stream, object data, bool flag)
		{
			return ((jhWuqa56irHX3WgVSb)instance).cFT0MLKsIT((MemoryStream)stream, (byte[])data, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProcessValue2(object value)
		{
			return y0fOpUerpV(value);
		}

		/// <summary>
		/// Throws FormatException when the text is not valid Base64.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FromBase64(object text)
		{
			return Convert.FromBase64String((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeStreamMethod4(object instance, object stream, object data, bool flag)
		{
			return ((jhWuqa56irHX3WgVSb)instance).oaC0seX56J((MemoryStream)stream, (byte[])data, flag);
		}

		/// <summary>
		/// Uses the object overload of Concat, so the arguments are not cast: each is turned into
		/// text with ToString, and null becomes empty; 1 and "x" give "1x".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatPair(object first, object second)
		{
			return string.Concat(first, second);
		}

		/// <summary>
		/// Every byte maps to the character with the same code, so this cannot throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char ByteToChar(byte value)
		{
			return Convert.ToChar(value);
		}
	}
} // namespace UvctWdoJZUtpcVp33W
