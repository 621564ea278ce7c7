/*
 * Reads hardware identifiers through WMI and caches each one in a static field, so the queries run
 * at most once per process. ReadDeviceId and ReadDeviceName walk the same instance collection.
 * They keep the first instance whose property values pass a set of exclusion checks, and reduce it
 * to its last backslash-separated segment. ReadDriverPath first tries a serial value on the first
 * query's results. If none qualifies, it matches the collected keys against a second query.
 * GetCachedIdentifier wraps GetSecondaryValue with a fallback value; every query and lookup string
 * comes from ResolveIndexedValue.
 */
using System;
using System.Collections;
using System.Management;

namespace Licensing2
{
    //--------------------------------------------------------------------
    internal sealed partial class CipherHelper
    {
        //--------------------------------------------------------------------
        private static string ReadDeviceId()
        {
            // StateFlag1 is set before any query runs, so a failed or empty lookup is cached too
            // and is not retried on later calls.
            if (StateFlag1 == false)
            {
                StateFlag1 = true;

                try
                {
                    String drive = String.Empty;

                    ManagementClass Disks = new ManagementClass((string)ResolveIndexedValue(3388));
                    ManagementObjectCollection disks = Disks.GetInstances();

                    // The inner try only swallows errors from a single instance. If one throws
                    // after drive was assigned, drive stays non-empty, and the guard below then
                    // skips every later instance, so that value becomes the result.
                    foreach (ManagementObject disk in disks)
                    {
                        try
                        {
                            if (drive == String.Empty)
                            {
                                // Instances lacking this property are skipped without touching
                                // drive.
                                if (disk[(string)ResolveIndexedValue(3422)] == null)
                                    continue;

                                drive = disk[(string)ResolveIndexedValue(3422)].ToString();

                                // Each exclusion check clears drive rather than leaving the loop,
                                // so all checks run before the length test decides whether to keep
                                // this instance.
                                if (drive.Length > 0 && drive.IndexOf((string)ResolveIndexedValue(3448)) >= 0)
                                    drive = "";

                                object mediaValue = disk[(string)ResolveIndexedValue(3466)];
                                // The media value is uppercased before the search, so this match
                                // ignores case; the type comparisons below are exact.
                                if (mediaValue != null && mediaValue.ToString().ToUpper().IndexOf((string)ResolveIndexedValue(3488)) >= 0)
                                    drive = "";

                                object typeValue = disk[(string)ResolveIndexedValue(3510)];
                                if (typeValue != null)
                                {
                                    if (typeValue.ToString() == (string)ResolveIndexedValue(3540))
                                        drive = "";

                                    if (typeValue.ToString() == (string)ResolveIndexedValue(3550))
                                        drive = "";
                                }

                                // The first instance that survives every exclusion ends the scan;
                                // otherwise drive is reset and the next instance is tried.
                                if (drive.Length != 0)
                                    break;

                                drive = String.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (drive == String.Empty)
                        drive = "";

                    StateText1 = drive;

                    if (((drive == null ? -1 : drive.Length)) > 0)
                    {
                        string[] array;
                        // Only the last segment is kept, for example "X\Y\Z" yields "Z", and a
                        // value with no backslash is kept whole.
                        array = (drive).Split('\\');
                        StateText1 = array[array.Length - 1];
                    }
                }
                catch
                {
                    // Any failure in creating or enumerating the collection leaves an empty cached
                    // result.
                    StateText1 = "";
                }
            }

            return (string)StateText1;
        }

        //--------------------------------------------------------------------
        private static string ReadDeviceName()
        {
            // StateFlag2 is set before any query runs, so failures and empty results are cached
            // for the rest of the process.
            if (StateFlag2 == false)
            {
                StateFlag2 = true;

                try
                {
                    String drive = String.Empty;

                    ManagementClass Disks = new ManagementClass((string)ResolveIndexedValue(3388));
                    ManagementObjectCollection disks = Disks.GetInstances();

                    foreach (ManagementObject disk in disks)
                    {
                        try
                        {
                            if (drive == String.Empty)
                            {
                                if (disk[(string)ResolveIndexedValue(3422)] == null)
                                    continue;

                                drive = disk[(string)ResolveIndexedValue(3422)].ToString();

                                if (drive.Length > 0 && drive.IndexOf((string)ResolveIndexedValue(3448)) >= 0)
                                    drive = "";

                                object typeValue = disk[(string)ResolveIndexedValue(3510)];
                                if (typeValue != null)
                                {
                                    if (typeValue.ToString() == (string)ResolveIndexedValue(3540))
                                        drive = "";

                                    if (typeValue.ToString() == (string)ResolveIndexedValue(3550))
                                        drive = "";
                                }

                                // The first instance that passes both type checks and the marker
                                // check ends the scan.
                                if (drive.Length != 0)
                                    break;

                                drive = String.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (drive == String.Empty)
                        drive = "";

                    StateText2 = drive;

                    if (((drive == null ? -1 : drive.Length)) > 0)
                    {
                        string[] array;
                        // As in ReadDeviceId, only the text after the last backslash is cached.
                        array = (drive).Split('\\');
                        StateText2 = array[array.Length - 1];
                    }
                }
                catch
                {
                    StateText2 = "";
                }
            }

            return (string)StateText2;
        }

        //--------------------------------------------------------------------
        private static string ReadDriverPath()
        {
            if (StateFlag3)
            {
                return (string)StateText3;
            }

            // The flag is set before the work, so a later call returns StateText3 as it stands
            // even if this call fails.
            StateFlag3 = true;

            try
            {
                ArrayList acList = new ArrayList();
                ManagementObjectSearcher query = new ManagementObjectSearcher((string)ResolveIndexedValue(3562));

                foreach (ManagementObject queryObj in query.Get())
                {
                    // An object needs both the key property and the type property to be
                    // considered; the type must match neither excluded value.
                    if (queryObj[(string)ResolveIndexedValue(3624)] == null)
                        continue;

                    if (queryObj[(string)ResolveIndexedValue(3510)] == null)
                        continue;

                    if (queryObj[(string)ResolveIndexedValue(3510)].ToString() == (string)ResolveIndexedValue(3540))
                        continue;

                    if (queryObj[(string)ResolveIndexedValue(3510)].ToString() == (string)ResolveIndexedValue(3550))
                        continue;

                    bool flag = true;

                    // Objects whose media value equals this string are dropped entirely and are
                    // not added to acList.
                    if (queryObj[(string)ResolveIndexedValue(3466)] != null
                        && queryObj[(string)ResolveIndexedValue(3466)].ToString() == (string)ResolveIndexedValue(3644))
                    {
                        flag = false;
                    }

                    if (!flag)
                        continue;

                    object serie = queryObj[(string)ResolveIndexedValue(3678)];
                    // A serial counts only if it is non-blank and its first character is not code
                    // 31. That test is made on the untrimmed text, while the trimmed text is what
                    // gets cached.
                    if (serie != null
                        && serie.ToString().Trim() != string.Empty
                        && serie.ToString()[0] != (char)31)
                    {
                        StateText3 = serie.ToString().Trim();
                        return (string)StateText3;
                    }

                    // Objects without a usable serial contribute their key for the second pass, in
                    // enumeration order.
                    acList.Add(queryObj[(string)ResolveIndexedValue(3624)].ToString());
                }

                query = new ManagementObjectSearcher((string)ResolveIndexedValue(3706));
                ManagementObjectCollection queryCollection = query.Get();

                // Keys are tried in the order collected, and each key rescans the whole second
                // result collection.
                foreach (string st in acList)
                {
                    foreach (ManagementObject mo in queryCollection)
                    {
                        if (mo[(string)ResolveIndexedValue(3776)] == null)
                            continue;

                        string reg = mo[(string)ResolveIndexedValue(3776)].ToString();
                        if (reg != st)
                            continue;

                        // A matching object with no serial is skipped so another object with the
                        // same key can still supply one.
                        if (mo[(string)ResolveIndexedValue(3678)] == null)
                            continue;

                        object serial = mo[(string)ResolveIndexedValue(3678)];
                        // A null, empty or code-31 serial on a matching object stops the search
                        // for this key only; the outer loop moves to the next key.
                        if (serial == null)
                            break;

                        if (serial.ToString() == string.Empty)
                            break;

                        if (serial.ToString()[0] == (char)31)
                            break;

                        // The serial is trimmed, then every occurrence of the looked-up substring
                        // is removed before caching.
                        StateText3 = serial.ToString().Trim().Replace((string)ResolveIndexedValue(2780), "");
                        return (string)StateText3;
                    }
                }
            }
            catch
            {
                StateText3 = "";
            }

            // Reached when no serial qualified; it returns an empty string and leaves StateText3
            // unassigned on this path.
            return "";
        }

        //--------------------------------------------------------------------
        private static string GetCachedIdentifier()
        {
            if (StateFlag4 == false)
            {
                // Like the others, the flag is set first, so GetSecondaryValue is called at most
                // once.
                StateFlag4 = true;

                try
                {
                    StateText4 = GetSecondaryValue();
                }
                catch
                {
                    // On any exception, a fixed looked-up value is cached instead of the secondary
                    // value.
                    StateText4 = ResolveIndexedValue(3786);
                }
            }

            return (string)StateText4;
        }
    }
}
