/*
 * Builds a document holding one element of keyed text values, taken from the enclosing instance's
 * fields, a freshly produced value, a serialized object and a dictionary, and turns documents into
 * byte arrays or files. Every byte-producing method uses the same pipeline: it writes a document
 * through QdMeKqYeze8d9wjqRONp into a MemoryStream via a StreamWriter, then passes that stream
 * with a flag to KlDRNDYrg4nlBVt90UQU on a new outer instance. SaveSigned chains BuildDocument,
 * that pipeline and BuildEnvelope before it writes a file, while Save writes the tbo2vRehjo(false,
 * false) output directly. Two path helpers shorten a path against a base folder or rebuild a full
 * path from one, and on any exception they return the given path unchanged.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// Fills one new element and attaches it to a new document. Each NUlA14YeHU6FmAhovUNs
            /// call passes the element, a looked-up key, the value text and an empty string, so the
            /// keys are added in the order of the calls below.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn BuildDocument()
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn();
                jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC element = new jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC((string)KxgJXVYekfGMXQhk0Am6(58430));

                // Each byte of the array from c6DIfWYeR9cvspCAfYIR is formatted with the same
                // format string that is later used for the serialized content, and the pieces are
                // chained in array order, so an empty array leaves keyText empty.
                string keyText = "";
                for (int index = 0; index < ((Array)c6DIfWYeR9cvspCAfYIR(kHwdUBkgpW)).Length; index++)
                {
                    keyText = (string)uhyKZBYeXbU1t85ukDat(keyText, ((byte[])c6DIfWYeR9cvspCAfYIR(kHwdUBkgpW))[index].ToString((string)KxgJXVYekfGMXQhk0Am6(48092)));
                }
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55272), keyText, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56428), EPDEJ8O8Xi.ToString(), "");

                // The date parts are read one at a time from NisEHOUdEh. Month and day use one
                // shared format string and the year uses another, and the three strings go to
                // aBaSnyYelHXF84ckbPQa in year, month, day order.
                int year = NisEHOUdEh.Year;
                int month = NisEHOUdEh.Month;
                int day = NisEHOUdEh.Day;
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56470), aBaSnyYelHXF84ckbPQa(year.ToString((string)KxgJXVYekfGMXQhk0Am6(48100)), month.ToString((string)KxgJXVYekfGMXQhk0Am6(48108)), day.ToString((string)KxgJXVYekfGMXQhk0Am6(48108))), "");

                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57482), eMHEv3qmjF.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56272), T2iEAAmtMb.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56310), WcCE9JyQw3.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56348), ij4Eu6U0Iq.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56390), oDUExj162f.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57532), CIuEqZB5T6.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57586), NHYEQuFvVS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57636), QtuEKSYeFl.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57268), c7jEbQ3UMC.ToString(), "");

                // This assigns a new value to the field KFYEj6aByB on every call, so each build
                // replaces what earlier calls or other members stored there. The new value is then
                // converted by RDT7rkYexXxcIwGqBff3, the same routine BuildEnvelope applies to
                // byte arrays.
                KFYEj6aByB = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T().tmapPgbym2();
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58466), RDT7rkYexXxcIwGqBff3(KFYEj6aByB), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57330), Ko9EaZvWbN.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57402), JKNEC4SXyS.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(56958), nsgEofrxRd.ToString(), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(57006), opEEPW5mQX.ToString(), "");

                // Writes WOjEIsYYhp into a private MemoryStream and reads its bytes back through
                // eJZIGBYr1vISSdePBeNx. The bytes are formatted one by one, as keyText is, into a
                // single string.
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(WOjEIsYYhp, writer);
                byte[] content = (byte[])eJZIGBYr1vISSdePBeNx(stream);
                string contentText = "";
                for (int index = 0; index < content.Length; index++)
                {
                    contentText = (string)uhyKZBYeXbU1t85ukDat(contentText, content[index].ToString((string)KxgJXVYekfGMXQhk0Am6(48092)));
                }
                // The content bytes have already been copied into an array, so handing the writer
                // and stream to these calls afterwards leaves contentText unaffected.
                dEkGWdYrY39Dm13XHvSu(writer);
                YFIqZ7YrNsXuYn0cZPop(stream);
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58514), contentText, "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58386), lMgEVq8fb3, "");

                // Flattens the dictionary QbZEksNKBk into one string. For each entry, both parts
                // go through the same two replacements and each is followed by the separator
                // string. With two entries the result is first part, separator, second part,
                // separator, repeated once per entry, so it ends with a separator. An empty
                // dictionary leaves the string empty.
                string entries = "";
                IDictionaryEnumerator entry = (IDictionaryEnumerator)kwqR6PYemhYvlx8nLIRw(QbZEksNKBk);
                while (FQESpEYeK64Sc2yEGYLO(entry))
                {
                    string[] parts = new string[5];
                    parts[0] = entries;
                    // The second replacement targets the same string that is used as the
                    // separator, so separator text inside a key or value is swapped out before the
                    // separators are added.
                    parts[1] = (string)TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(Dq6mcMYePVFlPwo3BM0k(entry).ToString(), KxgJXVYekfGMXQhk0Am6(46868), KxgJXVYekfGMXQhk0Am6(55436)), KxgJXVYekfGMXQhk0Am6(48902), KxgJXVYekfGMXQhk0Am6(55452));
                    parts[2] = (string)KxgJXVYekfGMXQhk0Am6(48902);
                    parts[3] = (string)TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(A6MfbsYe7buu76Iyi08A(entry).ToString(), KxgJXVYekfGMXQhk0Am6(46868), KxgJXVYekfGMXQhk0Am6(55436)), KxgJXVYekfGMXQhk0Am6(48902), KxgJXVYekfGMXQhk0Am6(55452));
                    parts[4] = (string)KxgJXVYekfGMXQhk0Am6(48902);
                    // Joins the running text with this entry's four new pieces in array order,
                    // which builds the result in enumeration order.
                    entries = (string)LKqh6BYeCmDiRQpm5tht(parts);
                }
                // This final replacement runs over the whole joined text, separators included,
                // after every entry has been added.
                entries = (string)TYve8jYeFO1oVe85XlRx(entries, KxgJXVYekfGMXQhk0Am6(1046), KxgJXVYekfGMXQhk0Am6(1024));
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(55468), entries, "");

                // The element becomes part of the document only here, after all of its values are
                // set.
                AGuJ2PYeLyBv4GWu0yKj(WVjErOYedmq2bEvA4u5j(document), element);
                return document;
            }

            /// <summary>
            /// GetBytes, GetBytesWithFirstFlag and GetBytesWithSecondFlag differ only in the two
            /// booleans passed to tbo2vRehjo. All three finish with the flag true for
            /// KlDRNDYrg4nlBVt90UQU, while BuildEnvelope uses false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetBytes()
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = tbo2vRehjo(false, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetBytesWithFirstFlag()
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = tbo2vRehjo(true, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetBytesWithSecondFlag()
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = tbo2vRehjo(false, true);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, true);
            }

            /// <summary>
            /// Runs the same pipeline on the freshly built document, so each call also refreshes
            /// KFYEj6aByB through BuildDocument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetDocumentBytes()
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = BuildDocument();
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, true);
            }

            /// <summary>
            /// A static form of the pipeline for a document supplied by the caller. It still
            /// creates a new outer instance to hand to KlDRNDYrg4nlBVt90UQU.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] NOK2Q6dxwf(object document)
            {
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, true);
            }

            /// <summary>
            /// The order is fixed: first the document bytes, then the wrapping by BuildEnvelope,
            /// and only the wrapped bytes reach the file. FileMode.Create replaces any existing
            /// file at path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveSigned(string path)
            {
                byte[] data = GetDocumentBytes();
                data = BuildEnvelope(data);
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                wUkQChYrtLuebnP7s4Iq(file, data, 0, data.Length);
                YFIqZ7YrNsXuYn0cZPop(file);
            }

            /// <summary>
            /// Wraps data in a second document. Its element carries the converted data and the
            /// converted field VxkEMnLssb, and it is serialized with the flag false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] BuildEnvelope(byte[] data)
            {
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn document = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn();
                jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC element = new jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC((string)KxgJXVYekfGMXQhk0Am6(58554));
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58602), RDT7rkYexXxcIwGqBff3(data), "");
                NUlA14YeHU6FmAhovUNs(element, KxgJXVYekfGMXQhk0Am6(58632), RDT7rkYexXxcIwGqBff3(VxkEMnLssb), "");
                AGuJ2PYeLyBv4GWu0yKj(WVjErOYedmq2bEvA4u5j(document), element);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                QdMeKqYeze8d9wjqRONp(document, writer);
                jhWuqa56irHX3WgVSb owner = new jhWuqa56irHX3WgVSb();
                return (byte[])KlDRNDYrg4nlBVt90UQU(owner, stream, false);
            }

            /// <summary>
            /// Writes the tbo2vRehjo(false, false) bytes unwrapped, replacing any file already at
            /// path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Save(string path)
            {
                byte[] data = GetBytes();
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                wUkQChYrtLuebnP7s4Iq(file, data, 0, data.Length);
                YFIqZ7YrNsXuYn0cZPop(file);
            }

            /// <summary>
            /// Turns path into a form relative to basePath when the comparison succeeds, and
            /// otherwise returns path as given.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string PwR2MF4uy0(string basePath, string path)
            {
                string result;
                try
                {
                    // The same string is appended to both sides before fEW6KeYr0ju1JJOvt40K
                    // compares them with a result of zero or more. The path side also has two
                    // substrings removed first.
                    if (fEW6KeYr0ju1JJOvt40K(uhyKZBYeXbU1t85ukDat(C3PRvwYrZdhL4CYXEuwG(axLQqHYroVmWZnoQj33q(TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(path, KxgJXVYekfGMXQhk0Am6(1068), ""), KxgJXVYekfGMXQhk0Am6(1086), ""))), KxgJXVYekfGMXQhk0Am6(29724)), C3PRvwYrZdhL4CYXEuwG(uhyKZBYeXbU1t85ukDat(axLQqHYroVmWZnoQj33q(basePath), KxgJXVYekfGMXQhk0Am6(29724)))) >= 0)
                    {
                        // The cut is taken from the original path, not the stripped one, at the
                        // length of the transformed base. If that length is 7, for example, the
                        // text from index 7 onward is kept.
                        object remainder = YLejSSYrAQ9j5v5A9mBt(path, WkmjDTYr66IZC4xloA5U(axLQqHYroVmWZnoQj33q(basePath)));
                        char[] separators = new char[1];
                        separators[0] = '\\';
                        // The remainder is passed along with a one-element array holding the
                        // backslash.
                        result = (string)tESS5PYr5Rx0qF4qBuc6(remainder, separators);
                    }
                    else
                    {
                        result = path;
                    }
                }
                catch
                {
                    // Any exception in the steps above returns the input path unchanged, including
                    // one caused by a null argument.
                    result = path;
                }
                return result;
            }

            /// <summary>
            /// Reverses PwR2MF4uy0: a path that does not need a base is returned as given, and
            /// otherwise the base is put in front of it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string d662U9b1Dw(string basePath, string path)
            {
                string result;
                try
                {
                    // A path starting with '<' is returned untouched. A null path fails this test
                    // and falls through, and any exception it then causes ends in the catch, which
                    // returns null.
                    if (path != null && WkmjDTYr66IZC4xloA5U(path) > 0 && HACIIhYraBlQQ6LvhEuD(path, 0) == '<')
                    {
                        result = path;
                    }
                    else if (zGP7qgYrjAGAgZmIcDrn(TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(path, KxgJXVYekfGMXQhk0Am6(1068), ""), KxgJXVYekfGMXQhk0Am6(1086), "")))
                    {
                        // The test uses the path with the same two substrings removed as in
                        // PwR2MF4uy0, but the unstripped path is what gets returned.
                        result = path;
                    }
                    else
                    {
                        // Passes the transformed base, a backslash and the path to
                        // kMdOphYrnismMjLxDwkI in that order.
                        result = (string)kMdOphYrnismMjLxDwkI(axLQqHYroVmWZnoQj33q(basePath), (object)'\\', path);
                    }
                }
                catch
                {
                    result = path;
                }
                return result;
            }
        }
    }
}
