/*
 * Derives short hardware keys and builds and checks a formatted machine identifier.
 * CollectIdentifiers fills ProcessorKey, BoardKey, SeenValues and UniqueIds from several resolved
 * values and System.Management queries, and it runs only until IsCollected is set. IsValidSerial
 * normalizes a candidate string and compares four fixed 4-character slices against those same
 * fields. IsValidSerial does not call CollectIdentifiers itself, so its checks use whatever the
 * fields hold when it runs. ComputeMachineId turns two helper results into a 20-character string
 * in five groups of four and caches it in CachedId.
 */
using System.Management;
using System.Runtime.CompilerServices;

namespace Licensing2
{
    internal sealed partial class CipherHelper
    {
        internal partial class BclWrappers
        {
            /// <summary>
            /// Returns true only when every enabled check passes, and each flag left false skips
            /// its slice. With all four flags false, any non-null string that is 16 or more
            /// characters long after normalization is accepted. Characters past index 15 are never
            /// examined.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsValidSerial(object serial, bool checkProcessor, bool checkSeen, bool checkBoard, bool checkUnique)
            {
                if (serial == null)
                {
                    return false;
                }
                // Uppercasing lets the candidate match the uppercased stored keys. Removing every
                // BoxInt(3360) strips the separator that ComputeMachineId puts between its groups,
                // so a formatted id of five groups and four separators shrinks back to its 20
                // plain characters.
                string text = (string)TrimText(ReplaceText(ToUpperText(serial), BoxInt(3360), ""));
                // Sixteen characters are needed so the slices at offsets 0, 4, 8 and 12 all exist
                // before any check runs.
                if (GetTextLength(text) < 16)
                {
                    return false;
                }
                ResetState();
                // Slice 0-3 must match ProcessorKey and slice 8-11 must match BoardKey, because
                // each of those holds a single key.
                if (checkProcessor && IsNotEqualText(SubstringOf(text, 0, 4), ProcessorKey))
                {
                    return false;
                }
                // SeenValues can hold several keys, one for each distinct qualifying value found,
                // so this tests membership instead of equality. When the list is empty, this check
                // fails whenever checkSeen is true.
                if (checkSeen && !ListContains(SeenValues, SubstringOf(text, 4, 4)))
                {
                    return false;
                }
                if (checkBoard && IsNotEqualText(SubstringOf(text, 8, 4), BoardKey))
                {
                    return false;
                }
                // UniqueIds is also a list that collects keys from several sources, so slice 12-15
                // only has to match one of them.
                if (checkUnique && !ListContains(UniqueIds, SubstringOf(text, 12, 4)))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Each key is built the same way: encode the identifier text, format bytes 3 and 11
            /// with the BoxInt(3366) format, concatenate the two and uppercase the result. The list
            /// additions skip keys that are already present, so matching sources add a single
            /// entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void CollectIdentifiers()
            {
                if (IsCollected)
                {
                    return;
                }
                // The flag is set before any lookup. If a later step throws, the next call still
                // returns at once and does not collect again.
                IsCollected = true;

                // This step has no try. An encoding shorter than 12 bytes makes index 11 throw,
                // which ends the method before the lists are filled.
                byte[] processorBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), LoadEncodingCore()));
                ProcessorKey = processorBytes[3].ToString((string)BoxInt(3366));
                ProcessorKey = ConcatTwoStrings(ProcessorKey, processorBytes[11].ToString((string)BoxInt(3366)));
                ProcessorKey = ToUpperText(ProcessorKey);

