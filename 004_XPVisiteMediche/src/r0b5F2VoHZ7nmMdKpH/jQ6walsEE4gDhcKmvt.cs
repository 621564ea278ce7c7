/*
 * Holds licensing state in static fields and exposes it through static getter and setter pairs, so
 * every caller shares one copy of the state. The static constructor sets the defaults, and
 * sDjdAtdiy returns most fields to them. A license file is read whole into a byte array by
 * lTcFDv0kw and passed to h7V8QK2b6, which hands the bytes to an instance of
 * sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8. The remaining methods pass their arguments to methods of
 * other classes and return what those give back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Management;
using System.IO;

namespace r0b5F2VoHZ7nmMdKpH
{
    class jQ6walsEE4gDhcKmvt
    {
        /// <summary>
        /// The six flags all start false, and the reset method sets all six back to false.
        /// </summary>
        private static bool dt;
        private static bool dt2;
        private static bool dt3;
        private static bool dt4;
        private static bool dt5;
        private static bool dt6;

        /// <summary>
        /// mm and mm2 start at 0, ml and ml2 start at 1, and ml3 starts at 0, both here and after a
        /// reset.
        /// </summary>
        private static int mm;
        private static int mm2;

        /// <summary>
        /// These are stored as objects but read back through casts, so setting a value of another
        /// type makes the matching getter throw an InvalidCastException.
        /// </summary>
        private static System.Object process;
        private static System.Object process2;
        private static System.Object license;

        private static int ml;
        private static int ml2;
        private static int ml3;

        private static Licensing.LicenseLimitKind trialType;

        private static DateTime trialEndDate;

        private static System.Object listParameters;

        private static System.Object _SetLicense;
        private static System.Object _CheckLicense;

        private static System.Object currency;
        private static System.Object license_level;

        /// <summary>
        /// trialEndDate takes the local time at which the class is first used, and the reset method
        /// leaves it unchanged.
        /// </summary>
        static jQ6walsEE4gDhcKmvt()
        {
            dt = false;

            mm = 0;

            dt2 = false;

            dt3 = false;

            dt4 = false;
            dt5 = false;

            process = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(79566);
            process2 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(79566);
            license = new byte[] { };
            dt6 = false;

            ml = 1;

            ml2 = 1;

            mm2 = 0;

            trialType = Licensing.LicenseLimitKind.Trial_Days;

            trialEndDate = DateTime.Now;

            listParameters = new SortedList();

            ml3 = 0;
        }

        /// <summary>
        /// The constructor is private and all members are static, so the class is used only through
        /// its type.
        /// </summary>
        private jQ6walsEE4gDhcKmvt()
        {
        }

        public delegate bool L2y8Cb0B6JsHJxsXTHn(string harwareID, string confirmationCode);
        public delegate bool U21my702HviZ28QR22x(string code);
        public delegate string s8fBx10p3aySNBspgBg();
        public delegate void wuCGNN03wRtbrfHnX88(byte[] license);

        /// <summary>
        /// Unlike the static constructor, this leaves process and trialEndDate as they are. It only
        /// sets process2 to the starting lookup value again, and it replaces the license bytes and
        /// the parameter list with new empty ones.
        /// </summary>
        internal static void sDjdAtdiy()
        {
            dt = false;
            dt6 = false;
            dt2 = false;
            dt3 = false;
            dt4 = false;
            dt5 = false;

            mm = 0;
            mm2 = 0;

            process2 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(79566);

            ml = 1;
            ml3 = 0;
            ml2 = 1;

            trialType = Licensing.LicenseLimitKind.Trial_Days;

            listParameters = new SortedList();

            license = new byte[] { };
        }

        public static string Umwwq5a44()
        {
            return (string)sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8.mnXVjhLkuzfP();
        }
        public static bool WU12AKYuS(System.Object c, System.Object d)
        {
            return sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8.ZrRNvHlikiwq(c, d);
        }

        /// <summary>
        /// The cast runs first, so an argument that is not a byte array throws. A null or
        /// zero-length array is replaced by a one-element array holding 0 before it is passed on,
        /// so the receiver never gets an empty buffer.
        /// </summary>
        public static void h7V8QK2b6(object c)
        {
            byte[] results = (byte[])c;

            if (c == null || results.Length == 0)
                results = new byte[1];

            new sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8().agtEz2iKlq(results);
        }

        public static bool QcUGME2Zx(object c)
        {
            return sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8.goi348hf283zrnAR(c);
        }


        /// <summary>
        /// The whole file is read into an array sized to the stream length. A missing file throws
        /// from the FileStream constructor, and then nothing is passed on.
        /// </summary>
        public static void lTcFDv0kw(object c)
        {
            FileStream stream = new FileStream((string)c, FileMode.Open, FileAccess.Read);
            byte[] licenseArr = new byte[stream.Length];
            stream.Read(licenseArr, 0, licenseArr.Length);
            stream.Close();

            h7V8QK2b6(licenseArr);
        }
        #region dt
        public static bool WXh6sEpOm()
        {
            return dt;
        }

        public static void Mo7l334xm(bool c)
        {
            dt = c;
        }

        #endregion

        #region anlamaz

        public static string AgqPorLG1()
        {
            return (string)process;
        }

        public static void DfsRLZr92(object c)
        {
            process = c;
        }

        public static string gfGmR5RqN()
        {
            return (string)process2;
        }

        public static void U9f9rXNRg(object c)
        {
            process2 = c;
        }

        public static bool AiQnBHqf1()
        {
            return dt6;
        }

        public static void wmmQQOFdU(bool c)
        {
            dt6 = c;
        }

        public static bool eAbj8MbPO()
        {
            return dt2;
        }

        public static void pipuhCObd(bool c)
        {
            dt2 = c;
        }

        public static bool VNv7GyceH()
        {
            return dt3;
        }

        public static void A2MrR11Sb(bool c)
        {
            dt3 = c;
        }

        public static bool LMkXwvDBw()
        {
            return dt4;
        }

        public static void aQCM6OKEY(bool c)
        {
            dt4 = c;
        }

        public static bool wDPyTV2bB()
        {
            return dt5;
        }

        public static void uX4WheEO8(bool c)
        {
            dt5 = c;
        }

        public static int fAHv7b54W()
        {
            return mm;
        }

        public static void SqIc708ew(int c)
        {
            mm = c;
        }

        public static int cQhLNmpuu()
        {
            return mm2;
        }

        public static void L4vhopmxM(int c)
        {
            mm2 = c;
        }

        public static int vn64oKkiu()
        {
            return ml2;
        }

        public static void nLDZ6tPPR(int c)
        {
            ml2 = c;
        }

        public static int VmGsqwTsZ()
        {
            return ml;
        }

        public static void bGJEfSJGA(int c)
        {
            ml = c;
        }

        public static int xrO18UExq()
        {
            return ml3;
        }

        public static void V3ZIxKVpg(int c)
        {
            ml3 = c;
        }

        public static Licensing.LicenseLimitKind inLK0HaX5()
        {
            return trialType;
        }

        public static void BOIx2ep8S(Licensing.LicenseLimitKind c)
        {
            trialType = c;
        }

        /// <summary>
        /// The cast is to byte[], so a non-array value stored through Qe3YYlSg3 makes this throw.
        /// After a reset the result is an empty array.
        /// </summary>
        public static byte[] KbuVKOZRA()
        {
            return (byte[])license;
        }

        public static void Qe3YYlSg3(object c)
        {
            license = c;
        }

        public static DateTime SqnNHg6v2()
        {
            return trialEndDate;
        }

        public static void WldHl13lR(DateTime c)
        {
            trialEndDate = c;
        }

        public static SortedList dMQJDgfNN()
        {
            return (SortedList)listParameters;
        }

        /// <summary>
        /// Any object is accepted here, but dMQJDgfNN casts it back to SortedList.
        /// </summary>
        public static void vLR5ebQXW(object c)
        {
            listParameters = c;
        }
        #endregion

        /// <summary>
        /// The arguments are passed on in a different order: the second, then the fourth, then the
        /// first, then the third, so the name of each parameter does not match its position in the
        /// call.
        /// </summary>
        public static string LxMkKiO3I(bool c, bool d, bool e, bool g)
        {
            return (string)UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.S0BODBZeLh(d, g, c, e);
        }
    }
}
