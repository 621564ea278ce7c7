/*
 * Loads a stored data block from a file path or a byte array, turns it into a b3o82sI3xO4N4RHOHn
 * reader and hands that reader to the class's parsing methods. Each byte-based path copies the
 * input into a MemoryStream and passes it to d4biXrYrqpIvTIwB9k6G on a new jhWuqa56irHX3WgVSb
 * instance. The returned bytes are then wrapped in a second MemoryStream, and the reader is built
 * from that stream. KSMdOoeLma can optionally check a signature with the key held by a given
 * QgeoUjG7FXPoMfGGkj; on success it re-enters itself with the payload, and on failure it clears
 * and replaces the key holder in kHwdUBkgpW. The static members at the end are thin wrappers
 * around framework calls and members of other types.
 */
namespace UvctWdoJZUtpcVp33W 
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;

    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// Reads the whole file at path a into a buffer sized by zjhgrXYrvf5HE7GPVdD5, then
            /// runs the same transform-and-wrap sequence as WtKd0utqa1. It parses the result with
            /// qQ52sLqGxN and afterwards rewrites six string fields. Unlike rEAd7Ow40A it has no
            /// catch, so a missing file or a failing transform propagates to the caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void XT9d1V1VrP(string a)
            {
                FileStream fileStream = new FileStream(a, FileMode.Open, FileAccess.Read);
                jME9H2YrGCejgJRX6au5(fileStream, 0L);
                byte[] data = new byte[zjhgrXYrvf5HE7GPVdD5(fileStream)];
                quY9cyYrSYSwK45JGh24(fileStream, data, 0, data.Length);
                YFIqZ7YrNsXuYn0cZPop(fileStream);

                // The input bytes go into a new MemoryStream, which is handed to
                // d4biXrYrqpIvTIwB9k6G with a new outer-class instance and the flag true; every
                // method in this class uses these same arguments.
                MemoryStream inStream = new MemoryStream();
                wUkQChYrtLuebnP7s4Iq(inStream, data, 0, data.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])d4biXrYrqpIvTIwB9k6G(decryptor, inStream, true);

                // The reader is constructed only after the write and the second
                // jME9H2YrGCejgJRX6au5 call with 0, and YFIqZ7YrNsXuYn0cZPop runs on the stream
                // only after construction, so this order has to be kept.
                MemoryStream outStream = new MemoryStream(decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                wUkQChYrtLuebnP7s4Iq(outStream, decrypted, 0, decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                b3o82sI3xO4N4RHOHn reader = new b3o82sI3xO4N4RHOHn((Stream)outStream);
                YFIqZ7YrNsXuYn0cZPop(outStream);
                qQ52sLqGxN(reader);

                // Each of the six fields is rewritten only when WkmjDTYr66IZC4xloA5U returns a
                // positive value for it; otherwise it keeps what qQ52sLqGxN left. The new value
                // comes from d662U9b1Dw given the source path a and the old value, so the same
                // data loaded from another path can end with different field values.
                if (WkmjDTYr66IZC4xloA5U(lSgdzSQUH1) > 0)
                {
                    lSgdzSQUH1 = d662U9b1Dw(a, (string)lSgdzSQUH1);
                }
                if (WkmjDTYr66IZC4xloA5U(KuddD7mWZu) > 0)
                {
                    KuddD7mWZu = d662U9b1Dw(a, (string)KuddD7mWZu);
                }
                if (WkmjDTYr66IZC4xloA5U(furdAu8J0I) > 0)
                {
                    furdAu8J0I = d662U9b1Dw(a, (string)furdAu8J0I);
                }
                if (WkmjDTYr66IZC4xloA5U(IDsd92miWy) > 0)
                {
                    IDsd92miWy = d662U9b1Dw(a, (string)IDsd92miWy);
                }
                if (WkmjDTYr66IZC4xloA5U(bnAdvlWarg) > 0)
                {
                    bnAdvlWarg = d662U9b1Dw(a, (string)bnAdvlWarg);
                }
                if (WkmjDTYr66IZC4xloA5U(GUFdVnAO5h) > 0)
                {
                    GUFdVnAO5h = d662U9b1Dw(a, (string)GUFdVnAO5h);
                }
            }

            /// <summary>
            /// Same decode-and-parse path as XT9d1V1VrP, but for bytes already in memory. The six
            /// path-dependent fields are not rewritten here, because there is no path to give
            /// d662U9b1Dw.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WtKd0utqa1(byte[] a)
            {
                MemoryStream inStream = new MemoryStream();
                wUkQChYrtLuebnP7s4Iq(inStream, a, 0, a.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])d4biXrYrqpIvTIwB9k6G(decryptor, inStream, true);

                MemoryStream outStream = new MemoryStream(decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                wUkQChYrtLuebnP7s4Iq(outStream, decrypted, 0, decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                b3o82sI3xO4N4RHOHn reader = new b3o82sI3xO4N4RHOHn((Stream)outStream);
                YFIqZ7YrNsXuYn0cZPop(outStream);
                qQ52sLqGxN(reader);
            }

            /// <summary>
            /// Decodes a into a reader and either parses it directly (b false) or treats it as a
            /// signed wrapper (b true). In the signed case, the wrapper's two byte fields are
            /// checked with the key taken from c.kHwdUBkgpW. A valid pair re-enters this method
            /// with b false, so the inner payload is parsed by nbd2GE7nNH. An invalid pair leaves
            /// the data unparsed and resets this instance's key holder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void KSMdOoeLma(byte[] a, bool b, QgeoUjG7FXPoMfGGkj c)
            {
                MemoryStream inStream = new MemoryStream();
                wUkQChYrtLuebnP7s4Iq(inStream, a, 0, a.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])d4biXrYrqpIvTIwB9k6G(decryptor, inStream, true);

                MemoryStream outStream = new MemoryStream(decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                wUkQChYrtLuebnP7s4Iq(outStream, decrypted, 0, decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                b3o82sI3xO4N4RHOHn reader = new b3o82sI3xO4N4RHOHn((Stream)outStream);
                YFIqZ7YrNsXuYn0cZPop(outStream);

                if (b)
                {
                    // The three ids resolved through KxgJXVYekfGMXQhk0Am6 select the wrapper
                    // element and its two child values. Any failure here throws, and the exception
                    // is caught only when the call came through rEAd7Ow40A or pqXdph9WWV.
                    sqdQKCkX48PiOv9LrC signedBlock = (sqdQKCkX48PiOv9LrC)y1LMrbYrO1esUehLZ9O9(WVjErOYedmq2bEvA4u5j(reader), KxgJXVYekfGMXQhk0Am6(58554));
                    byte[] payload = (byte[])RGqpfcYrVPlcvrR5qoIB(ShjrxtYrcsoPvo6slrGK(signedBlock, KxgJXVYekfGMXQhk0Am6(58602)));
                    byte[] signature = (byte[])RGqpfcYrVPlcvrR5qoIB(ShjrxtYrcsoPvo6slrGK(signedBlock, KxgJXVYekfGMXQhk0Am6(58632)));

                    // Verification uses the key of c, while the failure branch clears the key of
                    // this instance. If c.kHwdUBkgpW is null, yHYTKNYe9EIsAYNlZsv5 throws, because
                    // it calls tNKpSNevYR on the cast value.
                    if (fom8DrYrhdM78QWZcu9M(yHYTKNYe9EIsAYNlZsv5(c.kHwdUBkgpW), payload, signature))
                    {
                        // Recursion goes only one level deep: the inner call gets b false, so it
                        // goes straight to nbd2GE7nNH.
                        KSMdOoeLma(payload, false, c);
                    }
                    else
                    {
                        // The old algorithm object is cleared before a new M9NDhEax6DmdIyx38T
                        // takes its place in kHwdUBkgpW.
                        if (kHwdUBkgpW != null && yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW) != null)
                        {
                            vIwRNFYepv7M6y73nrDw(yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW));
                        }
                        kHwdUBkgpW = new M9NDhEax6DmdIyx38T();
                    }
                }
                else
                {
                    nbd2GE7nNH(reader);
                }

                // Ifld8hJ4S4 ends with the outermost caller's b. Trace for b true with a valid
                // signature: the inner call sets it to false, then this line sets it back to true.
                // It is also set to true when verification fails.
                Ifld8hJ4S4 = b;
            }

            /// <summary>
            /// Returns the reader without parsing it and without passing the stream to
            /// YFIqZ7YrNsXuYn0cZPop, leaving both to the caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public b3o82sI3xO4N4RHOHn U1ydigNU7J(byte[] a)
            {
                MemoryStream inStream = new MemoryStream();
                wUkQChYrtLuebnP7s4Iq(inStream, a, 0, a.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])d4biXrYrqpIvTIwB9k6G(decryptor, inStream, true);

                MemoryStream outStream = new MemoryStream(decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                wUkQChYrtLuebnP7s4Iq(outStream, decrypted, 0, decrypted.Length);
                jME9H2YrGCejgJRX6au5(outStream, 0L);
                return new b3o82sI3xO4N4RHOHn((Stream)outStream);
            }

            /// <summary>
            /// File-based entry to KSMdOoeLma that swallows every exception. A missing file, a
            /// failed decode and a failed lookup all end in the same reset of kHwdUBkgpW as a bad
            /// signature, and nothing reports which one happened.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void rEAd7Ow40A(string a, bool b, QgeoUjG7FXPoMfGGkj c)
            {
                try
                {
                    FileStream filePlain = new FileStream(a, FileMode.Open, FileAccess.Read);
                    jME9H2YrGCejgJRX6au5(filePlain, 0L);
                    byte[] array = new byte[zjhgrXYrvf5HE7GPVdD5(filePlain)];
                    quY9cyYrSYSwK45JGh24(filePlain, array, 0, array.Length);
                    YFIqZ7YrNsXuYn0cZPop(filePlain);
                    KSMdOoeLma(array, b, c);
                }
                catch
                {
                    // The null checks cover both the holder and its algorithm, so the reset also
                    // works when no key was loaded; a new holder is installed in every case.
                    if (kHwdUBkgpW != null && yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW) != null)
                    {
                        vIwRNFYepv7M6y73nrDw(yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW));
                    }
                    kHwdUBkgpW = new M9NDhEax6DmdIyx38T();
                }
            }

            /// <summary>
            /// Byte-array counterpart of rEAd7Ow40A with the same catch-all reset; code that needs
            /// to see the errors must call KSMdOoeLma directly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void pqXdph9WWV(byte[] a, bool b, QgeoUjG7FXPoMfGGkj c)
            {
                try
                {
                    KSMdOoeLma(a, b, c);
                }
                catch
                {
                    if (kHwdUBkgpW != null && yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW) != null)
                    {
                        vIwRNFYepv7M6y73nrDw(yHYTKNYe9EIsAYNlZsv5(kHwdUBkgpW));
                    }
                    kHwdUBkgpW = new M9NDhEax6DmdIyx38T();
                }
            }

            /// <summary>
            /// Reads the file fully and delegates to U1ydigNU7J, returning an unparsed reader.
            /// Exceptions from opening or reading the file are not caught.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public b3o82sI3xO4N4RHOHn KkBdBQBRai(string a)
            {
                FileStream fileEnc = new FileStream(a, FileMode.Open, FileAccess.Read);
                jME9H2YrGCejgJRX6au5(fileEnc, 0L);
                byte[] bytes = new byte[zjhgrXYrvf5HE7GPVdD5(fileEnc)];
                quY9cyYrSYSwK45JGh24(fileEnc, bytes, 0, bytes.Length);
                YFIqZ7YrNsXuYn0cZPop(fileEnc);
                return U1ydigNU7J(bytes);
            }

            /// <summary>
            /// Builds the reader directly from the string a, with no transform step, then applies
            /// the same six field rewrites as XT9d1V1VrP. Here a serves as both the reader source
            /// and the path given to d662U9b1Dw.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void qZtd3lRJq1(string a)
            {
                qQ52sLqGxN(new b3o82sI3xO4N4RHOHn(a));

                if (WkmjDTYr66IZC4xloA5U(lSgdzSQUH1) > 0)
                {
                    lSgdzSQUH1 = d662U9b1Dw(a, (string)lSgdzSQUH1);
                }
                if (WkmjDTYr66IZC4xloA5U(KuddD7mWZu) > 0)
                {
                    KuddD7mWZu = d662U9b1Dw(a, (string)KuddD7mWZu);
                }
                if (WkmjDTYr66IZC4xloA5U(furdAu8J0I) > 0)
                {
                    furdAu8J0I = d662U9b1Dw(a, (string)furdAu8J0I);
                }
                if (WkmjDTYr66IZC4xloA5U(IDsd92miWy) > 0)
                {
                    IDsd92miWy = d662U9b1Dw(a, (string)IDsd92miWy);
                }
                if (WkmjDTYr66IZC4xloA5U(bnAdvlWarg) > 0)
                {
                    bnAdvlWarg = d662U9b1Dw(a, (string)bnAdvlWarg);
                }
                if (WkmjDTYr66IZC4xloA5U(GUFdVnAO5h) > 0)
                {
                    GUFdVnAO5h = d662U9b1Dw(a, (string)GUFdVnAO5h);
                }
            }

            /// <summary>
            /// Forwards to ON8sZRSzaE85A on another class, with no arguments and no result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void gtPFvAYeyIHixDMiIoKH()
            {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }

            /// <summary>
            /// Resolves an integer id to an object through ol99ukmDA; KSMdOoeLma passes these
            /// results as lookup keys.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object KxgJXVYekfGMXQhk0Am6(int a)
            {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a);
            }

            /// <summary>
            /// Local time, not UTC.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime YXZac2Ye83wJajQcOuGY()
            {
                return DateTime.Now;
            }

            /// <summary>
            /// Returns the named color White.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color qTi1TrYeIIBYvELt9LGF()
            {
                return Color.White;
            }

            /// <summary>
            /// Color.FromArgb with three arguments gives an opaque color with alpha 255; each
            /// component must be 0 to 255, or it throws ArgumentException. For example, (255, 255,
            /// 255) has the same ARGB value as Color.White but does not compare equal to the named
            /// color.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color hBTTT2YeuTOTTkJEQC7T(int a, int b, int c)
            {
                return Color.FromArgb(a, b, c);
            }

            /// <summary>
            /// Constant true wrapper.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DKgYahYewyareycYnaGh()
            {
                return true;
            }

            /// <summary>
            /// Constant false wrapper.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool nr4fxrYe3FIXyOp2PZgC()
            {
                return false;
            }

            /// <summary>
            /// Casts to M9NDhEax6DmdIyx38T and returns tNKpSNevYR. A null argument throws
            /// NullReferenceException, which is why the reset paths test kHwdUBkgpW for null first.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object yHYTKNYe9EIsAYNlZsv5(object a)
            {
                return ((M9NDhEax6DmdIyx38T)a).tNKpSNevYR();
            }

            /// <summary>
            /// AsymmetricAlgorithm.Clear releases the key's resources; the reset paths call it
            /// before kHwdUBkgpW is replaced.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void vIwRNFYepv7M6y73nrDw(object a)
            {
                ((AsymmetricAlgorithm)a).Clear();
            }

            /// <summary>
            /// Casts the arguments and forwards three strings to J0Q3RpuFpd; a non-string argument
            /// throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void NUlA14YeHU6FmAhovUNs(object a, object b, object c, object d)
            {
                ((sqdQKCkX48PiOv9LrC)a).J0Q3RpuFpd((string)b, (string)c, (string)d);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object c6DIfWYeR9cvspCAfYIR(object a)
            {
                return ((M9NDhEax6DmdIyx38T)a).tmapPgbym2();
            }

            /// <summary>
            /// String concatenation treats a null operand as empty, so ("x", null) yields "x".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object uhyKZBYeXbU1t85ukDat(object a, object b)
            {
                return ((string)a + (string)b);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object nuF4wLYeQc2wtJMY195u(object a)
            {
                return ((M9NDhEax6DmdIyx38T)a).iPqpZ4i3Rv();
            }

            /// <summary>
            /// Returns a Hashtable enumerator whose Key and Value are read through
            /// Dq6mcMYePVFlPwo3BM0k and A6MfbsYe7buu76Iyi08A; both are valid only after MoveNext
            /// returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object kwqR6PYemhYvlx8nLIRw(object a)
            {
                return ((Hashtable)a).GetEnumerator();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Dq6mcMYePVFlPwo3BM0k(object a)
            {
                return ((IDictionaryEnumerator)a).Key;
            }

            /// <summary>
            /// string.Replace swaps every occurrence of b for c. A null b throws
            /// ArgumentNullException, while a null c removes the matches.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TYve8jYeFO1oVe85XlRx(object a, object b, object c)
            {
                return ((string)a).Replace((string)b, (string)c);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object A6MfbsYe7buu76Iyi08A(object a)
            {
                return ((IDictionaryEnumerator)a).Value;
            }
        }
    }
}
