/*
 * Loads licensing settings into fields of this nested class. Vis2zAnBxA decodes a raw byte array,
 * wraps the result in a b3o82sI3xO4N4RHOHn object and hands it to qQ52sLqGxN. nbd2GE7nNH reads the
 * "Values" section of such an object and sets one field per entry, falling back to a fixed default
 * when an entry is missing or fails to parse. Each entry is read in its own try block, so one bad
 * value does not stop the rest. The choice of license key depends on the Demo2 flag read just
 * before it.
 */
using System;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            [global::System.Runtime.CompilerServices.MethodImpl(
                global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void nbd2GE7nNH(jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn source)
            {

                jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC values;
                string year, month, day, logText;
                byte[] logBytes;
                int index;
                string part;
                System.IO.MemoryStream logStream;
                string headerText;
                string[] headerParts;
                int pair;

                // The cast throws if the "Values" section is of another type, and nothing here
                // catches that, so the whole method stops before any field is set.
                values = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)source.Sections["Values"];

                try
                {
                    // A null or empty entry leaves EPDEJ8O8Xi unchanged. Convert.ToBoolean accepts
                    // only "True" or "False" (any case, trimmed), and any other text lands in the
                    // catch and sets false.
                    if (values["LicenseExpiryDate"] != null && values["LicenseExpiryDate"].Length > 0)
                    {
                        EPDEJ8O8Xi = Convert.ToBoolean(values["LicenseExpiryDate"]);
                    }
                }
                catch
                {
                    EPDEJ8O8Xi = false;
                }

                try
                {
                    // The entry is read as digits in year-month-day order: characters 0–3 are the
                    // year, 4–5 the month and 6–7 the day. If the entry is too short, has
                    // non-digits or gives an impossible day, the empty catch leaves NisEHOUdEh
                    // unchanged.
                    if (values["Date"] != null)
                    {
                        month = (string)values["Date"].Substring(4, 2);
                        year = (string)values["Date"].Substring(0, 4);
                        day = (string)values["Date"].Substring(6, 2);

                        NisEHOUdEh = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                    }
                }
                catch
                {
                }

                // Email is not guarded: whatever the indexer returns, null included, is passed
                // into the key holder as is.
                ((M9NDhEax6DmdIyx38T)kHwdUBkgpW).TBcpF25SVY(values["Email"]);

                try
                {
                    // The flag blocks below share one pattern: a missing entry and an unparseable
                    // one both give the same default. DemoMethod2, DemoMethod1, SecondDemo, Demo1
                    // and ProductDemo default to false, while DemoEnd1, DemoStart2, DemoModules
                    // and Demo2 default to true.
                    if (values["DemoMethod2"] != null)
                        eMHEv3qmjF = Convert.ToBoolean(values["DemoMethod2"]);
                    else
                        eMHEv3qmjF = false;
                }
                catch
                {
                    eMHEv3qmjF = false;
                }

                try
                {
                    if (values["DemoMethod1"] != null)
                        T2iEAAmtMb = Convert.ToBoolean(values["DemoMethod1"]);
                    else
                        T2iEAAmtMb = false;
                }
                catch
                {
                    T2iEAAmtMb = false;
                }

                try
                {
                    if (values["DemoEnd1"] != null)
                        WcCE9JyQw3 = Convert.ToBoolean(values["DemoEnd1"]);
                    else
                        WcCE9JyQw3 = true;
                }
                catch
                {
                    WcCE9JyQw3 = true;
                }

                try
                {
                    if (values["DemoStart2"] != null)
                        ij4Eu6U0Iq = Convert.ToBoolean(values["DemoStart2"]);
                    else
                        ij4Eu6U0Iq = true;
                }
                catch
                {
                    ij4Eu6U0Iq = true;
                }

                try
                {
                    if (values["DemoModules"] != null)
                        oDUExj162f = Convert.ToBoolean(values["DemoModules"]);
                    else
                        oDUExj162f = true;
                }
                catch
                {
                    oDUExj162f = true;
                }

                try
                {
                    if (values["SecondDemo"] != null)
                        CIuEqZB5T6 = Convert.ToBoolean(values["SecondDemo"]);
                    else
                        CIuEqZB5T6 = false;
                }
                catch
                {
                    CIuEqZB5T6 = false;
                }

                try
                {
                    // Enum.Parse takes a member name, matched case-sensitively, or a numeric
                    // string. A numeric string succeeds even if no member has that value, and only
                    // text that parses as neither falls back to Trial_Days.
                    if (values["Product"] != null)
                        NHYEQuFvVS = (Licensing.LicenseLimitKind)System.Enum.Parse(typeof(Licensing.LicenseLimitKind), values["Product"]);
                    else
                        NHYEQuFvVS = Licensing.LicenseLimitKind.Trial_Days;
                }
                catch
                {
                    NHYEQuFvVS = Licensing.LicenseLimitKind.Trial_Days;
                }

                try
                {
                    // Convert.ToInt32 turns "3" into 3. Text such as "3.5" or "x" throws and falls
                    // back to 1, as with Method below; Alignment falls back to 5.
                    if (values["Multiplier"] != null)
                        QtuEKSYeFl = Convert.ToInt32(values["Multiplier"]);
                    else
                        QtuEKSYeFl = 1;
                }
                catch
                {
                    QtuEKSYeFl = 1;
                }

                try
                {
                    if (values["Demo1"] != null)
                        c7jEbQ3UMC = Convert.ToBoolean(values["Demo1"]);
                    else
                        c7jEbQ3UMC = false;
                }
                catch
                {
                    c7jEbQ3UMC = false;
                }

                try
                {
                    if (values["Demo2"] != null)
                        Ko9EaZvWbN = Convert.ToBoolean(values["Demo2"]);
                    else
                        Ko9EaZvWbN = true;
                }
                catch
                {
                    Ko9EaZvWbN = true;
                }

                // This must come after the Demo2 block, since it reads the flag just set there.
                // When the flag is true, the stored key is discarded in favour of the one a fresh
                // M9NDhEax6DmdIyx38T produces. Otherwise the "LicenseKey" entry is used as is,
                // possibly null.
                if (Ko9EaZvWbN)
                    KFYEj6aByB = (new M9NDhEax6DmdIyx38T()).tmapPgbym2();
                else
                    KFYEj6aByB = values["LicenseKey"];

                try
                {
                    if (values["ProductDemo"] != null)
                        JKNEC4SXyS = Convert.ToBoolean(values["ProductDemo"]);
                    else
                        JKNEC4SXyS = false;
                }
                catch
                {
                    JKNEC4SXyS = false;
                }

                try
                {
                    if (values["Method"] != null)
                        nsgEofrxRd = Convert.ToInt32(values["Method"]);
                    else
                        nsgEofrxRd = 1;
                }
                catch
                {
                    nsgEofrxRd = 1;
                }

                try
                {
                    if (values["Alignment"] != null)
                        opEEPW5mQX = Convert.ToInt32(values["Alignment"]);
                    else
                        opEEPW5mQX = 5;
                }
                catch
                {
                    opEEPW5mQX = 5;
                }

                try
                {
                    // A null entry is stored as null; "" is stored only if the indexer itself
                    // throws.
                    lMgEVq8fb3 = values["ActivationPath"];
                }
                catch
                {
                    lMgEVq8fb3 = "";
                }

                try
                {
                    // The field is cleared first, so any failure below leaves it null rather than
                    // holding an earlier value.
                    WOjEIsYYhp = null;
                    if (values["KeyLogs"] != null)
                    {
                        logText = (string)values["KeyLogs"];
                        // Every three characters are one decimal byte, so "072255" gives bytes 72
                        // and 255. Integer division drops one or two trailing characters, and a
                        // group above 255 or with non-digits throws, which leaves the field null.
                        logBytes = new byte[logText.Length / 3];
                        for (index = 0; index < logBytes.Length; index++)
                        {
                            part = (string)logText.Substring(index * 3, 3);
                            logBytes[index] = Convert.ToByte(part);
                        }
                        logStream = new System.IO.MemoryStream();
                        logStream.Write(logBytes, 0, logBytes.Length);
                        // The stream is rewound so the b3o82sI3xO4N4RHOHn constructor sees the
                        // bytes from the start.
                        logStream.Position = 0;
                        WOjEIsYYhp = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn(logStream);
                    }
                }
                catch
                {
                }

                try
                {
                    (new UNRUjRlknxaJHO59aZ()).M7veus14qV(QbZEksNKBk);
                    // M7veus14qV has already been called on QbZEksNKBk by this point. If
                    // "ModuleHeaders" is missing, Split throws and no pairs are added after it.
                    headerText = (string)values["ModuleHeaders"];
                    headerParts = headerText.Split('|');
                    // Items are consumed two at a time, and an odd last item is ignored. In each
                    // item "#" becomes "," and "/" is removed, so "a#b|c/d|e" adds the pair "a,b"
                    // and "cd" and drops "e".
                    for (pair = 0; pair < (headerParts.Length / 2); pair++)
                        (new UNRUjRlknxaJHO59aZ()).etbpk0Ny5R(
                            QbZEksNKBk,
                            headerParts[pair * 2].Replace("#", ",").Replace("/", ""),
                            headerParts[pair * 2 + 1].Replace("#", ",").Replace("/", "")
                        );
                }
                catch
                {
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(
                global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Vis2zAnBxA(byte[] data)
            {

                System.IO.MemoryStream input;
                jhWuqa56irHX3WgVSb decoder;
                byte[] decoded;
                System.IO.MemoryStream output;
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn file;

                input = new System.IO.MemoryStream();
                // data must not be null, since its Length is read here.
                input.Write(data, 0, data.Length);

                decoder = new jhWuqa56irHX3WgVSb();
                // The second argument is passed as true, and the result is cast to a byte array,
                // which throws if the decoder returns another type.
                decoded = (byte[])decoder.rMYagnMQdVwi7O2qMoRv(input, true);

                // The capacity is set to the decoded length, so the writes below fit without the
                // buffer growing.
                output = new System.IO.MemoryStream(decoded.Length);

                output.Write(decoded, 0, decoded.Length);

                // The stream is rewound so the new object reads from the first decoded byte.
                output.Position = 0;

                file = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn(output);

                // The stream is closed once the object has been built from it, before that object
                // is passed on.
                output.Close();
                qQ52sLqGxN(file);
            }
        }
    }
}
