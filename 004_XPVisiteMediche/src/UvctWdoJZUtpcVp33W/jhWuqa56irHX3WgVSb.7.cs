/*
 * Builds fingerprint fragments from values read on this machine and checks a supplied key against
 * them. bWniwOdfWt does its work at most once, guarded by the static flag G56iTDr1HZ. It hashes
 * several inputs, some of them read through System.Management WMI queries, and keeps two bytes of
 * each hash as a fragment. Two fragments go into GGKiRNhlac and Q9uiy6QLGK, and the rest are
 * collected in CiLiXxvhRi and BBEiSLy6vx. MatchesMachineKey turns its source into a key and
 * compares four slices of it against those four fields in that order, with one flag enabling each
 * comparison, so the fields need to be filled before its checks can match.
 */
using System;
using DevExpress.ExpressApp.Updating;
using System.Security.Cryptography;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Model;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.Persistent.Base;
using System.Runtime.CompilerServices;
namespace UvctWdoJZUtpcVp33W
{
    using System.Management;

    internal sealed partial class jhWuqa56irHX3WgVSb
    {

        internal partial class hTWYV7P7VJXHUvMv3I
        {
            /// <summary>
            /// Forwards to fITq9AAWdZwupp2PJP6O with the arguments reversed, second before first,
            /// and zero for both trailing arguments.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void iewin9Hw0U(object first, object second)
            {
                fITq9AAWdZwupp2PJP6O(second, first, 0, 0);
            }

            /// <summary>
            /// Returns true only when source is non-null, its key passes the length guard and every
            /// enabled slice check passes; a false flag skips its check, so with all four flags
            /// false any source whose key is long enough returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool MatchesMachineKey(object source, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth)
            {
                if(source != null)
                {
                    // The key comes from source through three helper calls; the middle one takes a
                    // string from WAoWY9AWeiC2mlvMGOdN and an empty string, the same call shape
                    // bWniwOdfWt applies to adapter values and route entries.
                    String key = (String)KX3yu7AW5t8db9BGFyuL(YvVKvgAWXU8F9NTk3LXy(VWhOgxAWvp77xeKaYLtJ(source), WAoWY9AWeiC2mlvMGOdN(74812), ""));

                    // Slices are taken at offsets 0, 4, 8 and 12 with count 4, reaching the
                    // sixteenth character, so a key measuring below 16 returns false here before
                    // any slice is taken, even with every flag off.
                    if(yxppNJAWaK2rbiB9GP9x(key) >= 16)
                    {

                        // DGKdF6AWgFwEu6CxW7Xe runs only after the length guard passes and before
                        // any slice is compared.
                        DGKdF6AWgFwEu6CxW7Xe();
                    }
                    else
                    {
                        return false;
                    }

                    if(checkFirst)
                    {
                        // The first slice is tested against the single fragment GGKiRNhlac, and a
                        // true result from KAFyCWAWVxL5iFSwQb4B rejects the key.
                        if(KAFyCWAWVxL5iFSwQb4B(CC60cgAWMfn2xUK6YPbA(key, 0, 4), GGKiRNhlac))
                        {
                            return false;
                        }

                    }
                    if(checkSecond)
                    {
                        // The second slice must satisfy M9bcsxAWCkIZXMN4GOoo with CiLiXxvhRi, the
                        // same test bWniwOdfWt applies before adding to that collection, so any
                        // fragment collected there can match.
                        if(!M9bcsxAWCkIZXMN4GOoo(CiLiXxvhRi, CC60cgAWMfn2xUK6YPbA(key, 4, 4)))
                        {
                            return false;
                        }

                    }
                    if(checkThird)
                    {
                        // Mirrors the first check, but with the third slice and the fragment
                        // Q9uiy6QLGK.
                        if(KAFyCWAWVxL5iFSwQb4B(CC60cgAWMfn2xUK6YPbA(key, 8, 4), Q9uiy6QLGK))
                        {
                            return false;
                        }

                    }
                    if(checkFourth)
                    {
                        // Mirrors the second check, but with the fourth slice and BBEiSLy6vx, the
                        // collection filled from the last group of inputs in bWniwOdfWt.
                        if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, CC60cgAWMfn2xUK6YPbA(key, 12, 4)))
                        {
                            return false;
                        }

                    }
                }
                else
                {
                    // A null source returns false without reading any field or calling
                    // DGKdF6AWgFwEu6CxW7Xe.
                    return false;
                }

                return true;


            }