                // BoardKey uses the same two-byte derivation as ProcessorKey, applied to
                // ResolveEyValue, and is also unguarded.
                byte[] boardBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), ResolveEyValue()));
                BoardKey = boardBytes[3].ToString((string)BoxInt(3366));
                BoardKey = ConcatTwoStrings(BoardKey, boardBytes[11].ToString((string)BoxInt(3366)));
                BoardKey = ToUpperText(BoardKey);

                // Each source from here on sits in a try with an empty catch. A source that fails
                // leaves its list unchanged, and collection goes on with the next source.
                try
                {
                    string value = (string)ResolveZValue();
                    // A value is used only when it has exactly 12 characters and differs from
                    // BoxInt(4080); any other value is ignored without notice.
                    if (value != null && GetTextLength(value) == 12 && IsNotEqualText(value, BoxInt(4080)))
                    {
                        byte[] valueBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), value));
                        string key = valueBytes[3].ToString((string)BoxInt(3366));
                        key = (string)ConcatTwoStrings(key, valueBytes[11].ToString((string)BoxInt(3366)));
                        key = (string)ToUpperText(key);
                        if (!ListContains(SeenValues, key))
                        {
                            AddToList(SeenValues, key);
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Enumerates every instance of a WMI class, and each qualifying BoxInt(3954)
                    // property becomes a SeenValues key.
                    ManagementClass managementClass = new ManagementClass((string)BoxInt(3862));
                    ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
                    try
                    {
                        while (MoveNextManagementObject(enumerator))
                        {
                            ManagementObject managementObject = (ManagementObject)GetCurrentManagementObject(enumerator);
                            // The try for each object means an object that throws skips only
                            // itself, and enumeration continues.
                            try
                            {
                                if (GetManagementProperty(managementObject, BoxInt(3954)) == null)
                                {
                                    continue;
                                }
                                // The property is uppercased and BoxInt(3978) is removed from it
                                // before the same 12-character and BoxInt(4080) tests used above.
                                string address = (string)ReplaceText(ToUpperText(GetManagementProperty(managementObject, BoxInt(3954)).ToString()), BoxInt(3978), "");
                                if (GetTextLength(address) != 12 || !IsNotEqualText(address, BoxInt(4080)))
                                {
                                    continue;
                                }
                                byte[] addressBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), address));
                                string key = addressBytes[3].ToString((string)BoxInt(3366));
                                key = (string)ConcatTwoStrings(key, addressBytes[11].ToString((string)BoxInt(3366)));
                                key = (string)ToUpperText(key);
                                if (!ListContains(SeenValues, key))
                                {
                                    AddToList(SeenValues, key);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed in finally, whether the loop ends normally or
                        // throws.
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // The three resolved values share one try. If the first throws, the second and
                    // third are not added, and the WMI searches below never run.
                    byte[] firstBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), ResolveFayValue()));
                    string firstKey = firstBytes[3].ToString((string)BoxInt(3366));
                    firstKey = (string)ConcatTwoStrings(firstKey, firstBytes[11].ToString((string)BoxInt(3366)));
                    firstKey = (string)ToUpperText(firstKey);
                    if (!ListContains(UniqueIds, firstKey))
                    {
                        AddToList(UniqueIds, firstKey);
                    }

                    byte[] secondBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), ResolveSeqValue()));
                    string secondKey = secondBytes[3].ToString((string)BoxInt(3366));
                    secondKey = (string)ConcatTwoStrings(secondKey, secondBytes[11].ToString((string)BoxInt(3366)));
                    secondKey = (string)ToUpperText(secondKey);
                    if (!ListContains(UniqueIds, secondKey))
                    {
                        AddToList(UniqueIds, secondKey);
                    }

                    byte[] thirdBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), ResolveDwValue()));
                    string thirdKey = thirdBytes[3].ToString((string)BoxInt(3366));
                    thirdKey = (string)ConcatTwoStrings(thirdKey, thirdBytes[11].ToString((string)BoxInt(3366)));
                    thirdKey = (string)ToUpperText(thirdKey);
                    if (!ListContains(UniqueIds, thirdKey))
                    {
                        AddToList(UniqueIds, thirdKey);
                    }

                    // This nested try keeps the keys already added from the three values when a
                    // search fails. A failure in the first search also skips the second search.
                    try
                    {
                        ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher((string)BoxInt(3562));
                        ManagementObjectCollection.ManagementObjectEnumerator enumerator2 = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(QueryManagementObjects(managementObjectSearcher));
                        try
                        {
                            while (MoveNextManagementObject(enumerator2))
                            {
                                ManagementObject managementObject = (ManagementObject)GetCurrentManagementObject(enumerator2);
                                // An object is used only when BoxInt(3624) and BoxInt(3510) are
                                // both present and BoxInt(3510) differs from both BoxInt(3540) and
                                // BoxInt(3550).
                                if (GetManagementProperty(managementObject, BoxInt(3624)) == null)
                                {
                                    continue;
                                }
                                if (GetManagementProperty(managementObject, BoxInt(3510)) == null)
                                {
                                    continue;
                                }
                                if (!IsNotEqualText(GetManagementProperty(managementObject, BoxInt(3510)).ToString(), BoxInt(3540)))
                                {
                                    continue;
                                }
                                if (!IsNotEqualText(GetManagementProperty(managementObject, BoxInt(3510)).ToString(), BoxInt(3550)))
                                {
                                    continue;
                                }
                                bool include = true;
                                // A present BoxInt(3466) equal to BoxInt(3644) excludes the
                                // object, while a missing BoxInt(3466) keeps it.
                                if (GetManagementProperty(managementObject, BoxInt(3466)) != null
                                    && IsEqualText(GetManagementProperty(managementObject, BoxInt(3466)).ToString(), BoxInt(3644)))
                                {
                                    include = false;
                                }
                                if (!include)
                                {
                                    continue;
                                }
                                if (GetManagementProperty(managementObject, BoxInt(3678)) == null)
                                {
                                    continue;
                                }
                                // BoxInt(3678) is read again here, and the null test that follows
                                // guards this fresh read.
                                object serial = GetManagementProperty(managementObject, BoxInt(3678));
                                if (serial == null)
                                {
                                    continue;
                                }
                                if (IsEqualText(TrimText(serial.ToString()), string.Empty))
                                {
                                    continue;
                                }
                                // Values whose first character, taken before trimming, equals
                                // ToCharValue(31) are skipped.
                                if (GetCharAt(serial.ToString(), 0) == ToCharValue(31))
                                {
                                    continue;
                                }
                                // The trimmed text is what gets encoded. Values that differ only
                                // in surrounding whitespace give the same key, and the duplicate
                                // check drops the later one.
                                string key = (string)TrimText(serial.ToString());
                                if (GetTextLength(key) <= 0)
                                {
                                    continue;
                                }
                                // This loop has no try per object. An encoded form shorter than 12
                                // bytes throws out of the loop to the nested catch, which ends
                                // this search and skips the second search.
                                byte[] serialBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), key));
                                key = serialBytes[3].ToString((string)BoxInt(3366));
                                key = (string)ConcatTwoStrings(key, serialBytes[11].ToString((string)BoxInt(3366)));
                                key = (string)ToUpperText(key);
                                if (ListContains(UniqueIds, key))
                                {
                                    continue;
                                }
                                AddToList(UniqueIds, key);
                            }
                        }
                        finally
                        {
                            if (enumerator2 != null)
                            {
                                enumerator2.Dispose();
                            }
                        }

                        // The second search uses the same serial tests, but its blank test runs on
                        // untrimmed text. BoxInt(2780) is removed after trimming, so a value made
                        // only of that text fails the length test.
                        managementObjectSearcher = new ManagementObjectSearcher((string)BoxInt(3706));
                        ManagementObjectCollection managementObjectCollection3 = (ManagementObjectCollection)QueryManagementObjects(managementObjectSearcher);
                        ManagementObjectCollection.ManagementObjectEnumerator enumerator3 = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(managementObjectCollection3);
                        try
                        {
                            while (MoveNextManagementObject(enumerator3))
                            {
                                ManagementObject managementObject2 = (ManagementObject)GetCurrentManagementObject(enumerator3);
                                if (GetManagementProperty(managementObject2, BoxInt(3678)) == null)
                                {
                                    continue;
                                }
                                object serial = GetManagementProperty(managementObject2, BoxInt(3678));
                                if (serial == null)
                                {
                                    continue;
                                }
                                if (IsEqualText(serial.ToString(), string.Empty))
                                {
                                    continue;
                                }
                                if (GetCharAt(serial.ToString(), 0) == ToCharValue(31))
                                {
                                    continue;
                                }
                                string key = (string)ReplaceText(TrimText(serial.ToString()), BoxInt(2780), "");
                                if (GetTextLength(key) <= 0)
                                {
                                    continue;
                                }
                                byte[] serialBytes = (byte[])ConvertToObject(EncodeText(GetUnicodeEncoding(), key));
                                key = serialBytes[3].ToString((string)BoxInt(3366));
                                key = (string)ConcatTwoStrings(key, serialBytes[11].ToString((string)BoxInt(3366)));
                                key = (string)ToUpperText(key);
                                if (ListContains(UniqueIds, key))
                                {
                                    continue;
                                }
                                AddToList(UniqueIds, key);
                            }
                        }
                        finally
                        {
                            if (enumerator3 != null)
                            {
                                enumerator3.Dispose();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Returns CachedId when it is non-empty, so the work runs only until a result or the
            /// fallback is stored. CollectIdentifiers is not called here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string ComputeMachineId()
            {
                if (GetTextLength(CachedId) > 0)
                {
                    return (string)CachedId;
                }
                try
                {
                    // The same text goes to both InvokeWithObject and DispatchObject, with
                    // TriggerDispatch between them. The bytes from the second call come first in
                    // the output string.
                    string text = (string)InvokeFourFlagsOne(true, true, true, false);
                    byte[] array = (byte[])InvokeWithObject(text);
                    TriggerDispatch();
                    byte[] array2 = (byte[])DispatchObject(text);
                    text = "";
                    // Each byte is formatted with the BoxInt(3366) format and appended, first the
                    // array2 bytes and then the array bytes.
                    for (int i = 0; i < array2.Length; i++)
                    {
                        text = (string)ConcatTwoStrings(text, array2[i].ToString((string)BoxInt(3366)));
                    }
                    for (int i = 0; i < array.Length; i++)
                    {
                        text = (string)ConcatTwoStrings(text, array[i].ToString((string)BoxInt(3366)));
                    }
                    // The combined text must reach 20 characters. The first 20 are kept and the
                    // rest are dropped.
                    text = (string)SubstringOf(text, 0, 20);
                    // The 20 characters are split into five groups of four joined by BoxInt(3360).
                    // For example, 0123456789ABCDEFGHIJ becomes 0123, 4567, 89AB, CDEF and GHIJ
                    // with the separator between each pair, and IsValidSerial removes that
                    // separator again.
                    string[] value = new string[9];
                    value[0] = (string)SubstringOf(text, 0, 4);
                    value[1] = (string)BoxInt(3360);
                    value[2] = (string)SubstringOf(text, 4, 4);
                    value[3] = (string)BoxInt(3360);
                    value[4] = (string)SubstringOf(text, 8, 4);
                    value[5] = (string)BoxInt(3360);
                    value[6] = (string)SubstringOf(text, 12, 4);
                    value[7] = (string)BoxInt(3360);
                    value[8] = (string)SubstringOf(text, 16, 4);
                    text = (string)ConcatAllStrings(value);
                    CachedId = text;
                }
                catch
                {
                    // Any exception stores BoxInt(4108) as the id. While its length is above zero,
                    // later calls return it and do not retry the computation.
                    CachedId = BoxInt(4108);
                }
                return (string)CachedId;
            }
        }
    }
}
