/*
 * Reads property values from WMI management classes, whose class and property names all come from
 * gtAYF7AliUSCemwL2Al1 by integer key. Three private scanners walk every instance of the class
 * keyed 74682 and return the first value of one property that RhT7fDAlfZ5L9u7Ix3VI scores nonzero,
 * or "" on any failure. Two lazy accessors cache a helper's result in a static field behind a
 * boolean flag. lD4OyFeUI7 runs three independent queries and adds one sqdQKCkX48PiOv9LrC entry
 * per query, taken from the first instance, to a new b3o82sI3xO4N4RHOHn. The last two methods turn
 * bytes into text: a per-byte formatted string, and a four-byte packing of a date.
 */
using System;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        /// <summary>
        /// Returns the value of the property keyed 75436 from the first instance of class 74682
        /// whose value passes the RhT7fDAlfZ5L9u7Ix3VI check. HEHOo9C3CK and RuoORGrjAk follow the
        /// same steps for property keys 74598 and 75130.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string F8WOPgFf2D()
        {
            string text;
            try
            {
                // text is the running result; every rejected value resets it to string.Empty, so
                // each instance is tested from the same starting state.
                text = string.Empty;
                string text2 = string.Empty;
                // Creating the class, fetching its instance collection or opening the enumerator
                // can throw; the outer catch turns any such failure into "".
                ManagementClass managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74682));
                ManagementObjectCollection managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator);
                        // This inner catch swallows errors from a single instance, so one
                        // unreadable instance does not stop the scan of the rest.
                        try
                        {
                            // Both the property object and its value are checked for null before
                            // ToString is called, so an instance that lacks the property or
                            // reports no value is skipped instead of throwing.
                            if (iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(75436)) != null &&
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(75436))) != null &&
                                c0WjQjAIaDVnfeWdwkMi(text, string.Empty))
                            {
                                text = efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(75436))).ToString();
                                // A nonzero RhT7fDAlfZ5L9u7Ix3VI result ends the scan with this
                                // value; zero discards it. Example: if instance 1 scores zero and
                                // instance 2 scores nonzero, the method returns instance 2's value
                                // and never reads instance 3.
                                if (RhT7fDAlfZ5L9u7Ix3VI(text) != 0) break;

                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // Runs whether the loop breaks, runs out of instances or throws, so the
                    // enumerator is always handed to cMjtgyAIJT1ELP1wagIn before the method
                    // returns.
                    if (enumerator != null) cMjtgyAIJT1ELP1wagIn(enumerator);
                }

                // If the comparison still matches after the scan, for example because the class
                // had no instances or no value scored nonzero, the result is set to the literal
                // "".
                if (c0WjQjAIaDVnfeWdwkMi(text, string.Empty)) text = "";

                text2 = text;
                return text2;
            }
            catch
            {
                // Any failure outside the per-instance block yields "", so callers never see an
                // exception from this method.
                return "";
            }
        }

        /// <summary>
        /// Lazily caches the result of pFUAXxAWrK8CLA719qY7 in AG5i2IykyR. The flag ljKidAGlfX is
        /// set only after the call returns, so if the helper throws, the flag stays false and the
        /// next call tries again. A null result is cached like any other value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string XQ9ONmcrQO()
        {
            if (!ljKidAGlfX) AG5i2IykyR = pFUAXxAWrK8CLA719qY7();

            ljKidAGlfX = true;
            return (string)AG5i2IykyR;
        }

        /// <summary>
        /// Same scan as F8WOPgFf2D for the property keyed 74598, the same key that every lD4OyFeUI7
        /// entry records first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string HEHOo9C3CK()
        {
            string text;
            try
            {
                text = string.Empty;
                string text2 = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74682));
                ManagementObjectCollection managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator);
                        try
                        {
                            // Here the comparison on text is tested before the property lookups.
                            // In C#, && stops at the first false operand, so when it fails the
                            // lookups are skipped.
                            if (c0WjQjAIaDVnfeWdwkMi(text, string.Empty) &&
                                iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74598)) != null &&
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74598))) != null)
                            {
                                text = efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74598))).ToString();
                                if (RhT7fDAlfZ5L9u7Ix3VI(text) != 0) break;

                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (enumerator != null) cMjtgyAIJT1ELP1wagIn(enumerator);
                }

                if (c0WjQjAIaDVnfeWdwkMi(text, string.Empty)) text = "";

                text2 = text;
                return text2;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Lazily caches the result of AU7mBeAWOYuwaZfdd1OD in dqqiEprfZP behind the flag
        /// Tb2i8JEW5H. A call that throws leaves the flag unset, so it is retried on the next use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string hIVOWR45mD()
        {
            if (!Tb2i8JEW5H) dqqiEprfZP = AU7mBeAWOYuwaZfdd1OD();

            Tb2i8JEW5H = true;
            return (string)dqqiEprfZP;
        }

        /// <summary>
        /// Same scan as F8WOPgFf2D for the property keyed 75130, returning "" when nothing
        /// qualifies or the query fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string RuoORGrjAk()
        {
            string text;
            try
            {
                text = string.Empty;
                string text2 = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74682));
                ManagementObjectCollection managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator);
                        try
                        {
                            if (c0WjQjAIaDVnfeWdwkMi(text, string.Empty) &&
                                iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(75130)) != null &&
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(75130))) != null)
                            {
                                text = efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                        gtAYF7AliUSCemwL2Al1(75130)))
                                    .ToString();
                                if (RhT7fDAlfZ5L9u7Ix3VI(text) != 0) break;

                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (enumerator != null) cMjtgyAIJT1ELP1wagIn(enumerator);
                }

                if (c0WjQjAIaDVnfeWdwkMi(text, string.Empty)) text = "";

                text2 = text;
                return text2;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a b3o82sI3xO4N4RHOHn from up to three WMI queries. Each query is wrapped in its
        /// own try with an empty catch, so a failing query drops only its own entry and the later
        /// queries still run. The result is always a non-null object that may hold zero to three
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static b3o82sI3xO4N4RHOHn lD4OyFeUI7()
        {
            sqdQKCkX48PiOv9LrC entry = default;
            sqdQKCkX48PiOv9LrC entry2 = default;
            sqdQKCkX48PiOv9LrC entry3 = default;
            b3o82sI3xO4N4RHOHn result = new b3o82sI3xO4N4RHOHn();
            ManagementObjectCollection managementObjectCollection = null;
            ManagementClass managementClass = null;
            try
            {
                // First query: class keyed 74562, producing an entry named by key 74586 that
                // records properties 74598, 74626 and 74644.
                managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74562));
                managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator);
                        // Each record gets exactly one hrAqmGAIbUvVpP2JUYhh call per property key,
                        // with the value's text or "" when the value is null. The fourth argument
                        // is always "".
                        entry = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74586));
                        // Unlike the string scanners, the property object returned by
                        // iDx8RZAIDJOwx2FtOU9G is not null-checked before efqEIgAIE8vBSrovC8OI is
                        // applied to it. If that throws, the empty catch drops this query's entry.
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                            gtAYF7AliUSCemwL2Al1(74598))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), "", "");
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                            gtAYF7AliUSCemwL2Al1(74626))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74626),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74626))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74626), "", "");
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                            gtAYF7AliUSCemwL2Al1(74644))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74644),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject),
                                    gtAYF7AliUSCemwL2Al1(74644))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74644), "", "");
                        // The entry is passed to IfbekpAIuSrY47oEV0Pu together with what
                        // PiIyJZAIjj0Q2vx315jp returns for result. This happens only after all its
                        // properties are set.
                        IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(result), entry);
                        // Only the first instance is used. A class with no instances adds no
                        // entry, because the loop body never runs.
                        break;
                    }
                }
                finally
                {
                    if (enumerator != null) cMjtgyAIJT1ELP1wagIn(enumerator);
                }
            }
            catch
            {
            }

            // Second query: the same class 74682 that the string scanners read, producing an entry
            // named by key 74716 with only property 74598.
            try
            {
                managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74682));
                managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator2 =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator2))
                    {
                        ManagementObject managementObject2 = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator2);
                        entry2 = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74716));
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject2),
                            gtAYF7AliUSCemwL2Al1(74598))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry2, gtAYF7AliUSCemwL2Al1(74598),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject2),
                                    gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry2, gtAYF7AliUSCemwL2Al1(74598), "", "");
                        IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(result), entry2);
                        break;
                    }
                }
                finally
                {
                    if (enumerator2 != null) cMjtgyAIJT1ELP1wagIn(enumerator2);
                }
            }
            catch
            {
            }

            // Third query: class keyed 74730, producing an entry named by key 74764 that records
            // properties 74598, 788 and 74786.
            try
            {
                managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74730));
                managementObjectCollection =
                    (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator3 =
                    (ManagementObjectCollection.ManagementObjectEnumerator)
                    KwIqiHAITY8EDCafRdPI(managementObjectCollection);
                try
                {
                    while (TUOyuxAInVEMFmhgOmEQ(enumerator3))
                    {
                        ManagementObject managementObject3 = (ManagementObject)kSpoCkAI4ZugcBy050kr(enumerator3);
                        entry3 = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74764));
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                            gtAYF7AliUSCemwL2Al1(74598))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(74598),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                                    gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(74598), "", "");
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                            gtAYF7AliUSCemwL2Al1(788))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(788),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                                    gtAYF7AliUSCemwL2Al1(788))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(788), "", "");
                        if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                            gtAYF7AliUSCemwL2Al1(74786))) != null)
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(74786),
                                efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject3),
                                    gtAYF7AliUSCemwL2Al1(74786))).ToString(), "");
                        else
                            hrAqmGAIbUvVpP2JUYhh(entry3, gtAYF7AliUSCemwL2Al1(74786), "", "");
                        IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(result), entry3);
                        break;
                    }
                }
                finally
                {
                    if (enumerator3 != null) cMjtgyAIJT1ELP1wagIn(enumerator3);
                }
            }
            catch
            {
            }

            // Entries are added in query order, so a query that succeeds always appears after any
            // successful query that ran before it.
            return result;
        }

        /// <summary>
        /// Concatenates, in array order, each byte from B3RO0Z0PQw formatted with the format string
        /// keyed 75454, using i9cADqAlz16U6Q4uoJJe. An empty array gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetEncodedString()
        {
            byte[] array = B3RO0Z0PQw();
            string text = "";
            // Each pass combines the text built so far with the formatted byte, so the output
            // length grows with the array length.
            for (int index = 0; index < array.Length; index++)
                text = (string)i9cADqAlz16U6Q4uoJJe(text,
                    array[index].ToString((string)gtAYF7AliUSCemwL2Al1(75454)));

            return text;
        }

        /// <summary>
        /// Packs a date into four bytes and returns the string GNhXTfAI90l3rKaMNSFT produces from
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeDate(DateTime date)
        {
            byte[] array = new byte[4];
            // The year is formatted with the format keyed 75462. That text goes to
            // uVk5pyAWKdF8GNljuOFN twice, with arguments (0, 2) for byte 0 and (2, 2) for byte 1,
            // and each result is converted by AKMeNhAWBsbkrbJAOn1r.
            array[0] = AKMeNhAWBsbkrbJAOn1r(uVk5pyAWKdF8GNljuOFN(date.Year.ToString((string)gtAYF7AliUSCemwL2Al1(75462)),
                0, 2));
            array[1] = AKMeNhAWBsbkrbJAOn1r(uVk5pyAWKdF8GNljuOFN(date.Year.ToString((string)gtAYF7AliUSCemwL2Al1(75462)),
                2, 2));
            // Month is always 1 to 12 and day 1 to 31, so both are small enough for a byte.
            array[2] = Fba3g2AWLZWRMGO7eOcc(date.Month);
            array[3] = Fba3g2AWLZWRMGO7eOcc(date.Day);
            return (string)GNhXTfAI90l3rKaMNSFT(array);
        }
    }
}