            /// <summary>
            /// Every fragment here is built the same way: hash the input, format byte 3 and byte 11
            /// with one format string, join the two with b5550HAW3GpnZJbkBNBJ and pass the result
            /// through VWhOgxAWvp77xeKaYLtJ; each hash therefore needs at least 12 bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void bWniwOdfWt()
            {
                // The flag is set before any work, so a call that throws partway still leaves it
                // true, and later calls return at once with whatever was filled so far.
                if(G56iTDr1HZ)
                {
                    return;
                }

                G56iTDr1HZ = true;

                // These two hashes sit outside any try block, so an exception here leaves the
                // method and none of the collection steps below run.
                byte[] firstHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), Tfg0RTAWilCW5o3IOd1v()));
                GGKiRNhlac = firstHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                GGKiRNhlac = b5550HAW3GpnZJbkBNBJ(GGKiRNhlac, firstHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                GGKiRNhlac = VWhOgxAWvp77xeKaYLtJ(GGKiRNhlac);

                byte[] secondHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), VrLApAAdHevYZw4m35eV()));
                Q9uiy6QLGK = secondHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                Q9uiy6QLGK = b5550HAW3GpnZJbkBNBJ(Q9uiy6QLGK, secondHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                Q9uiy6QLGK = VWhOgxAWvp77xeKaYLtJ(Q9uiy6QLGK);

                // Each source below has its own try block, so a failure in one keeps the fragments
                // already added from earlier sources.
                try
                {
                    string value = (string)ReGP16AdAOuo1WIPTnCa();

                    // The value is used only when it is non-null, measures exactly 12 and passes
                    // KAFyCWAWVxL5iFSwQb4B against the lookup string; the adapter values below
                    // face the same three filters.
                    if(value != null)
                        if(yxppNJAWaK2rbiB9GP9x(value) == 12)
                        {
                            if(KAFyCWAWVxL5iFSwQb4B(value, WAoWY9AWeiC2mlvMGOdN(75532)))
                            {
                                byte[] valueHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), value));
                                String fragment = valueHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                                fragment = (string)b5550HAW3GpnZJbkBNBJ(fragment, valueHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                                fragment = (string)VWhOgxAWvp77xeKaYLtJ(fragment);

                                // Jd9ZoqAdUAQcdh92PrMJ is called only when M9bcsxAWCkIZXMN4GOoo is
                                // false for the pair, so a fragment that test already reports for
                                // CiLiXxvhRi is not passed again.
                                if(!M9bcsxAWCkIZXMN4GOoo(CiLiXxvhRi, fragment))
                                {
                                    Jd9ZoqAdUAQcdh92PrMJ(CiLiXxvhRi, fragment);
                                }

                            }
                        }

                }
                catch
                {

                }


                try
                {
                    // Walks the instances of a WMI class; the property value read from each
                    // instance goes through the same filters and fragment steps as the value above
                    // and ends up in CiLiXxvhRi.
                    ManagementClass adapterClass = new ManagementClass((string)WAoWY9AWeiC2mlvMGOdN(75314));
                    ManagementObjectCollection adapters = (ManagementObjectCollection)emQFKxAdqAHmM1yfjLKO(adapterClass);
                    ManagementObjectCollection.ManagementObjectEnumerator adapterEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)UoZnuhAdxQQtxloCmU2n(adapters);
                    try
                    {
                        while(fqfZeeAdGHD3DkCGDZbj(adapterEnumerator))
                        {
                            ManagementObject adapter = (ManagementObject)VD8Q8QAdhs03rp12m8wI(adapterEnumerator);
                            // This try covers one instance at a time, so a failing instance is
                            // skipped and the loop moves on to the next.
                            try
                            {
                                // Instances whose property is null are skipped before ToString is
                                // called on it, since calling ToString on null would throw.
                                if(MXi49HAd27iHyZylt8gR(adapter, WAoWY9AWeiC2mlvMGOdN(75406)) != null)
                                {
                                    // The property text passes through VWhOgxAWvp77xeKaYLtJ and
                                    // then YvVKvgAWXU8F9NTk3LXy before it is measured, so the
                                    // length-12 test applies to that result and not to the raw
                                    // property.
                                    string address = (string)YvVKvgAWXU8F9NTk3LXy(VWhOgxAWvp77xeKaYLtJ(MXi49HAd27iHyZylt8gR(adapter, WAoWY9AWeiC2mlvMGOdN(75406)).ToString()), WAoWY9AWeiC2mlvMGOdN(75430), "");

                                    if(yxppNJAWaK2rbiB9GP9x(address) == 12)
                                        if(KAFyCWAWVxL5iFSwQb4B(address, WAoWY9AWeiC2mlvMGOdN(75532)))
                                        {
                                            byte[] addressHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), address));
                                            string fragment = addressHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                                            fragment = (string)b5550HAW3GpnZJbkBNBJ(fragment, addressHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                                            fragment = (string)VWhOgxAWvp77xeKaYLtJ(fragment);

                                            if(!M9bcsxAWCkIZXMN4GOoo(CiLiXxvhRi, fragment))
                                            {
                                                Jd9ZoqAdUAQcdh92PrMJ(CiLiXxvhRi, fragment);
                                            }
                                        }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    finally
                    {
                        // The enumerator goes to dVb3KHAd1FrZatiCJXHD in finally, so that call
                        // runs whether the loop ends normally or through an exception.
                        if(adapterEnumerator != null)
                        {
                            dVb3KHAd1FrZatiCJXHD(adapterEnumerator);
                        }
                    }
                }
                catch
                {

                }

                // The inputs from GjwlerAdolqwA4R7WA2N, Q4WfUbAdZX2MtRHGPsKD and
                // J8n58rAdsDvqGyl2AIVa feed BBEiSLy6vx with no length filter; if any of them
                // throws, the rest of this block is skipped, including both WMI queries.
                try
                {
                    byte[] bm = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), GjwlerAdolqwA4R7WA2N()));
                    string by = bm[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                    by = (string)b5550HAW3GpnZJbkBNBJ(by, bm[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                    by = (string)VWhOgxAWvp77xeKaYLtJ(by);

                    if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, by))
                    {
                        Jd9ZoqAdUAQcdh92PrMJ(BBEiSLy6vx, by);
                    }

                    // Second of the three direct inputs, built and added exactly like the first.
                    byte[] cl = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), Q4WfUbAdZX2MtRHGPsKD()));
                    string @do = cl[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                    @do = (string)b5550HAW3GpnZJbkBNBJ(@do, cl[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                    @do = (string)VWhOgxAWvp77xeKaYLtJ(@do);

                    if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, @do))
                    {
                        Jd9ZoqAdUAQcdh92PrMJ(BBEiSLy6vx, @do);
                    }

                    // Third direct input, handled the same way; after it, the WMI queries add
                    // their fragments to the same collection.
                    byte[] dt = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), J8n58rAdsDvqGyl2AIVa()));
                    string gu = dt[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                    gu = (string)b5550HAW3GpnZJbkBNBJ(gu, dt[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                    gu = (string)VWhOgxAWvp77xeKaYLtJ(gu);

                    if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, gu))
                    {
                        Jd9ZoqAdUAQcdh92PrMJ(BBEiSLy6vx, gu);
                    }

                    // The inner try keeps a failing WMI query from undoing anything: the three
                    // fragments above stay in BBEiSLy6vx.
                    try
                    {
                        // Declared once outside the loop, but every record that gets this far sets
                        // it true before the veto check, so a value left by an earlier record
                        // never carries over.
                        bool useGateway = false;
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)WAoWY9AWeiC2mlvMGOdN(75014));
                        ManagementObjectCollection.ManagementObjectEnumerator configEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)UoZnuhAdxQQtxloCmU2n(uF02xFAd6mYopgfnFlRi(searcher));
                        try
                        {
                            while(fqfZeeAdGHD3DkCGDZbj(configEnumerator))
                            {
                                ManagementObject config = (ManagementObject)VD8Q8QAdhs03rp12m8wI(configEnumerator);

                                // A record is considered only when both looked-up properties are
                                // present and the second one's text passes two
                                // KAFyCWAWVxL5iFSwQb4B tests, each against its own lookup string;
                                // failing any of these skips the record.
                                if(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(75076)) == null)
                                {
                                    continue;
                                }

                                if(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(74962)) == null)
                                {
                                    continue;
                                }

                                if(!KAFyCWAWVxL5iFSwQb4B(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(74962)).ToString(), WAoWY9AWeiC2mlvMGOdN(74992)))
                                {
                                    continue;
                                }

                                if(!KAFyCWAWVxL5iFSwQb4B(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(74962)).ToString(), WAoWY9AWeiC2mlvMGOdN(75002)))
                                {
                                    continue;
                                }

                                useGateway = true;

                                // A third property, when present, can veto the record: if
                                // qcakPFAdpU3Bnthc54yv holds for its text and a fixed string,
                                // useGateway goes back to false and the record is skipped.
                                if(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(74918)) != null)
                                {
                                    if(qcakPFAdpU3Bnthc54yv(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(74918)).ToString(), WAoWY9AWeiC2mlvMGOdN(75096)))
                                    {
                                        useGateway = false;
                                    }
                                }

                                if(!useGateway)
                                {
                                    continue;
                                }

                                // The value needs non-empty text after KX3yu7AW5t8db9BGFyuL and a
                                // first character that differs from what N6EkcCAdO53ndXC0FYGs
                                // returns for 31; both tests run before its length is read.
                                if(MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(75130)) != null)
                                {
                                    object gateway = MXi49HAd27iHyZylt8gR(config, WAoWY9AWeiC2mlvMGOdN(75130));

                                    if(gateway == null)
                                    {
                                        continue;
                                    }

                                    if(qcakPFAdpU3Bnthc54yv(KX3yu7AW5t8db9BGFyuL(gateway.ToString()), string.Empty))
                                    {
                                        continue;
                                    }

                                    if(YYItLiAdrIGUsi0uwqIe(gateway.ToString(), 0) == N6EkcCAdO53ndXC0FYGs(31))
                                    {
                                        continue;
                                    }

                                    string gatewayKey = (string)KX3yu7AW5t8db9BGFyuL(gateway.ToString());

                                    // A value that measures zero after KX3yu7AW5t8db9BGFyuL is
                                    // skipped, so it is never hashed.
                                    if(yxppNJAWaK2rbiB9GP9x(gatewayKey) <= 0)
                                    {
                                        continue;
                                    }

                                    // Values that are accepted feed BBEiSLy6vx, the collection
                                    // that the fourth slice in MatchesMachineKey is tested
                                    // against.
                                    byte[] gatewayHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), gatewayKey));
                                    gatewayKey = gatewayHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                                    gatewayKey = (string)b5550HAW3GpnZJbkBNBJ(gatewayKey, gatewayHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                                    gatewayKey = (string)VWhOgxAWvp77xeKaYLtJ(gatewayKey);

                                    if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, gatewayKey))
                                    {
                                        Jd9ZoqAdUAQcdh92PrMJ(BBEiSLy6vx, gatewayKey);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // As with the adapter loop, the enumerator goes to
                            // dVb3KHAd1FrZatiCJXHD here even when the loop throws.
                            if(configEnumerator != null)
                            {
                                dVb3KHAd1FrZatiCJXHD(configEnumerator);
                            }
                        }

                        // A second query reuses the searcher variable and reads the same property
                        // key as the gateway step, but has no filter on other properties.
                        searcher = new ManagementObjectSearcher((string)WAoWY9AWeiC2mlvMGOdN(75158));
                        ManagementObjectCollection results = (ManagementObjectCollection)uF02xFAd6mYopgfnFlRi(searcher);
                        ManagementObjectCollection.ManagementObjectEnumerator resultEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)UoZnuhAdxQQtxloCmU2n(results);
                        try
                        {
                            while(fqfZeeAdGHD3DkCGDZbj(resultEnumerator))
                            {
                                ManagementObject result = (ManagementObject)VD8Q8QAdhs03rp12m8wI(resultEnumerator);

                                if(MXi49HAd27iHyZylt8gR(result, WAoWY9AWeiC2mlvMGOdN(75130)) == null)
                                {
                                    continue;
                                }

                                var entry = MXi49HAd27iHyZylt8gR(result, WAoWY9AWeiC2mlvMGOdN(75130));

                                // The same null, empty and first-character tests as in the gateway
                                // step decide whether the entry is used.
                                if(entry != null)
                                    if(!qcakPFAdpU3Bnthc54yv(entry.ToString(), string.Empty))
                                        if(YYItLiAdrIGUsi0uwqIe(entry.ToString(), 0) != N6EkcCAdO53ndXC0FYGs(31))
                                        {

                                            // Unlike the gateway value, the entry also passes
                                            // through YvVKvgAWXU8F9NTk3LXy with a lookup string
                                            // and an empty string before its length is checked.
                                            string entryKey = (string)YvVKvgAWXU8F9NTk3LXy(KX3yu7AW5t8db9BGFyuL(entry.ToString()), WAoWY9AWeiC2mlvMGOdN(712), "");

                                            if(yxppNJAWaK2rbiB9GP9x(entryKey) > 0)
                                            {
                                                byte[] entryHash = (byte[])X2yFOuAWz6vPkmkDPFyj(UbMkKoAWfNInpnhf0eVE(d4JxOdAW01HRWeU5erR2(), entryKey));
                                                entryKey = entryHash[3].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818));
                                                entryKey = (string)b5550HAW3GpnZJbkBNBJ(entryKey, entryHash[11].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
                                                entryKey = (string)VWhOgxAWvp77xeKaYLtJ(entryKey);

                                                // Guarded the same way as the other additions, so an
                                                // entry that gives a fragment M9bcsxAWCkIZXMN4GOoo
                                                // already reports for BBEiSLy6vx is not passed
                                                // again.
                                                if(!M9bcsxAWCkIZXMN4GOoo(BBEiSLy6vx, entryKey))
                                                {
                                                    Jd9ZoqAdUAQcdh92PrMJ(BBEiSLy6vx, entryKey);
                                                }
                                            }
                                        }


                            }
                        }
                        finally
                        {
                            // Closes out the second query's enumerator in finally, as in the loops
                            // above.
                            if(resultEnumerator != null)
                            {
                                dVb3KHAd1FrZatiCJXHD(resultEnumerator);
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
        }
    }

}
