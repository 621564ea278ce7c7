/*
 * Gathers identifying text for the machine through System.Management queries, in four private
 * static methods that each compute a value once and cache it in a static field. Each method sets
 * its boolean flag before doing any work, so every later call returns the cached field, whatever
 * the first attempt stored there. Two methods walk instances of the same management class and keep
 * the first instance whose looked-up value survives a set of filters, reduced to its last
 * backslash segment. A third runs two queries: it reads an address from filtered instances, and
 * otherwise matches collected ids against a second result set. The fourth caches a helper's
 * result, with a fallback text if it throws.
 */
using System;
using System.Collections;
using System.Management;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        [System.Runtime.CompilerServices.MethodImpl
            (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string veSOAMGHuf()
        {
            // Once the flag is set, the cached field is returned unchanged, so the class lookup
            // and the filters below run at most once.
            if (GOKOINfBvY)
            {
                return (string)vLyOvdCbHv;
            }

            // The flag is set before the work, not after, so a first call that fails still marks
            // the value as computed, and later calls get the empty value stored by the catch.
            GOKOINfBvY = true;
            try
            {
                // Holds the current candidate; while it is empty, no instance has been accepted,
                // and that emptiness is what lets the per-instance checks below run.
                string adapterName = string.Empty;
                // The class name comes from the helper with key 47478; SeQO9FcHdk uses the same
                // key, so both methods walk the same instances.
                ManagementClass managementClass = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47478));
                ManagementObjectCollection instances = (ManagementObjectCollection)ffpUT1YadO2f9AmuOxVR(managementClass);
                // The enumerator is released in the finally below, even when the loop exits
                // through break.
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)U9ObGKYaLfNmA8NPHOGT(instances);
                try
                {
                    while (xD8GHfYjgHuoXvTlX0Vk(enumerator))
                    {
                        ManagementObject item = (ManagementObject)HIl0L4Yals6iEiiIWpZa(enumerator);
                        // An exception while reading one instance is swallowed by the empty catch,
                        // and the loop moves on to the next instance instead of abandoning the
                        // search.
                        try
                        {
                            if (aGls6eYjW7cc7iiA0bcX(adapterName, string.Empty))
                            {
                                // Instances whose key 47512 value is missing at either lookup
                                // level are skipped before ToString is reached, rather than
                                // relying on the catch.
                                if (MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512)) == null)
                                {
                                    continue;
                                }

                                if (ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512))) == null)
                                {
                                    continue;
                                }

                                adapterName = ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512))).ToString();
                                // The candidate is rejected (reset to empty) when it is non-empty
                                // and the search helper returns a non-negative result for the key
                                // 47538 text. Each later check can also reset it, so any single
                                // failing filter discards the instance.
                                if (sbqMxCYavlwLrYj7aVit(adapterName) > 0 && wb8lhJYjVYdd9L9oPImu(adapterName, Grxcx8Yaqj5obwNat435(47538)) >= 0)
                                {
                                    adapterName = "";
                                }

                                // Read only when the key 47556 value is present at both levels;
                                // the value passes through a helper and is then searched for the
                                // key 47578 text, and a non-negative result rejects the candidate.
                                // SeQO9FcHdk has no such check; apart from their cache fields,
                                // this is the only difference between the two methods.
                                if (MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47556)) != null
                                    && ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47556))) != null
                                    && wb8lhJYjVYdd9L9oPImu(q2YTOiYjfCdQQsPK140h(ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47556))).ToString()), Grxcx8Yaqj5obwNat435(47578)) >= 0)
                                {
                                    adapterName = "";
                                }

                                // The key 47600 value is compared with the texts for keys 47630
                                // and 47640, and a match with either rejects the candidate.
                                // dWUOud5qkM tests the same key and texts with another helper, and
                                // skips an instance unless both tests hold.
                                if (MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600)) != null
                                    && ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))) != null)
                                {
                                    if (aGls6eYjW7cc7iiA0bcX(ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))).ToString(), Grxcx8Yaqj5obwNat435(47630)))
                                    {
                                        adapterName = "";
                                    }

                                    if (aGls6eYjW7cc7iiA0bcX(ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))).ToString(), Grxcx8Yaqj5obwNat435(47640)))
                                    {
                                        adapterName = "";
                                    }
                                }

                                // A candidate that survived every filter is non-empty here and
                                // ends the loop, so the first accepted instance in enumeration
                                // order wins.
                                if (sbqMxCYavlwLrYj7aVit(adapterName) != 0)
                                {
                                    break;
                                }

                                // A rejected candidate is cleared so that the gate at the top of
                                // the loop lets the next instance be examined.
                                adapterName = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        ILfJVKYjtVRr1j0jODQn(enumerator);
                    }
                }

                if (aGls6eYjW7cc7iiA0bcX(adapterName, string.Empty))
                {
                    adapterName = "";
                }

                // The accepted value is cached first and then narrowed in place.
                vLyOvdCbHv = adapterName;
                if (sbqMxCYavlwLrYj7aVit(vLyOvdCbHv) > 0)
                {
                    // The helper gets a backslash separator, and only the last element of the
                    // returned array is kept. For example, an array of A, B and C caches C.
                    string[] parts = (string[])KH3gsHYjGcR3evPSbFWc(vLyOvdCbHv, new char[] {'\\'});
                    vLyOvdCbHv = parts[parts.Length - 1];
                }
            }
            catch
            {
                // A failure outside the per-instance catch, such as creating or enumerating the
                // class, caches an empty result for all later calls.
                vLyOvdCbHv = "";
            }

            return (string)vLyOvdCbHv;
        }

        /// <summary>
        /// Repeats veSOAMGHuf's search over the same class and keeps the last backslash segment of
        /// the first accepted value, but without the key 47556 filter, so it can accept an instance
        /// that veSOAMGHuf rejects. It uses its own flag and field, so the two cached results are
        /// independent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
            (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string SeQO9FcHdk()
        {
            if (gIjOJ5unCy)
            {
                return (string)ADoOVkRtQu;
            }

            // As in veSOAMGHuf, the flag is set up front, so a failed first call is not retried.
            gIjOJ5unCy = true;
            try
            {
                string adapterName = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47478));
                ManagementObjectCollection instances = (ManagementObjectCollection)ffpUT1YadO2f9AmuOxVR(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)U9ObGKYaLfNmA8NPHOGT(instances);
                try
                {
                    while (xD8GHfYjgHuoXvTlX0Vk(enumerator))
                    {
                        ManagementObject item = (ManagementObject)HIl0L4Yals6iEiiIWpZa(enumerator);
                        try
                        {
                            if (aGls6eYjW7cc7iiA0bcX(adapterName, string.Empty))
                            {
                                if (MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512)) == null)
                                {
                                    continue;
                                }

                                if (ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512))) == null)
                                {
                                    continue;
                                }

                                adapterName = ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47512))).ToString();
                                if (sbqMxCYavlwLrYj7aVit(adapterName) > 0 && wb8lhJYjVYdd9L9oPImu(adapterName, Grxcx8Yaqj5obwNat435(47538)) >= 0)
                                {
                                    adapterName = "";
                                }

                                if (MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600)) != null
                                    && ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))) != null)
                                {
                                    if (aGls6eYjW7cc7iiA0bcX(ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))).ToString(), Grxcx8Yaqj5obwNat435(47630)))
                                    {
                                        adapterName = "";
                                    }

                                    if (aGls6eYjW7cc7iiA0bcX(ATFL3AYazC1Qb2rtdKtJ(MkHbnXYaxJK4Gr9EIoRH(xIaF0tYa4MjOIJouXqNJ(item), Grxcx8Yaqj5obwNat435(47600))).ToString(), Grxcx8Yaqj5obwNat435(47640)))
                                    {
                                        adapterName = "";
                                    }
                                }

                                if (sbqMxCYavlwLrYj7aVit(adapterName) != 0)
                                {
                                    break;
                                }

                                adapterName = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        ILfJVKYjtVRr1j0jODQn(enumerator);
                    }
                }

                if (aGls6eYjW7cc7iiA0bcX(adapterName, string.Empty))
                {
                    adapterName = "";
                }

                ADoOVkRtQu = adapterName;
                if (sbqMxCYavlwLrYj7aVit(ADoOVkRtQu) > 0)
                {
                    string[] parts = (string[])KH3gsHYjGcR3evPSbFWc(ADoOVkRtQu, new char[] {'\\'});
                    ADoOVkRtQu = parts[parts.Length - 1];
                }
            }
            catch
            {
                ADoOVkRtQu = "";
            }

            return (string)ADoOVkRtQu;
        }

        /// <summary>
        /// Looks for an address in two stages. First it reads the address directly from instances
        /// of the key 47652 query. Then, for filtered instances that had no usable address, it
        /// matches their ids against the key 47796 query. The first usable value found is cached
        /// and returned immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
            (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string dWUOud5qkM()
        {
            if (bGROqPPEi3)
            {
                return (string)pkpOHTuy50;
            }

            bGROqPPEi3 = true;
            try
            {
                // Collects the ids (key 47714) of instances that passed the filters but lacked a
                // usable address; these ids drive the second stage.
                ArrayList deviceIds = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)Grxcx8Yaqj5obwNat435(47652));
                ManagementObjectCollection.ManagementObjectEnumerator adapterEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)U9ObGKYaLfNmA8NPHOGT(oguRwpYjiM8lnbRSKpCJ(searcher));
                try
                {
                    while (xD8GHfYjgHuoXvTlX0Vk(adapterEnumerator))
                    {
                        ManagementObject adapter = (ManagementObject)HIl0L4Yals6iEiiIWpZa(adapterEnumerator);
                        // An instance without an id is skipped, because its id is converted with
                        // ToString and queued at the end of the iteration.
                        if (wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47714)) == null)
                        {
                            continue;
                        }

                        if (wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47600)) == null)
                        {
                            continue;
                        }

                        // Unlike the name searches, which reset a candidate on a match, this keeps
                        // an instance only when the helper test holds against both the key 47630
                        // and key 47640 texts.
                        if (!iAfMgAYjv47jyRHlomVY(wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47600)).ToString(), Grxcx8Yaqj5obwNat435(47630)))
                        {
                            continue;
                        }

                        if (!iAfMgAYjv47jyRHlomVY(wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47600)).ToString(), Grxcx8Yaqj5obwNat435(47640)))
                        {
                            continue;
                        }

                        // Instances for which the comparison helper holds between their key 47556
                        // value and the key 47734 text are skipped.
                        if (wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47556)) != null
                            && aGls6eYjW7cc7iiA0bcX(wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47556)).ToString(), Grxcx8Yaqj5obwNat435(47734)))
                        {
                            continue;
                        }

                        // The address (key 47768) is accepted only when three things hold: it is
                        // present, its processed text is not empty, and the helper result for
                        // position 0 differs from the value another helper gives for 31. The
                        // processed text is then cached and returned, which ends both stages.
                        object address = wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47768));
                        if (address != null
                            && !aGls6eYjW7cc7iiA0bcX(n1MLY1YjSwhsIeM8376f(address.ToString()), string.Empty)
                            && ktfZZSYaHduE0NX1GvaG(address.ToString(), 0) != N8UNBIYjhABsXHWRwN1I(31))
                        {
                            pkpOHTuy50 = n1MLY1YjSwhsIeM8376f(address.ToString());
                            return (string)pkpOHTuy50;
                        }

                        // Reaching this point means the address failed those tests, so the id is
                        // queued for the second stage.
                        xkUdjTYjw6OTym9xig36(deviceIds, wVMM4MYjqqUwnXK5avZ3(adapter, Grxcx8Yaqj5obwNat435(47714)).ToString());
                    }
                }
                finally
                {
                    if (adapterEnumerator != null)
                    {
                        ILfJVKYjtVRr1j0jODQn(adapterEnumerator);
                    }
                }

                // The second result set is fetched once and enumerated again from the start for
                // each queued id, in the order the ids were added.
                searcher = new ManagementObjectSearcher((string)Grxcx8Yaqj5obwNat435(47796));
                ManagementObjectCollection configurations = (ManagementObjectCollection)oguRwpYjiM8lnbRSKpCJ(searcher);
                IEnumerator idEnumerator = (IEnumerator)NCByE3Yj3MDrpeiZRqLk(deviceIds);
                try
                {
                    while (TSvtIIYj8AeWCsT5c5Kl(idEnumerator))
                    {
                        string deviceId = (string)tMgyqkYjy8DyVYbKuICJ(idEnumerator);
                        ManagementObjectCollection.ManagementObjectEnumerator configEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)U9ObGKYaLfNmA8NPHOGT(configurations);
                        try
                        {
                            while (xD8GHfYjgHuoXvTlX0Vk(configEnumerator))
                            {
                                ManagementObject configuration = (ManagementObject)HIl0L4Yals6iEiiIWpZa(configEnumerator);
                                // Entries without a key 47866 id cannot be matched and are
                                // skipped; the rest are kept only when the comparison helper holds
                                // against the current id.
                                if (wVMM4MYjqqUwnXK5avZ3(configuration, Grxcx8Yaqj5obwNat435(47866)) == null)
                                {
                                    continue;
                                }

                                string configurationId = wVMM4MYjqqUwnXK5avZ3(configuration, Grxcx8Yaqj5obwNat435(47866)).ToString();
                                if (!aGls6eYjW7cc7iiA0bcX(configurationId, deviceId))
                                {
                                    continue;
                                }

                                if (wVMM4MYjqqUwnXK5avZ3(configuration, Grxcx8Yaqj5obwNat435(47768)) == null)
                                {
                                    continue;
                                }

                                object address = wVMM4MYjqqUwnXK5avZ3(configuration, Grxcx8Yaqj5obwNat435(47768));
                                // An unusable address on the matching entry ends the scan for this
                                // id with break. Control moves to the next queued id instead of
                                // looking for another matching entry.
                                if (address == null
                                    || aGls6eYjW7cc7iiA0bcX(address.ToString(), string.Empty)
                                    || ktfZZSYaHduE0NX1GvaG(address.ToString(), 0) == N8UNBIYjhABsXHWRwN1I(31))
                                {
                                    break;
                                }

                                // The address text goes through the same processing helper as in
                                // the first stage, then through a helper given the key 45742 text
                                // and an empty string; that result is cached and returned.
                                pkpOHTuy50 = pvLQaRYjkX5h2sKRPXyf(n1MLY1YjSwhsIeM8376f(address.ToString()), Grxcx8Yaqj5obwNat435(45742), "");
                                return (string)pkpOHTuy50;
                            }
                        }
                        finally
                        {
                            if (configEnumerator != null)
                            {
                                ILfJVKYjtVRr1j0jODQn(configEnumerator);
                            }
                        }
                    }
                }
                finally
                {
                    // The ArrayList enumerator is released only if it implements IDisposable,
                    // hence the as-cast.
                    IDisposable disposable = idEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        ILfJVKYjtVRr1j0jODQn(disposable);
                    }
                }
            }
            catch
            {
                // A failure in either stage caches an empty value for later calls.
                pkpOHTuy50 = "";
            }

            return "";
        }

        /// <summary>
        /// Caches the result of arfckyYjIvdobIvPhgkH and uses the key 47876 text instead when that
        /// call throws. As in the other methods, the flag is set first, so the call is not repeated
        /// on later calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
            (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string tZFOx8fBx1()
        {
            if (V91OK7PPer)
            {
                return (string)ejROQsWVmA;
            }

            V91OK7PPer = true;
            try
            {
                ejROQsWVmA = arfckyYjIvdobIvPhgkH();
            }
            catch
            {
                ejROQsWVmA = Grxcx8Yaqj5obwNat435(47876);
            }

            return (string)ejROQsWVmA;
        }
    }
}
