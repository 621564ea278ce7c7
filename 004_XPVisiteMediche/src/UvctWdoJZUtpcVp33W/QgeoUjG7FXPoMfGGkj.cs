/*
 * Sets up a nested class whose constructor gives each of its fields a starting value and then
 * hands the finished instance to a helper, and whose one method forwards an object drawn from one
 * of those fields. The constructor first calls a helper. It then fills in flags, strings,
 * integers, byte arrays, new objects and a hashtable. It ends by passing this to
 * rJlD6SAV1f3ACJVH5Pac, so that call sees every field already set. kDk2CmGMnX relies on
 * kHwdUBkgpW, which the constructor creates, and simply returns when that field or the value drawn
 * from it is null.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public QgeoUjG7FXPoMfGGkj()
            {
                // Runs before any field here receives its starting value.
                gtZAMZAVqP5M4Oemxttm();
                xuPddDT3Un = true;
                Ifld8hJ4S4 = true;
                KuddD7mWZu = "";
                furdAu8J0I = "";
                IDsd92miWy = "";
                XuOduD8k7b = "";
                NKwdxB3IT6 = true;
                wi6dhBP6Cx = "";
                s8NdFbKE6t = true;
                smMdZ8xtws = true;
                TXZdo3LgGv = true;
                s6ZdT9JhLX = true;
                t35dgEs8VY = true;
                EdmdeK6lYi = true;
                ESrdalP7YM = 9;
                ABhdC8JhtN = true;
                bnAdvlWarg = "";
                aPCdIqd4qG = "";
                // Some strings come from g5MJxQAVxrLRHw8ipwgR with a numeric argument instead of a
                // literal, and each such field gets a different argument.
                GUFdVnAO5h = g5MJxQAVxrLRHw8ipwgR(77234);
                NFZdkuvD6p = true;
                iy8drHwnlI = true;
                RTEdM63Ha2 = true;
                kHwdUBkgpW = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
                UqZdYVO3gs = "";
                pQodsHrdr0 = "";
                EhkdGcIZk5 = "";
                lSgdzSQUH1 = "";
                h1YE1pXqbx = "";
                y25E05IcjL = "";
                G1AEOjeZD4 = g5MJxQAVxrLRHw8ipwgR(77356);
                aDMEi9cQ4Y = g5MJxQAVxrLRHw8ipwgR(77460);
                mEGE78aLjF = true;
                JmSEpAnmGH = true;
                S37E3W2Fdr = true;
                DjIE2wQSrB = true;
                iNrEdCv8ia = true;
                McKE8BNXHr = rLuVkRAVhFm3AOdq2Z4h();
                h01E4LRMyn = "";
                WcCE9JyQw3 = true;
                ij4Eu6U0Iq = true;
                oDUExj162f = true;
                gLDE6MRsXi = 5;
                // lQtEnmXrNF alone among the integer fields starts negative, at -1; the others
                // start between 1 and 14.
                lQtEnmXrNF = -1;
                U8vEZcXgZu = 14;
                fMvE5fDdm1 = 10;
                nsgEofrxRd = 10;
                opEEPW5mQX = 5;
                VXuEWCPWcs = true;
                SPCENkKBEP = g5MJxQAVxrLRHw8ipwgR(77530);
                lxRERVQT3q = "";
                HUSEyOMpr5 = true;
                VByEXHvAR2 = true;
                oKWESoOwTf = true;
                K3EETfcUln = g5MJxQAVxrLRHw8ipwgR(77556);
                mR8EgSOGl9 = g5MJxQAVxrLRHw8ipwgR(77740);
                mtCEmcVMKh = g5MJxQAVxrLRHw8ipwgR(78384);
                ifNELVEIEf = g5MJxQAVxrLRHw8ipwgR(78654);
                VyhEllMeTU = g5MJxQAVxrLRHw8ipwgR(78998);
                p15EtdK8Hj = g5MJxQAVxrLRHw8ipwgR(79392);
                tSbEcTraWt = oaLqmhAV2CYZN8YGqAF5();
                nV7EefGj3i = y2ts4LAVGTDCxn9NuEWW(157, 211, 252);
                Ko9EaZvWbN = true;
                // Byte arrays start empty rather than null, so reading their Length gives 0.
                KFYEj6aByB = new byte[0];
                WOjEIsYYhp = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn();
                lMgEVq8fb3 = g5MJxQAVxrLRHw8ipwgR(79566);
                NisEHOUdEh = rLuVkRAVhFm3AOdq2Z4h();
                QtuEKSYeFl = 1;
                QbZEksNKBk = new System.Collections.Hashtable();
                VxkEMnLssb = new byte[0];
                // Called last, after every field has been assigned, with the new instance as its
                // argument.
                rJlD6SAV1f3ACJVH5Pac(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void kDk2CmGMnX()
            {
                // The constructor sets this field, but it is checked in case it has since become
                // null.
                if (kHwdUBkgpW == null)
                {
                    return;
                }
                // The value from q73RqpAVogmHgVoKFG1d is fetched once for this check and again on
                // the call below, so the guard only holds if both reads yield the same non-null
                // result.
                if (q73RqpAVogmHgVoKFG1d(kHwdUBkgpW) == null)
                {
                    return;
                }
                itWb3JAVZsCZg0tKtokS(q73RqpAVogmHgVoKFG1d(kHwdUBkgpW));
            }
        }
    }
}
