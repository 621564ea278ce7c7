/*
 * Reads hardware identifiers through System.Management and keeps each result in a static field
 * with its own boolean flag, so later calls return the stored value instead of querying again.
 * Query strings, property names and comparison values are all fetched from gtAYF7AliUSCemwL2Al1 by
 * numeric key and cast to string. Each lookup swallows exceptions, so callers get an empty string
 * or the stored value rather than an error, except GetCachedSystemId, which has no handler.
 * GetInstallationKey and GetMachineKey join the results of other helpers with one shared separator
 * into composite keys.
 */
using System;
using System.Collections;
using System.Management;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetBoardSerial()
        {
            // The flag is set before the try block, so the two queries run at most once even if
            // they throw.
            if (eLwOrJqikr)
            {
                return (string)Db0OkUCpw9;
            }
            eLwOrJqikr = true;
            try
            {
                // First pass: from the first query's results, collect the key property of every
                // object whose second property is present and differs from both excluded values.
                ArrayList productIds = new ArrayList();
                foreach (ManagementObject product in new ManagementObjectSearcher((string)gtAYF7AliUSCemwL2Al1(75014)).Get())
                {
                    if (product[(string)gtAYF7AliUSCemwL2Al1(75076)] == null)
                    {
                        continue;
                    }
                    if (product[(string)gtAYF7AliUSCemwL2Al1(74962)] == null)
                    {
                        continue;
                    }
                    if (product[(string)gtAYF7AliUSCemwL2Al1(74962)].ToString() == (string)gtAYF7AliUSCemwL2Al1(74992))
                    {
                        continue;
                    }
                    if (product[(string)gtAYF7AliUSCemwL2Al1(74962)].ToString() == (string)gtAYF7AliUSCemwL2Al1(75002))
                    {
                        continue;
                    }
                    productIds.Add(product[(string)gtAYF7AliUSCemwL2Al1(75076)].ToString());
                }
                // Second pass: for each collected key in order, scan the second query's objects
                // for one whose matching property equals that key. The collection is enumerated
                // again for every key.
                ManagementObjectCollection boards = new ManagementObjectSearcher((string)gtAYF7AliUSCemwL2Al1(75158)).Get();
                foreach (string productId in productIds)
                {
                    foreach (ManagementObject board in boards)
                    {
                        if (board[(string)gtAYF7AliUSCemwL2Al1(75228)] == null)
                        {
                            continue;
                        }
                        if (board[(string)gtAYF7AliUSCemwL2Al1(75228)].ToString() != productId)
                        {
                            continue;
                        }
                        if (board[(string)gtAYF7AliUSCemwL2Al1(75130)] == null)
                        {
                            continue;
                        }
                        object serial = board[(string)gtAYF7AliUSCemwL2Al1(75130)];
                        if (serial == null)
                        {
                            // A missing, empty or rejected serial ends the scan for this key only,
                            // and the outer loop moves on to the next collected key.
                            break;
                        }
                        if (serial.ToString() == string.Empty)
                        {
                            break;
                        }
                        // A serial whose first character equals the character from
                        // kOiu46AWH8t3g73pT9kc(31) is rejected.
                        if (serial.ToString()[0] == kOiu46AWH8t3g73pT9kc(31))
                        {
                            break;
                        }
                        // The first accepted serial is passed through FNPqP4AIzZGKy6s3pIbE, stored
                        // and returned, which ends both loops.
                        Db0OkUCpw9 = FNPqP4AIzZGKy6s3pIbE(serial.ToString());
                        return (string)Db0OkUCpw9;
                    }
                }
            }
            catch
            {
                // On any exception the stored value becomes "", so later calls return "" through
                // the early exit.
                Db0OkUCpw9 = "";
            }
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetMacAddress()
        {
            // The flag is set after the try/catch whether or not the scan succeeded, so a failed
            // scan is not retried.
            if (!NYEOUbYss2)
            {
                try
                {
                    string address = string.Empty;
                    ManagementClass adapters = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74730));
                    ManagementObjectCollection instances = adapters.GetInstances();
                    // Takes the first instance whose property value is non-empty. A per-instance
                    // exception, such as a missing property or a null Value, is swallowed and the
                    // scan continues with the next instance.
                    foreach (ManagementObject adapter in instances)
                    {
                        if (address == string.Empty)
                        {
                            try
                            {
                                address = adapter.Properties[(string)gtAYF7AliUSCemwL2Al1(74786)].Value.ToString();
                                if (address.Length != 0)
                                    break;
                                address = string.Empty;
                            }
                            catch
                            { }
                        }
                    }
                    kWSOMuPZKS = address;
                }
                catch
                { }

                NYEOUbYss2 = true;
            }
            if ((string)kWSOMuPZKS == string.Empty)
                kWSOMuPZKS = "";
            return (string)kWSOMuPZKS;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetProcessorId()
        {
            if (!sDOOsmiyUI)
            {
                string processorId = string.Empty;
                try
                {
                    if (processorId == string.Empty)
                    {
                        ManagementClass processors = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(75272));
                        ManagementObjectCollection instances = processors.GetInstances();
                        foreach (ManagementObject processor in instances)
                        {
                            if (processorId == string.Empty)
                            {
                                try
                                {
                                    // The property is fetched with the same lookup key (75130) as
                                    // the serial property in GetBoardSerial.
                                    string value = processor.Properties[(string)gtAYF7AliUSCemwL2Al1(75130)].Value.ToString();
                                    // The first instance with a non-empty value wins; an empty
                                    // value resets processorId so the next instance is tried.
                                    processorId = value;
                                    if (processorId.Length != 0)
                                        break;
                                    processorId = string.Empty;
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
                catch { }
                // Stored even when still empty, so a machine with no readable value returns "" on
                // every later call without querying again.
                MjYOYq16vP = processorId;
                sDOOsmiyUI = true;
            }
            if ((string)MjYOYq16vP == string.Empty)
            {
                MjYOYq16vP = "";
            }
            return (string)MjYOYq16vP;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadDeviceId()
        {
            if (!J2AOzYwnhZ)
            {
                try
                {
                    string deviceId = string.Empty;
                    ManagementClass devices = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(75314));
                    ManagementObjectCollection instances = devices.GetInstances();
                    // The check at the top of the loop stops the scan on the iteration after a
                    // value has been found, so the first qualifying instance wins.
                    foreach (ManagementObject device in instances)
                    {
                        if (deviceId != string.Empty)
                        {
                            break;
                        }
                        try
                        {
                            // An instance qualifies only when its flag property is present and
                            // true and its value property is non-null. If the flag is not a bool,
                            // the cast throws and the catch skips that instance.
                            if (device[(string)gtAYF7AliUSCemwL2Al1(75384)] != null)
                            {
                                if ((bool)device[(string)gtAYF7AliUSCemwL2Al1(75384)] && device[(string)gtAYF7AliUSCemwL2Al1(75406)] != null)
                                {
                                    deviceId = device[(string)gtAYF7AliUSCemwL2Al1(75406)].ToString();
                                    // Every occurrence of the looked-up substring is removed, so
                                    // for example if that substring were "-", then "AB-12-CD"
                                    // would become "AB12CD".
                                    deviceId = deviceId.Replace((string)gtAYF7AliUSCemwL2Al1(75430), "");
                                }
                            }
                        }
                        catch { }
                    }
                    ko5OGn97SO = deviceId;
                }
                catch
                { }

                J2AOzYwnhZ = true;
            }
            if ((string)ko5OGn97SO == string.Empty)
                ko5OGn97SO = "";
            return (string)ko5OGn97SO;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ResolveDeviceId()
        {
            if (!RN9i0cTJvc)
            {
                try
                {
                    // A value from Kgn3hGAW1SLmZyxf4bAh takes priority. The WMI scan below runs
                    // only when it returns an empty string.
                    string deviceId = (string)Kgn3hGAW1SLmZyxf4bAh();
                    if (deviceId.Length == 0)
                    {
                        deviceId = string.Empty;
                        ManagementClass devices = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(75314));
                        ManagementObjectCollection instances = devices.GetInstances();
                        foreach (ManagementObject device in instances)
                        {
                            if (deviceId != string.Empty)
                            {
                                break;
                            }
                            try
                            {
                                if (device[(string)gtAYF7AliUSCemwL2Al1(75384)] != null)
                                {
                                    // Unlike ReadDeviceId, an instance must also have a non-empty
                                    // value. That value passes through t9HAeiAIVihs2ndoZ3M3 before
                                    // the substring is removed.
                                    if (!(bool)device[(string)gtAYF7AliUSCemwL2Al1(75384)])
                                        continue;
                                    if (device[(string)gtAYF7AliUSCemwL2Al1(75406)] == null)
                                        continue;
                                    if (device[(string)gtAYF7AliUSCemwL2Al1(75406)].ToString().Length <= 0)
                                        continue;
                                    deviceId = (string)t9HAeiAIVihs2ndoZ3M3(device[(string)gtAYF7AliUSCemwL2Al1(75406)].ToString());
                                    deviceId = deviceId.Replace((string)gtAYF7AliUSCemwL2Al1(75430), "");
                                }
                            }
                            catch { }
                        }
                    }
                    // If Kgn3hGAW1SLmZyxf4bAh returned null, the Length check throws, this
                    // assignment is skipped and the stored field keeps its previous value, while
                    // the flag below is still set.
                    DnWi1ATGNY = deviceId;
                }
                catch
                { }

                RN9i0cTJvc = true;
            }
            if ((string)DnWi1ATGNY == string.Empty)
                DnWi1ATGNY = "";
            return (string)DnWi1ATGNY;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetInstallationKey()
        {
            if (!qTliiAtVpE)
            {
                try
                {
                    // Joins the results of m4QTb2AWo7ldcueAVmee and WLR5CXAWZK6091Uan8dw with the
                    // separator from key 74812. String.Concat treats a null part as empty, so for
                    // parts "A" and "B" and separator "|" the result is "A|B".
                    YoviO7e9iI = String.Concat((string)m4QTb2AWo7ldcueAVmee(), (string)gtAYF7AliUSCemwL2Al1(74812), (string)WLR5CXAWZK6091Uan8dw());
                }
                catch
                { }

                qTliiAtVpE = true;
            }
            if ((string)YoviO7e9iI == string.Empty)
                YoviO7e9iI = "";
            return (string)YoviO7e9iI;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetMachineKey()
        {
            if (!r8HipuDBMB)
            {
                try
                {
                    // Builds three helper results separated by the same separator as
                    // GetInstallationKey, so this key begins with that key's text followed by one
                    // more separator and the result of o9cScYAWstv3ISs2Vcc6.
                    string[] parts = new string[5];
                    parts[0] = (string)m4QTb2AWo7ldcueAVmee();
                    parts[1] = (string)gtAYF7AliUSCemwL2Al1(74812);
                    parts[2] = (string)WLR5CXAWZK6091Uan8dw();
                    parts[3] = (string)gtAYF7AliUSCemwL2Al1(74812);
                    parts[4] = (string)o9cScYAWstv3ISs2Vcc6();
                    zXWi76Ap6X = String.Concat(parts);
                }
                catch
                { }

                r8HipuDBMB = true;
            }
            if ((string)zXWi76Ap6X == string.Empty)
                zXWi76Ap6X = "";
            return (string)zXWi76Ap6X;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedSystemId()
        {
            // There is no try block here, so an exception from w43uYEAWpL707cECcyyw propagates,
            // the flag stays false and the next call tries again.
            if (!ceei3PEO7C)
            {
                acdiBm5M0Z = w43uYEAWpL707cECcyyw();
                ceei3PEO7C = true;
            }
            return (string)acdiBm5M0Z;
        }
    }
}
