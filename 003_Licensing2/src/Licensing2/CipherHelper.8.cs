/*
 * Wraps framework calls in object-typed static methods and builds grouped identifier strings. Each
 * of the three builders in the nested class takes a string from a four-flag helper and derives two
 * byte arrays from it. It writes the bytes out as text, first array ahead of second, keeps 20
 * characters and joins them as five blocks of four with separators. The outer class's one-line
 * methods cast their object arguments to concrete types (string, ArrayList, WMI searcher,
 * MemoryStream, CipherHelper) and forward the call, so a wrong argument type fails as an invalid
 * cast. The argument-free getters forward to reader methods and return their results as object.
 */
using System;
namespace Licensing2
{
    using System.Runtime.CompilerServices;
    using System.IO;
    using System.Security.Cryptography;
    using Microsoft.Win32;
    using System.Drawing;
    using System.Management;
    internal sealed partial class CipherHelper
    {
        internal partial class BclWrappers
        {
            internal static object CachedId;
            internal static bool IsInitialized;
            internal static bool UseManagement;
            internal static bool IsEnabled;
            internal static bool IsDisabled;
            static object ProcessorKey;
            static object BoardKey;
            static object SeenValues;
            static object UniqueIds;
            static bool IsCollected;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetSeparator() => (string)BoxInt(4026);
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string BuildHexFromFlags(bool first, bool second, bool third, bool fourth)
            {
                // The four flags pass through unchanged. The three builders differ only in which
                // InvokeFourFlags helper supplies this starting string.
                string value = (string)InvokeFourFlagsOne(first, second, third, fourth);
                // secondBytes is computed first but appended last. TriggerDispatch runs between
                // the two byte-producing calls in all three builders, so keep that order if a call
                // is moved.
                byte[] secondBytes = (byte[])InvokeWithObject(value);
                TriggerDispatch();
                byte[] firstBytes = (byte[])DispatchObject(value);
                // The starting string is no longer needed, so the variable is reused as the
                // accumulator for the byte text.
                value = "";
                for (int index = 0; index < firstBytes.Length; index++)
                {
                    // Every byte of both arrays uses the same format string from BoxInt(3366), so
                    // each array's text is built the same way.
                    value = (string)ConcatTwoStrings(value, firstBytes[index].ToString((string)BoxInt(3366)));
                }
                for (int index = 0; index < secondBytes.Length; index++)
                {
                    value = (string)ConcatTwoStrings(value, secondBytes[index].ToString((string)BoxInt(3366)));
                }
                // Only the first 20 characters survive. secondBytes therefore adds to the result
                // only when firstBytes' text is shorter than 20 characters.
                value = (string)SubstringOf(value, 0, 20);
                // Nine slots hold five 4-character groups from offsets 0, 4, 8, 12 and 16, with
                // the separator in the slots between them. For example, "ABCDEFGHIJKLMNOPQRST"
                // becomes ABCD, sep, EFGH, sep, IJKL, sep, MNOP, sep, QRST.
                string[] parts = new string[9];
                parts[0] = (string)SubstringOf(value, 0, 4);
                parts[1] = (string)BoxInt(3360);
                parts[2] = (string)SubstringOf(value, 4, 4);
                parts[3] = (string)BoxInt(3360);
                parts[4] = (string)SubstringOf(value, 8, 4);
                parts[5] = (string)BoxInt(3360);
                parts[6] = (string)SubstringOf(value, 12, 4);
                parts[7] = (string)BoxInt(3360);
                parts[8] = (string)SubstringOf(value, 16, 4);
                return (string)ConcatAllStrings(parts);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string BuildHexValue(bool first, bool second, bool third, bool fourth)
            {
                // Same steps as BuildHexFromFlags; only the source of the starting string differs.
                string value = (string)InvokeFourFlagsTwo(first, second, third, fourth);
                byte[] secondBytes = (byte[])InvokeWithObject(value);
                TriggerDispatch();
                byte[] firstBytes = (byte[])DispatchObject(value);
                value = "";
                for (int index = 0; index < firstBytes.Length; index++)
                {
                    value = (string)ConcatTwoStrings(value, firstBytes[index].ToString((string)BoxInt(3366)));
                }
                for (int index = 0; index < secondBytes.Length; index++)
                {
                    value = (string)ConcatTwoStrings(value, secondBytes[index].ToString((string)BoxInt(3366)));
                }
                value = (string)SubstringOf(value, 0, 20);
                string[] parts = new string[9];
                parts[0] = (string)SubstringOf(value, 0, 4);
                parts[1] = (string)BoxInt(3360);
                parts[2] = (string)SubstringOf(value, 4, 4);
                parts[3] = (string)BoxInt(3360);
                parts[4] = (string)SubstringOf(value, 8, 4);
                parts[5] = (string)BoxInt(3360);
                parts[6] = (string)SubstringOf(value, 12, 4);
                parts[7] = (string)BoxInt(3360);
                parts[8] = (string)SubstringOf(value, 16, 4);
                return (string)ConcatAllStrings(parts);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string BuildHexValueAlt(bool first, bool second, bool third, bool fourth)
            {
                // Same steps as BuildHexFromFlags, starting from InvokeFourFlagsThree's string.
                string value = (string)InvokeFourFlagsThree(first, second, third, fourth);
                byte[] secondBytes = (byte[])InvokeWithObject(value);
                TriggerDispatch();
                byte[] firstBytes = (byte[])DispatchObject(value);
                value = "";
                for (int index = 0; index < firstBytes.Length; index++)
                {
                    value = (string)ConcatTwoStrings(value, firstBytes[index].ToString((string)BoxInt(3366)));
                }
                for (int index = 0; index < secondBytes.Length; index++)
                {
                    value = (string)ConcatTwoStrings(value, secondBytes[index].ToString((string)BoxInt(3366)));
                }
                value = (string)SubstringOf(value, 0, 20);
                string[] parts = new string[9];
                parts[0] = (string)SubstringOf(value, 0, 4);
                parts[1] = (string)BoxInt(3360);
                parts[2] = (string)SubstringOf(value, 4, 4);
                parts[3] = (string)BoxInt(3360);
                parts[4] = (string)SubstringOf(value, 8, 4);
                parts[5] = (string)BoxInt(3360);
                parts[6] = (string)SubstringOf(value, 12, 4);
                parts[7] = (string)BoxInt(3360);
                parts[8] = (string)SubstringOf(value, 16, 4);
                return (string)ConcatAllStrings(parts);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetHexKey(bool first, bool second, bool third, bool fourth) => (string)InvokeFourFlagsFour(first, second, third, fourth);
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ResolveHexKey(bool first, bool second, bool third, bool fourth) => (string)InvokeFourFlagsFive(first, second, third, fourth);
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ResolveHexKeyAlt(bool first, bool second, bool third, bool fourth) => (string)InvokeFourFlagsSix(first, second, third, fourth);
            [MethodImpl(MethodImplOptions.NoInlining)]
            private BclWrappers()
            {
                // Bootstrap runs before the instance is registered, so registration only ever sees
                // an instance created after RunBootstrap returns. The constructor is private, so
                // instances come only from inside BclWrappers.
                RunBootstrap();
                RegisterInstance(this);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string ToHex(Color color)
            {
                byte red = color.R;
                // Writes red, green and blue in that order, each with the format from
                // BoxInt(4002), and puts no separator between them. Alpha is not written.
                return (string)ConcatThreeStrings(red.ToString((string)BoxInt(4002)), color.G.ToString((string)BoxInt(4002)), color.B.ToString((string)BoxInt(4002)));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Color FromHex(object text) => ColorFromArgb(ToByteValue(SubstringOf(text, 0, 3)), ToByteValue(SubstringOf(text, 3, 3)), ToByteValue(SubstringOf(text, 6, 3)));
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void DrawIcon(object icon, object graphics) => DrawIconAt(graphics, icon, 0, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRawValue() => ReadDriverPath();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right) => (string)left == (string)right;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object text, object value) => ((string)text).IndexOf((string)value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperString(object text) => ((string)text).ToUpper();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators) => ((string)text).Split((char[])separators);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmiObjects(object searcher) => ((ManagementObjectSearcher)searcher).Get();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmiProperty(object item, object name) => ((ManagementBaseObject)item)[(string)name];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right) => (string)left != (string)right;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text) => ((string)text).Trim();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char IntToChar(int value) => Convert.ToChar(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item) => ((System.Collections.ArrayList)list).Add(item);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListEnumerator(object list) => ((System.Collections.ArrayList)list).GetEnumerator();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondaryValue() => DiskReader.GetDiskSerialNumber();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmiCollection(object searcher) => ((System.Management.ManagementObjectSearcher)searcher).Get();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlternateValue() => MacAddressReader.GetMacAddress();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedValue() => ReadCachedValue();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryValue() => GetCachedPrimaryId();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue() => GetCachedSecondaryId();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts) => string.Concat((string[])parts);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFallbackValue() => ReadFallbackValue();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHostValue() => ReadHostValue();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootValue() => QueryFirstPropertyAlternate();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringAt(object text, int start, int length) => ((string)text).Substring(start, length);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte StringToByte(object text) => Convert.ToByte((string)text);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte IntToByte(int value) => Convert.ToByte(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object stream, long position) => ((Stream)stream).Position = position;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformStream(object helper, object stream, bool flag) => ((CipherHelper)helper).DecryptStreamBytes((MemoryStream)stream, flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringToInt(object text) => Convert.ToInt32((string)text);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformStreamB(object helper, object stream, bool flag) => ((CipherHelper)helper).DecryptStream((MemoryStream)stream, flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDecodedValue(object bytes) => BytesToHexString(bytes);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformStreamWithKey(object helper, object stream, object key, bool flag) => ((CipherHelper)helper).DecryptStreamWithKey((MemoryStream)stream, (byte[])key, flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessedValue(object value) => ProcessValue(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeBase64(object text) => Convert.FromBase64String((string)text);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformStreamKeyed(object helper, object stream, object key, bool flag) => ((CipherHelper)helper).RunCipherOnStream((MemoryStream)stream, (byte[])key, flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second) => string.Concat(first, second);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ByteToChar(byte value) => Convert.ToChar(value);
    }
}
