using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        // Members of the settings record that its pieces call and none of them declares.
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// The settings document: the keys qQ52sLqGxN reads, in its three sections. What the two
            /// flags change is not known from the callers; both variants build the same document.
            /// </summary>
            public jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn tbo2vRehjo(bool a, bool b)
            {
                // Three sections are added in a fixed order. A section added under a name already
                // held replaces the earlier one.
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn();
                // The key/value table is written as qQ52sLqGxN reads it back: escaped pairs.
                string entries = "";
                // Hashtable order is not fixed, so the pairs can come out in a different order
                // from run to run. The reader must not depend on that order.
                foreach (DictionaryEntry entry in (IDictionary)QbZEksNKBk)
                {
                    // The two replacements run in this order on both key and value, and the order
                    // is part of the format qQ52sLqGxN undoes. The text that follows each part is
                    // the one the second replacement rewrites inside the parts. A null key or
                    // value throws NullReferenceException.
                    entries = (string)LKqh6BYeCmDiRQpm5tht(new string[] { entries, (string)TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(entry.Key.ToString(), KxgJXVYekfGMXQhk0Am6(46868), KxgJXVYekfGMXQhk0Am6(55436)), KxgJXVYekfGMXQhk0Am6(48902), KxgJXVYekfGMXQhk0Am6(55452)), (string)KxgJXVYekfGMXQhk0Am6(48902), (string)TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(entry.Value.ToString(), KxgJXVYekfGMXQhk0Am6(46868), KxgJXVYekfGMXQhk0Am6(55436)), KxgJXVYekfGMXQhk0Am6(48902), KxgJXVYekfGMXQhk0Am6(55452)), (string)KxgJXVYekfGMXQhk0Am6(48902) });
                }
                // Section one holds the scalar settings and the escaped table.
                jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC element = new jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC((string)KxgJXVYekfGMXQhk0Am6(52244));
                // Values are written through ToString. Booleans become "True" or "False", which
                // Convert.ToBoolean reads back; numbers are read back with Convert.ToInt32.
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52280), this.OC4d2Gh61k.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52448), this.Ifld8hJ4S4.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52480), this.lOXd4nyTvL.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52342), this.xuPddDT3Un.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52398), this.k6wdE52RgC.ToString(), "");
                // A null string field is written as "key = " and reads back as an empty string,
                // not null.
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52556), (string)this.furdAu8J0I, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52576), (string)this.IDsd92miWy, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52596), (string)this.XuOduD8k7b, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52772), this.Ua1dJJeT1D.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52814), this.p4pdHYBwsl.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52854), this.eecdfaBRRU.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52898), this.Mi5d654hZe.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(52936), this.uP5dnRJReg.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53010), this.s8NdFbKE6t.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53060), this.HZRdw1F4Q3.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53098), this.smMdZ8xtws.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53144), this.DVmd5njiLU.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53180), this.TXZdo3LgGv.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53218), this.fandPp3D30.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53264), this.VT2dWSVBYx.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53302), this.XScdNf06iq.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53338), this.qGRdRDL5KT.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53380), this.ihDdytsF7f.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53418), this.pEDdXpewkF.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53462), this.jYUdSl2Nhm.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53494), this.s6ZdT9JhLX.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53526), this.t35dgEs8VY.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53602), this.aJ6dqgWUHI.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53666), this.t8HdmRHF99.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53716), this.enfdLOIVuW.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53780), this.GsEdlX18St.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53844), this.xBndtHvd2a.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53914), this.aY9dcMFJWS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(53972), this.EdmdeK6lYi.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54018), this.IQldbNFQ6i.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54086), this.ESrdalP7YM.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54166), this.eUQdjGtItk.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54262), this.uPOdKKdy79.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54348), this.NFZdkuvD6p.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54400), this.NKwdxB3IT6.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54452), this.ABhdC8JhtN.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54658), this.iy8drHwnlI.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54750), (string)this.wi6dhBP6Cx, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54820), (string)this.pQodsHrdr0, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54900), (string)this.lSgdzSQUH1, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54940), (string)this.h1YE1pXqbx, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54874), (string)this.EhkdGcIZk5, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55336), (string)this.y25E05IcjL, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55364), (string)this.G1AEOjeZD4, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55398), (string)this.aDMEi9cQ4Y, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(54980), (string)this.bnAdvlWarg, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55048), (string)this.GUFdVnAO5h, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55098), (string)this.aPCdIqd4qG, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55172), this.pODdQkZ8kx.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55232), this.RTEdM63Ha2.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55272), this.kHwdUBkgpW.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55294), (string)this.UqZdYVO3gs, "");
                // The whole escaped table is stored as the value of one key.
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55468), entries, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55526), this.oiGEryMZOK.ToString(), "");
                AGuJ2PYeLyBv4GWu0yKj(WVjErOYedmq2bEvA4u5j(document), element);
                // Section two starts here; the earlier section object has already been added and
                // is not changed afterwards.
                element = new jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC((string)KxgJXVYekfGMXQhk0Am6(55590));
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57108), this.VXuEWCPWcs.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57182), (string)this.h01E4LRMyn, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55620), this.j7nEBqUZPx.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55824), this.DjIE2wQSrB.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55954), this.VByEXHvAR2.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55670), this.S37E3W2Fdr.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56018), this.oKWESoOwTf.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55886), this.HUSEyOMpr5.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56084), this.iNrEdCv8ia.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55720), this.mEGE78aLjF.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55772), this.JmSEpAnmGH.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56428), this.WNtEE3P9Ob.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56170), this.WNtEE3P9Ob.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57482), this.eMHEv3qmjF.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57686), this.EPDEJ8O8Xi.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57532), this.CIuEqZB5T6.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57586), this.NHYEQuFvVS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56530), this.xqaEFSbejR.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56272), this.T2iEAAmtMb.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56310), this.WcCE9JyQw3.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56348), this.ij4Eu6U0Iq.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56390), this.oDUExj162f.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56578), this.ofHEhoB7eS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56634), this.iKREfVhtv3.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57268), this.c7jEbQ3UMC.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57330), this.Ko9EaZvWbN.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57402), this.JKNEC4SXyS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56752), this.U8vEZcXgZu.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57636), this.QtuEKSYeFl.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56796), this.fMvE5fDdm1.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56838), this.gLDE6MRsXi.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56890), this.lQtEnmXrNF.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56958), this.nsgEofrxRd.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57006), this.opEEPW5mQX.ToString(), "");
                // Year, month and day are joined with no separator, so only their widths tell them
                // apart. The month and the day share one format lookup.
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57064), aBaSnyYelHXF84ckbPQa(this.McKE8BNXHr.Year.ToString((string)KxgJXVYekfGMXQhk0Am6(48100)), this.McKE8BNXHr.Month.ToString((string)KxgJXVYekfGMXQhk0Am6(48108)), this.McKE8BNXHr.Day.ToString((string)KxgJXVYekfGMXQhk0Am6(48108))), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57750), aBaSnyYelHXF84ckbPQa(this.NisEHOUdEh.Year.ToString((string)KxgJXVYekfGMXQhk0Am6(48100)), this.NisEHOUdEh.Month.ToString((string)KxgJXVYekfGMXQhk0Am6(48108)), this.NisEHOUdEh.Day.ToString((string)KxgJXVYekfGMXQhk0Am6(48108))), "");
                AGuJ2PYeLyBv4GWu0yKj(WVjErOYedmq2bEvA4u5j(document), element);
                // Section three holds the string fields and the two colours.
                element = new jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC((string)KxgJXVYekfGMXQhk0Am6(57800));
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57818), (string)this.SPCENkKBEP, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58386), (string)this.lMgEVq8fb3, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57852), (string)this.lxRERVQT3q, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57894), (string)this.K3EETfcUln, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57944), (string)this.mR8EgSOGl9, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57984), (string)this.mtCEmcVMKh, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58106), (string)this.ifNELVEIEf, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58158), (string)this.VyhEllMeTU, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58206), (string)this.p15EtdK8Hj, "");
                // Colours go through ColorToText, the counterpart of ColorFromText used when
                // reading.
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58270), hTWYV7P7VJXHUvMv3I.ColorToText(this.tSbEcTraWt), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58330), hTWYV7P7VJXHUvMv3I.ColorToText(this.nV7EefGj3i), "");
                AGuJ2PYeLyBv4GWu0yKj(WVjErOYedmq2bEvA4u5j(document), element);
                return document;
            }

            private byte[] t6R2VM6rsy() { return GetBytes(); }

            // The callers need the field as a path string; null becomes "".
            internal static object nBkNi3AV8RMSSw01sOmZ(object a) { return Convert.ToString(a); }

            internal static void KSnt8TYeE2sPClmhdrCo(object a) { }
            internal static object WVjErOYedmq2bEvA4u5j(object a) { return ((b3o82sI3xO4N4RHOHn)a).FZVBOdAhQa(); }
            /// <summary>
            /// A section that is not held gives null here, so callers must check before reading
            /// keys from it.
            /// </summary>
            internal static object y1LMrbYrO1esUehLZ9O9(object a, object b) { return ((ovyTO1r16eq6cEA8DA)a)[(string)b]; }
            internal static void AGuJ2PYeLyBv4GWu0yKj(object a, object b) { ((ovyTO1r16eq6cEA8DA)a).G5k3jeK7WJ((sqdQKCkX48PiOv9LrC)b); }
            internal static string ShjrxtYrcsoPvo6slrGK(object a, object b) { return ((sqdQKCkX48PiOv9LrC)a).GetValue((string)b); }
            internal static void QdMeKqYeze8d9wjqRONp(object a, object b) { ((b3o82sI3xO4N4RHOHn)a).IkPpGlsf1G((TextWriter)b); }
            /// <summary>
            /// Disposing the writer flushes and closes the file. An existing file at the path is
            /// truncated first.
            /// </summary>
            internal static void UmGcLqAVc6ALJjDllo8R(object a, object b) { using (StreamWriter writer = new StreamWriter((string)b)) QdMeKqYeze8d9wjqRONp(a, writer); }
            /// <summary>
            /// Accepts "True" and "False" in any case and throws FormatException on other text. A
            /// null string gives false.
            /// </summary>
            internal static bool eCQ0uCYr20ZS3RxwCrbb(object a) { return Convert.ToBoolean((string)a); }
            /// <summary>
            /// A null string gives 0. Text that is not a number throws FormatException, and values
            /// out of int range throw OverflowException.
            /// </summary>
            internal static int xHWquMYreeRf5SJT2hen(object a) { return Convert.ToInt32((string)a); }
            internal static object qlUfptYrMuho33Har97V(object a, int b, int c) { return ((string)a).Substring(b, c); }
            internal static object YLejSSYrAQ9j5v5A9mBt(object a, int b) { return ((string)a).Substring(b); }
            internal static object HaYnPqYrTcsloMlV3wUN(object a, object b) { return ((string)a).Split((char[])b); }
            internal static object tESS5PYr5Rx0qF4qBuc6(object a, object b) { return ((string)a).TrimStart((char[])b); }
            internal static char HACIIhYraBlQQ6LvhEuD(object a, int b) { return ((string)a)[b]; }
            internal static int WkmjDTYr66IZC4xloA5U(object a) { return ((string)a).Length; }
            internal static int NtVqM5AV9jMkXtacGBAi(object a) { return ((string)a).Length; }
            internal static bool oBVW9yYrB9mpxYS2WXkO(object a, object b) { return (string)a == (string)b; }
            internal static object aBaSnyYelHXF84ckbPQa(object a, object b, object c) { return string.Concat((string)a, (string)b, (string)c); }
            internal static object LKqh6BYeCmDiRQpm5tht(object a) { return string.Concat((string[])a); }
            internal static object kMdOphYrnismMjLxDwkI(object a, object b, object c) { return string.Concat(a, b, c); }
            internal static object axLQqHYroVmWZnoQj33q(object a) { return Path.GetDirectoryName((string)a); }
            internal static object C3PRvwYrZdhL4CYXEuwG(object a) { return ((string)a).ToUpperInvariant(); }
            /// <summary>
            /// Ordinal search that gives -1 when the text is absent and 0 for an empty search
            /// string.
            /// </summary>
            internal static int fEW6KeYr0ju1JJOvt40K(object a, object b) { return ((string)a).IndexOf((string)b, StringComparison.Ordinal); }
            internal static bool zGP7qgYrjAGAgZmIcDrn(object a) { return Path.IsPathRooted((string)a); }
            internal static void MVq65HYrJeVc7EaNdNpT(object a, object b, object c) { ((Hashtable)a)[b] = c; }
            internal static void T8LOQ3Yrr1Zn9BhDSP06(object a, object b) { ((M9NDhEax6DmdIyx38T)a).TBcpF25SVY((string)b); }
            internal static object uRW7QYYrbJ5HKNh8C4ne(RuntimeTypeHandle a) { return Type.GetTypeFromHandle(a); }
            /// <summary>
            /// Names are matched case-sensitively, and numeric text is accepted as well. Unknown
            /// names throw ArgumentException.
            /// </summary>
            internal static object z9uKeDYrUFfnCT6eq3Cn(object a, object b) { return Enum.Parse((Type)a, (string)b); }
            internal static Color ObB540YrWdZaf310Blin(object a) { return hTWYV7P7VJXHUvMv3I.ColorFromText(a); }
            /// <summary>
            /// Text that is not valid Base64 throws FormatException.
            /// </summary>
            internal static object RGqpfcYrVPlcvrR5qoIB(object a) { return Convert.FromBase64String((string)a); }
            internal static object RDT7rkYexXxcIwGqBff3(object a) { return Convert.ToBase64String((byte[])a); }
            internal static bool fom8DrYrhdM78QWZcu9M(object a, object b, object c) { return M9NDhEax6DmdIyx38T.iETpojSebU(a, b, c); }
            internal static object d4biXrYrqpIvTIwB9k6G(object a, object b, bool c) { return ((jhWuqa56irHX3WgVSb)a).uO60YfeqnF((MemoryStream)b, c); }
            internal static object KlDRNDYrg4nlBVt90UQU(object a, object b, bool c) { return ((jhWuqa56irHX3WgVSb)a).bv90KLrCuv((MemoryStream)b, c); }
            internal static object eJZIGBYr1vISSdePBeNx(object a) { return ((MemoryStream)a).ToArray(); }
            internal static void dEkGWdYrY39Dm13XHvSu(object a) { ((TextWriter)a).Close(); }
            internal static void YFIqZ7YrNsXuYn0cZPop(object a) { ((Stream)a).Close(); }
            internal static void hZW35xAVu0EUVIjhpeSG(object a) { ((Stream)a).Close(); }
            internal static void wUkQChYrtLuebnP7s4Iq(object a, object b, int c, int d) { ((Stream)a).Write((byte[])b, c, d); }
            internal static void yu6JbOAVJRfTvJS2qnMg(object a, object b, int c, int d) { ((Stream)a).Write((byte[])b, c, d); }
            internal static int quY9cyYrSYSwK45JGh24(object a, object b, int c, int d) { return ((Stream)a).Read((byte[])b, c, d); }
            internal static void jME9H2YrGCejgJRX6au5(object a, long b) { ((Stream)a).Position = b; }
            internal static long zjhgrXYrvf5HE7GPVdD5(object a) { return ((Stream)a).Length; }
            internal static bool FQESpEYeK64Sc2yEGYLO(object a) { return ((IEnumerator)a).MoveNext(); }
        }

        // The key/value table the values-section loader fills.
        internal sealed class UNRUjRlknxaJHO59aZ
        {
            /// <summary>
            /// Clearing first means keys from an earlier fill cannot survive a reload.
            /// </summary>
            public void M7veus14qV(object table) { ((Hashtable)table).Clear(); }

            /// <summary>
            /// The indexer overwrites, so a repeated key keeps its last value instead of throwing
            /// as Add would.
            /// </summary>
            public void etbpk0Ny5R(object table, object key, object value) { ((Hashtable)table)[key] = value; }
        }
    }
}
