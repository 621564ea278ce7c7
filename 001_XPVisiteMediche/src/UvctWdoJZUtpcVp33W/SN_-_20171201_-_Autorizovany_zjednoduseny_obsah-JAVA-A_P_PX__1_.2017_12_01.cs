/*
 * Keeps an insertion-ordered dictionary: a Hashtable answers lookups by key, and an ArrayList of
 * DictionaryEntry values holds the order. An enumerator walks that list by index. Removing by
 * position reads the entry's key from the list, drops that key from the table, then removes the
 * list slot, so the two stores stay in step. Small static helpers take object arguments, cast them
 * to ArrayList or Hashtable and make a single collection call. A separate class holds many public
 * settings fields, and its constructor fills them with defaults: most flags true, strings empty, a
 * few counters, two empty byte arrays and a Hashtable.
 */
using System;
using System.Linq;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class wF8dORY3RgL5XdooIB : global::System.Collections.IDictionary, global::System.Collections.ICollection, global::System.Collections.IEnumerable
        {
            /// <summary>
            /// Removes the entry at a list position from both stores. Only the upper bound is
            /// checked here; a negative index reaches the ArrayList indexer, which throws
            /// ArgumentOutOfRangeException itself.
            /// </summary>
            public void ati2SLkAPL(int index)
            {
                if (index >= this.Count)
                {
                    // The message text comes from a lookup by numeric id rather than a literal.
                    throw new global::System.ArgumentOutOfRangeException((string)jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.V1YYorYesvPP8W7lkJxu(49846));
                }
                // The key has to be read from the list entry before that entry is removed, because
                // the table can only be cleared by key and the list slot is the only place that
                // links the position to its key.
                jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.MqdR96YeMH5hQcwZGTjl(this.XU12tpSDoD, ((global::System.Collections.DictionaryEntry)jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.vU0RkNYeDMp5NSOH2JQv(this.xlZ2clehhb, index)).Key);
                // RemoveAt shifts every later entry down by one, so positions held by callers
                // beyond this index become stale.
                jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.yZvBnFYeWWtZg6J1GQtm(this.xlZ2clehhb, index);
            }

            /// <summary>
            /// Hands out the same enumerator type as both interface GetEnumerator methods. Each
            /// call starts a new cursor before the first entry over the dictionary's own list, not
            /// a copy.
            /// </summary>
            public global::System.Collections.IEnumerator yQp2T9GMrA()
            {
                return new jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6((global::System.Collections.ArrayList)this.xlZ2clehhb);
            }

            /// <summary>
            /// Linear search over the ordered list for the position of a key. For keys A, B, C,
            /// looking up B returns 1. The cost grows with the number of entries, unlike the table
            /// lookup.
            /// </summary>
            private int Bcx2ghAJ9B(object key)
            {
                for (int i = 0; i < jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.dM2t0qYenftUkONeZrSZ(this.xlZ2clehhb); i++)
                {
                    global::System.Collections.DictionaryEntry entry = (global::System.Collections.DictionaryEntry)jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.vU0RkNYeDMp5NSOH2JQv(this.xlZ2clehhb, i);
                    // Keys are matched with Equals on the stored key, so equality follows the key
                    // type's own override.
                    if (entry.Key.Equals(key))
                    {
                        return i;
                    }
                }
                // Returns -1 when nothing matches, which includes an empty dictionary.
                return -1;
            }

            public wF8dORY3RgL5XdooIB()
            {
                jhWuqa56irHX3WgVSb.wF8dORY3RgL5XdooIB.OpIAqHYeVsnQaa1oW2Gr();
                // Both stores are created here, before the call on the next line, so that call
                // already sees non-null collections.
                this.XU12tpSDoD = new global::System.Collections.Hashtable();
                this.xlZ2clehhb = new global::System.Collections.ArrayList();
                EhwHIVYefkQ23GLqcJlc(this);
            }

            /// <summary>
            /// Each helper of this kind casts its object argument. Passing anything but the
            /// expected ArrayList or Hashtable throws InvalidCastException.
            /// </summary>
            internal static int dM2t0qYenftUkONeZrSZ(object list)
            {
                return ((global::System.Collections.ArrayList)list).Count;
            }

            /// <summary>
            /// Returns a constant and has no inputs; the next method is its false counterpart.
            /// </summary>
            internal static bool mtJ51PYeat1UBuiJylCK()
            {
                return true;
            }

            internal static bool AV5ZRWYejG1J9ejGrFOr()
            {
                return false;
            }

            internal static object vU0RkNYeDMp5NSOH2JQv(object list, int index)
            {
                return ((global::System.Collections.ArrayList)list)[index];
            }

            /// <summary>
            /// Each enumeration also yields DictionaryEntry items, so Key and Value come straight
            /// from the ordered list.
            /// </summary>
            global::System.Collections.IDictionaryEnumerator global::System.Collections.IDictionary.GetEnumerator()
            {
                return new jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6((global::System.Collections.ArrayList)this.xlZ2clehhb);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return new jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6((global::System.Collections.ArrayList)this.xlZ2clehhb);
            }

            /// <summary>
            /// Resolves a numeric id to a message object through another class; the exception above
            /// takes its text from here.
            /// </summary>
            internal static object V1YYorYesvPP8W7lkJxu(int id)
            {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
            }

            internal static void mu9qNOYeOGf9KFE8lW1y(object list, int index, object value)
            {
                ((global::System.Collections.ArrayList)list)[index] = value;
            }

            /// <summary>
            /// The indexer setter adds a missing key or overwrites an existing one, unlike
            /// Hashtable.Add further down.
            /// </summary>
            internal static void Xfj4PAYecevt0SD2vOtY(object table, object key, object value)
            {
                ((global::System.Collections.Hashtable)table)[key] = value;
            }

            internal static object aSpdcQYe2PKXTYEa94O8(object table, object key)
            {
                return ((global::System.Collections.Hashtable)table)[key];
            }

            /// <summary>
            /// Hashtable.Contains tests keys only, not values.
            /// </summary>
            internal static bool OGSnQBYeevsb4EPqrosE(object table, object key)
            {
                return ((global::System.Collections.Hashtable)table).Contains(key);
            }

            /// <summary>
            /// ArrayList.Add returns the index of the appended item, which equals the list's count
            /// before the add.
            /// </summary>
            internal static int pygPlWYer7W4qP6sEm40(object list, object value)
            {
                return ((global::System.Collections.ArrayList)list).Add(value);
            }

            /// <summary>
            /// Hashtable.Add throws ArgumentException when the key is already present.
            /// </summary>
            internal static void VFn4xpYeTVObjMFKaxkx(object table, object key, object value)
            {
                ((global::System.Collections.Hashtable)table).Add(key, value);
            }

            internal static void ReAUBZYeJtw2mjs5TBZc(object table)
            {
                ((global::System.Collections.Hashtable)table).Clear();
            }

            internal static void AhSMQIYebhg2mHAqitQY(object list)
            {
                ((global::System.Collections.ArrayList)list).Clear();
            }

            /// <summary>
            /// Hashtable.CopyTo writes DictionaryEntry items in the table's hash order, which need
            /// not match the list's insertion order.
            /// </summary>
            internal static void kFYs3IYeUtcGeOoSQq7Y(object table, object array, int index)
            {
                ((global::System.Collections.Hashtable)table).CopyTo((global::System.Array)array, index);
            }

            /// <summary>
            /// Insert shifts later entries up by one; an index equal to the count appends.
            /// </summary>
            internal static void iDqcrjYeBqVwdOOy7oke(object list, int index, object value)
            {
                ((global::System.Collections.ArrayList)list).Insert(index, value);
            }

            /// <summary>
            /// Hashtable.Remove does nothing when the key is absent.
            /// </summary>
            internal static void MqdR96YeMH5hQcwZGTjl(object table, object key)
            {
                ((global::System.Collections.Hashtable)table).Remove(key);
            }

            internal static void yZvBnFYeWWtZg6J1GQtm(object list, int index)
            {
                ((global::System.Collections.ArrayList)list).RemoveAt(index);
            }

            internal static void OpIAqHYeVsnQaa1oW2Gr()
            {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }
        }

        internal sealed partial class DGRuilsS3RZ0PQwTe6 : global::System.Collections.IDictionaryEnumerator, global::System.Collections.IEnumerator
        {
            /// <summary>
            /// The cursor keeps a reference to the caller's list, so it sees entries added or
            /// removed after it was created.
            /// </summary>
            internal DGRuilsS3RZ0PQwTe6(global::System.Collections.ArrayList items)
            {
                jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.EnsureRuntime();
                // -1 places the cursor before the first entry, so the first MoveNext lands on
                // index 0.
                this.position = -1;
                VucbKHYev8byyLYpkqfY(this);
                this.items = items;
            }

            object global::System.Collections.IEnumerator.Current
            {
                get
                {
                    // Current throws before the first MoveNext (position -1) and again once
                    // MoveNext has returned false.
                    if (this.position < 0 || this.position >= jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.GetCount(this.items))
                    {
                        throw new global::System.InvalidOperationException();
                    }
                    return jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.GetItem(this.items, this.position);
                }
            }

            /// <summary>
            /// Uses the same bounds check as Current. Entry, Key and Value all go through here, so
            /// each of them throws at the same cursor positions.
            /// </summary>
            public global::System.Collections.DictionaryEntry GetEntry()
            {
                if (this.position < 0 || this.position >= jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.GetCount(this.items))
                {
                    throw new global::System.InvalidOperationException();
                }
                return (global::System.Collections.DictionaryEntry)jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.GetItem(this.items, this.position);
            }

            public global::System.Collections.DictionaryEntry Entry
            {
                get
                {
                    return this.GetEntry();
                }
            }

            public object Key
            {
                get
                {
                    return this.Entry.Key;
                }
            }

            public object Value
            {
                get
                {
                    return this.Entry.Value;
                }
            }

            /// <summary>
            /// Advances first, then tests. With two entries the position moves -1→0 (true), 0→1
            /// (true), 1→2 (false).
            /// </summary>
            public bool MoveNext()
            {
                this.position++;
                if (this.position >= jhWuqa56irHX3WgVSb.DGRuilsS3RZ0PQwTe6.GetCount(this.items))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Restores the start state, so the next MoveNext lands on index 0 again.
            /// </summary>
            public void Reset()
            {
                this.position = -1;
            }

            internal static void EnsureRuntime()
            {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }

            internal static bool AlwaysTrue()
            {
                return true;
            }

            internal static bool AlwaysFalse()
            {
                return false;
            }

            internal static int GetCount(object list)
            {
                return ((global::System.Collections.ArrayList)list).Count;
            }

            internal static object GetItem(object list, int index)
            {
                return ((global::System.Collections.ArrayList)list)[index];
            }

            private int position;

            /// <summary>
            /// Held as object, so GetCount and GetItem cast it back to ArrayList on every access.
            /// </summary>
            private object items;
        }

        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// Forwards a value derived from kHwdUBkgpW, but only when both the field and that
            /// derived value are non-null. The value is fetched twice: once to test it and once to
            /// pass it on.
            /// </summary>
            internal void kDk2CmGMnX()
            {
                if (this.kHwdUBkgpW != null && yHYTKNYe9EIsAYNlZsv5(this.kHwdUBkgpW) != null)
                {
                    vIwRNFYepv7M6y73nrDw(yHYTKNYe9EIsAYNlZsv5(this.kHwdUBkgpW));
                }
            }

            /// <summary>
            /// Assigns every default that is not a C# zero value. Any field left out stays false, 0
            /// or null.
            /// </summary>
            public QgeoUjG7FXPoMfGGkj()
            {
                gtPFvAYeyIHixDMiIoKH();
                this.xuPddDT3Un = true;
                this.Ifld8hJ4S4 = true;
                this.KuddD7mWZu = "";
                this.furdAu8J0I = "";
                this.IDsd92miWy = "";
                this.XuOduD8k7b = "";
                this.NKwdxB3IT6 = true;
                this.wi6dhBP6Cx = "";
                this.s8NdFbKE6t = true;
                this.smMdZ8xtws = true;
                this.TXZdo3LgGv = true;
                this.s6ZdT9JhLX = true;
                this.t35dgEs8VY = true;
                this.EdmdeK6lYi = true;
                this.ESrdalP7YM = 9;
                this.ABhdC8JhtN = true;
                this.bnAdvlWarg = "";
                this.aPCdIqd4qG = "";
                this.GUFdVnAO5h = KxgJXVYekfGMXQhk0Am6(49860);
                this.NFZdkuvD6p = true;
                this.iy8drHwnlI = true;
                this.RTEdM63Ha2 = true;
                // Each instance gets its own fresh object here, so kDk2CmGMnX's first null test
                // passes unless the field is later cleared.
                this.kHwdUBkgpW = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
                this.UqZdYVO3gs = "";
                this.pQodsHrdr0 = "";
                this.EhkdGcIZk5 = "";
                this.lSgdzSQUH1 = "";
                this.h1YE1pXqbx = "";
                this.y25E05IcjL = "";
                this.G1AEOjeZD4 = KxgJXVYekfGMXQhk0Am6(49982);
                this.aDMEi9cQ4Y = KxgJXVYekfGMXQhk0Am6(50086);
                this.mEGE78aLjF = true;
                this.JmSEpAnmGH = true;
                this.S37E3W2Fdr = true;
                this.DjIE2wQSrB = true;
                this.iNrEdCv8ia = true;
                // This DateTime and NisEHOUdEh are set by separate calls to the same helper.
                this.McKE8BNXHr = YXZac2Ye83wJajQcOuGY();
                this.h01E4LRMyn = "";
                this.WcCE9JyQw3 = true;
                this.ij4Eu6U0Iq = true;
                this.oDUExj162f = true;
                this.gLDE6MRsXi = 5;
                // The only integer given a negative default; the other counters start positive.
                this.lQtEnmXrNF = -1;
                this.U8vEZcXgZu = 14;
                this.fMvE5fDdm1 = 10;
                this.nsgEofrxRd = 10;
                this.opEEPW5mQX = 5;
                this.VXuEWCPWcs = true;
                this.SPCENkKBEP = KxgJXVYekfGMXQhk0Am6(50156);
                this.lxRERVQT3q = "";
                this.HUSEyOMpr5 = true;
                this.VByEXHvAR2 = true;
                this.oKWESoOwTf = true;
                this.K3EETfcUln = KxgJXVYekfGMXQhk0Am6(50182);
                this.mR8EgSOGl9 = KxgJXVYekfGMXQhk0Am6(50366);
                this.mtCEmcVMKh = KxgJXVYekfGMXQhk0Am6(51010);
                this.ifNELVEIEf = KxgJXVYekfGMXQhk0Am6(51280);
                this.VyhEllMeTU = KxgJXVYekfGMXQhk0Am6(51624);
                this.p15EtdK8Hj = KxgJXVYekfGMXQhk0Am6(52018);
                this.tSbEcTraWt = qTi1TrYeIIBYvELt9LGF();
                this.nV7EefGj3i = hBTTT2YeuTOTTkJEQC7T(157, 211, 252);
                this.Ko9EaZvWbN = true;
                // Zero-length arrays rather than null, so readers can take a Length without a null
                // check.
                this.KFYEj6aByB = new byte[0];
                this.WOjEIsYYhp = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn();
                this.lMgEVq8fb3 = KxgJXVYekfGMXQhk0Am6(52192);
                this.NisEHOUdEh = YXZac2Ye83wJajQcOuGY();
                this.QtuEKSYeFl = 1;
                // Each instance owns a separate table, so entries are not shared between settings
                // objects.
                this.QbZEksNKBk = new global::System.Collections.Hashtable();
                this.VxkEMnLssb = new byte[0];
                // Runs last, after every default has been assigned, so it sees a fully initialised
                // object.
                KSnt8TYeE2sPClmhdrCo(this);
            }

            /// <summary>
            /// Never assigned in the constructor, so it starts as false.
            /// </summary>
            public bool OC4d2Gh61k;

            public bool xuPddDT3Un;

            public bool k6wdE52RgC;

            public bool Ifld8hJ4S4;

            public bool lOXd4nyTvL;

            public object KuddD7mWZu;

            public object furdAu8J0I;

            public object IDsd92miWy;

            public object XuOduD8k7b;

            public bool NKwdxB3IT6;

            public object wi6dhBP6Cx;

            public bool eecdfaBRRU;

            public bool Mi5d654hZe;

            public bool uP5dnRJReg;

            public bool s8NdFbKE6t;

            public bool HZRdw1F4Q3;

            public bool smMdZ8xtws;

            public bool DVmd5njiLU;

            public bool TXZdo3LgGv;

            public bool fandPp3D30;

            public bool VT2dWSVBYx;

            public bool XScdNf06iq;

            public bool qGRdRDL5KT;

            public bool ihDdytsF7f;

            public bool pEDdXpewkF;

            public bool jYUdSl2Nhm;

            public bool s6ZdT9JhLX;

            public bool t35dgEs8VY;

            public bool t8HdmRHF99;

            public bool enfdLOIVuW;

            public bool GsEdlX18St;

            public bool xBndtHvd2a;

            public bool aY9dcMFJWS;

            public bool EdmdeK6lYi;

            public bool IQldbNFQ6i;

            public int ESrdalP7YM;

            public bool eUQdjGtItk;

            public bool ABhdC8JhtN;

            public object bnAdvlWarg;

            public object aPCdIqd4qG;

            public object GUFdVnAO5h;

            public bool Ua1dJJeT1D;

            public bool p4pdHYBwsl;

            public bool aJ6dqgWUHI;

            public bool pODdQkZ8kx;

            public bool uPOdKKdy79;

            public bool NFZdkuvD6p;

            public bool iy8drHwnlI;

            public bool RTEdM63Ha2;

            /// <summary>
            /// Internal rather than public, unlike its neighbours; kDk2CmGMnX reads it.
            /// </summary>
            internal object kHwdUBkgpW;

            public object UqZdYVO3gs;

            public object pQodsHrdr0;

            public object EhkdGcIZk5;

            public object lSgdzSQUH1;

            public object h1YE1pXqbx;

            public object y25E05IcjL;

            public object G1AEOjeZD4;

            public object aDMEi9cQ4Y;

            public bool mEGE78aLjF;

            public bool JmSEpAnmGH;

            public bool j7nEBqUZPx;

            public bool S37E3W2Fdr;

            public bool DjIE2wQSrB;

            public bool iNrEdCv8ia;

            public bool WNtEE3P9Ob;

            public global::System.DateTime McKE8BNXHr;

            public object h01E4LRMyn;

            public bool hXQEDvy7EA;

            public bool T2iEAAmtMb;

            public bool WcCE9JyQw3;

            public bool ij4Eu6U0Iq;

            public bool oDUExj162f;

            public bool ofHEhoB7eS;

            public bool iKREfVhtv3;

            public int gLDE6MRsXi;

            public int lQtEnmXrNF;

            public bool xqaEFSbejR;

            /// <summary>
            /// Not set in the constructor, so it holds the enum value numbered 0.
            /// </summary>
            public Licensing.LicenseLimitKind xn0EwG7io2;

            public int U8vEZcXgZu;

            public int fMvE5fDdm1;

            public int nsgEofrxRd;

            public int opEEPW5mQX;

            public bool VXuEWCPWcs;

            public object SPCENkKBEP;

            public object lxRERVQT3q;

            public bool HUSEyOMpr5;

            public bool VByEXHvAR2;

            public bool oKWESoOwTf;

            public object K3EETfcUln;

            public object mR8EgSOGl9;

            public object mtCEmcVMKh;

            public object ifNELVEIEf;

            public object VyhEllMeTU;

            public object p15EtdK8Hj;

            public global::System.Drawing.Color tSbEcTraWt;

            public global::System.Drawing.Color nV7EefGj3i;

            public bool c7jEbQ3UMC;

            public bool Ko9EaZvWbN;

            /// <summary>
            /// Typed object while holding a byte array, so readers must cast it.
            /// </summary>
            public object KFYEj6aByB;

            public bool JKNEC4SXyS;

            public bool eMHEv3qmjF;

            public object WOjEIsYYhp;

            public object lMgEVq8fb3;

            public bool EPDEJ8O8Xi;

            public global::System.DateTime NisEHOUdEh;

            public bool CIuEqZB5T6;

            /// <summary>
            /// Like xn0EwG7io2, this starts at the enum value numbered 0.
            /// </summary>
            public Licensing.LicenseLimitKind NHYEQuFvVS;

            public int QtuEKSYeFl;

            public object QbZEksNKBk;

            public bool oiGEryMZOK;

            /// <summary>
            /// Starts as an empty byte array behind an object type, matching KFYEj6aByB.
            /// </summary>
            internal object VxkEMnLssb;
        }
    }
}
