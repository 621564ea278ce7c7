/*
 * Reads a serial string from device handles and keeps a 32-byte key with a stamp that can be
 * generated, loaded from a file, parsed from a string, saved and turned back into text.
 * z2456imrXh1WIKjrtq and tNjHsWbuJSf1GMGFvC hold one-line wrappers over Marshal, string and
 * environment calls, each marked NoInlining so it stays a separate call.
 * tNjHsWbuJSf1GMGFvC.l2sp2GeQSZ probes up to 16 device paths through CreateFile and
 * DeviceIoControl and returns the first non-empty serial, or a fallback string. M9NDhEax6DmdIyx38T
 * starts with a random key; kVSpn47bfi or TBcpF25SVY may then replace it, and uKxpwbMCUt, ToString
 * and iPqpZ4i3Rv render key and stamp as text. keyImported is set true by a 32-byte binary load, a
 * 96-character parse or eUOpyg1eNB, and false when a key is generated or read from pipe-separated
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal partial class z2456imrXh1WIKjrtq
        {
            /// <summary>
            /// Every wrapper in this class forwards its arguments unchanged to one framework call,
            /// cast or lookup and returns the result as is.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr uijB2SYsJSQM6LYb6fTC(nint a, nint b)
            {
                return Marshal.ReAllocHGlobal(a, b);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object OdTGTbYsbNxQEv5YEq5x(nint a, Type b)
            {
                return Marshal.PtrToStructure(a, b);
            }

            /// <summary>
            /// Forwards the integer id to btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA; callers
            /// cast the returned object to the type they need.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object wkPS8EYsU6hZUqdrUJ5f(int a)
            {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a);
            }

            /// <summary>
            /// Both arguments are cast to string, so a non-string argument throws
            /// InvalidCastException, while a null string concatenates as empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object rASPyNYsBGxuJecrTE0G(object a, object b)
            {
                return (string)a + (string)b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void YJ3MGdYsMiUImQd2fR3M(nint a)
            {
                Marshal.FreeHGlobal(a);
            }

            /// <summary>
            /// Because both sides are cast to string first, this compares string values ordinally,
            /// not object references.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool grsjCwYsWOLdm9xQTW5H(object a, object b)
            {
                return (string)a == (string)b;
            }

            /// <summary>
            /// Constant results: zceftEYsciPNWWt3g7xx always returns true and y6DkthYs2Cdts6Rx6Pv0
            /// always returns false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool zceftEYsciPNWWt3g7xx()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool y6DkthYs2Cdts6Rx6Pv0()
            {
                return false;
            }

            /// <summary>
            /// IntPtr and nint are the same type, so this is a plain comparison of pointer values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AnoX9XYsVCIVoE1itdiS(IntPtr a, nint b)
            {
                return a != b;
            }

            /// <summary>
            /// The argument must be a List&lt;string&gt;; ToArray makes a new array, so later
            /// changes to the list do not show in it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object vYf2wvYsfNoWaueJrfLv(object a)
            {
                return ((List<string>)a).ToArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void gXE3GaYsGypPyjigeM9Z()
            {
                // Calls cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A with no arguments;
                // LcdsCeYslxN4RGEVolCQ in the next class makes the same call.
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }
        }

        internal partial class tNjHsWbuJSf1GMGFvC
        {
            /// <summary>
            /// CreateFile opens a device path, its handle goes to DeviceIoControl, and CloseHandle
            /// releases it; all three are used only by l2sp2GeQSZ.
            /// </summary>
            [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
            private static extern IntPtr CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

            [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
            private static extern bool CloseHandle(IntPtr handle);

            /// <summary>
            /// Only this import sets SetLastError, so Marshal.GetLastWin32Error reflects a failed
            /// control call but not a failed CreateFile.
            /// </summary>
            [DllImport("kernel32.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
            internal static extern bool EvLp8lHNZg(IntPtr p0, uint p1, IntPtr p2, uint p3, [Out] IntPtr p4, uint p5, ref uint p6, IntPtr p7);

            /// <summary>
            /// Returns the first non-empty serial string any device reports, or the string looked
            /// up by id 48884 when none does or anything throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string l2sp2GeQSZ()
            {
                try
                {
                    int index = 0;
                    // Device numbers 0 through 15 are tried in order, and the first success ends
                    // the search.
                    int driveCount = 16;
                    while (index < driveCount)
                    {
                        // The path is a looked-up prefix followed by the decimal index, so index 3
                        // appends "3".
                        string path = (string)eOxV0lYsp8jje5Dpo0JU(kTiWkgYs97gVGVutoaKL(48818), index.ToString());
                        IntPtr handle;
                        // On a platform other than Win32NT the same looked-up name (id 48856) is
                        // opened on every pass, with no sharing and creation disposition 1, so the
                        // index does not change what is queried.
                        if (AFFlkFYsRZM3qFJGH6Pf(IbAPVqYsHY3N0WgYk6Mw()) != PlatformID.Win32NT)
                        {
                            handle = CreateFile((string)kTiWkgYs97gVGVutoaKL(48856), 0u, 0, IntPtr.Zero, 1, 0, IntPtr.Zero);
                        }
                        else
                        {
                            // Desired access 0 asks for no read or write rights, which a query
                            // does not need; share mode 3 lets other openers read and write, and
                            // disposition 3 opens only an existing path.
                            handle = CreateFile(path, 0u, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                        }

                        // -1 is the invalid handle value CreateFile returns on failure; such a
                        // device is skipped, though the handle still reaches CloseHandle below.
                        if (BmsUwiYsXvWVnYfkMygV(handle) != -1)
                        {
                            // The request structure is sent zeroed, including both nested members.
                            Oymt3XlXdvNlvOTO0r query = default(Oymt3XlXdvNlvOTO0r);
                            query.RwIppvsRAr = default(nMSem6twQcvRQhERVb);
                            query.ESupBqxYre = default(Jepq3ZcaFtIfBmGP4w);
                            // The size passed to DeviceIoControl is the marshaled size of the
                            // request type, matching what StructureToPtr writes into the buffer.
                            uint querySize = (uint)wC97ZsYsmRbohlPBgpAM(Ni6CmTYsQ9qCLO64tTM2(typeof(Oymt3XlXdvNlvOTO0r).TypeHandle));
                            IntPtr queryBuffer = EZQdZBYsPRan5cQXAbgK((int)querySize);
                            DJ4gxpYsFurTqtLXe1mm(query, queryBuffer, true);
                            // The reply buffer is fixed at 1024 bytes, and that size is passed as
                            // the output length.
                            IntPtr resultBuffer = EZQdZBYsPRan5cQXAbgK(1024);
                            uint bytesReturned = 0u;
                            // The control code 2954240 is passed as is; only the boolean result
                            // decides whether the reply is parsed.
                            if (EvLp8lHNZg(handle, 2954240u, queryBuffer, querySize, resultBuffer, 1024u, ref bytesReturned, IntPtr.Zero))
                            {
                                // The start of the reply is read as a WDk2T1LkZf052oxHwi, whose
                                // field MW6p0WowT6 is a byte offset from the start of the reply.
                                WDk2T1LkZf052oxHwi descriptor = (WDk2T1LkZf052oxHwi)FmUak1Ys7rlHQhuUDoJk(resultBuffer, Ni6CmTYsQ9qCLO64tTM2(typeof(WDk2T1LkZf052oxHwi).TypeHandle));
                                long bufferAddress = resultBuffer.ToInt64();
                                string serial = string.Empty;
                                if (descriptor.MW6p0WowT6 != 0u)
                                {
                                    // Adds the offset to the buffer's address and reads an ANSI
                                    // string up to its zero byte, e.g. an offset of 40 reads from
                                    // resultBuffer + 40; an offset of 0 leaves serial empty.
                                    serial = (string)zg7IBfYsKTKnKQHWV1ni(g8tsiPYsCvHfo53DGEfj(bufferAddress + descriptor.MW6p0WowT6));
                                }

                                // Only a non-empty string ends the loop; buffers and handle are
                                // released here because the return skips the shared cleanup below.
                                if (serial != null && Bo3JhIYsdyh0yAMF54ej(serial) > 0)
                                {
                                    vVqlPXYsLR2VSkFsoj5B(resultBuffer);
                                    vVqlPXYsLR2VSkFsoj5B(queryBuffer);
                                    CloseHandle(handle);
                                    return serial;
                                }
                            }

                            // Reached when the control call failed or the serial was empty; both
                            // buffers are freed on each such pass, and the next index allocates
                            // new ones.
                            vVqlPXYsLR2VSkFsoj5B(resultBuffer);
                            vVqlPXYsLR2VSkFsoj5B(queryBuffer);
                        }

                        CloseHandle(handle);
                        index++;
                    }
                }
                catch
                {
                }

                // Any exception, including one thrown mid-loop, ends up here and yields the
                // fallback string.
                return (string)kTiWkgYs97gVGVutoaKL(48884);
            }

            /// <summary>
            /// Runs LcdsCeYslxN4RGEVolCQ, then passes the new instance to C9fdNpYs44irmCkSjQnB.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public tNjHsWbuJSf1GMGFvC()
            {
                LcdsCeYslxN4RGEVolCQ();
                C9fdNpYs44irmCkSjQnB(this);
            }

            /// <summary>
            /// The wrappers from here down are how l2sp2GeQSZ reaches every lookup, marshaling and
            /// environment call it makes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object kTiWkgYs97gVGVutoaKL(int a)
            {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object eOxV0lYsp8jje5Dpo0JU(object a, object b)
            {
                return (string)a + (string)b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object IbAPVqYsHY3N0WgYk6Mw()
            {
                return Environment.OSVersion;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static PlatformID AFFlkFYsRZM3qFJGH6Pf(object a)
            {
                return ((OperatingSystem)a).Platform;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int BmsUwiYsXvWVnYfkMygV(IntPtr a)
            {
                return (int)a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type Ni6CmTYsQ9qCLO64tTM2(RuntimeTypeHandle a)
            {
                return Type.GetTypeFromHandle(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int wC97ZsYsmRbohlPBgpAM(Type a)
            {
                return Marshal.SizeOf(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr EZQdZBYsPRan5cQXAbgK(int a)
            {
                return Marshal.AllocHGlobal(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DJ4gxpYsFurTqtLXe1mm(object a, IntPtr b, bool c)
            {
                Marshal.StructureToPtr(a, b, c);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FmUak1Ys7rlHQhuUDoJk(IntPtr a, Type b)
            {
                return Marshal.PtrToStructure(a, b);
            }

            /// <summary>
            /// Turns the computed address back into a pointer so PtrToStringAnsi can read at an
            /// offset inside the reply.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr g8tsiPYsCvHfo53DGEfj(long a)
            {
                return new IntPtr(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object zg7IBfYsKTKnKQHWV1ni(IntPtr a)
            {
                return Marshal.PtrToStringAnsi(a);
            }

            /// <summary>
            /// Throws on null; l2sp2GeQSZ checks for null before calling it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int Bo3JhIYsdyh0yAMF54ej(object a)
            {
                return ((string)a).Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void vVqlPXYsLR2VSkFsoj5B(IntPtr a)
            {
                Marshal.FreeHGlobal(a);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TuCeWxYsumVXw98bbl2y()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool N7tAjwYsEKJuFnlatXAM()
            {
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LcdsCeYslxN4RGEVolCQ()
            {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
            }
        }

        internal sealed partial class M9NDhEax6DmdIyx38T
        {
            /// <summary>
            /// Set to a new sWfUyKWV2hJyWT8Url each time a key is generated or parsed from
            /// pipe-separated text.
            /// </summary>
            private object worker;
            /// <summary>
            /// Holds the key; every reader casts it to byte[], so storing anything else would make
            /// those reads throw.
            /// </summary>
            private object keyBytes;
            /// <summary>
            /// Starts empty, is taken from the second '|' part of pipe-separated input, and may be
            /// replaced by a value from EI932HYOns2SgZeNBCXL.
            /// </summary>
            private object stamp;
            private bool keyImported;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public M9NDhEax6DmdIyx38T()
            {
                // The empty key and stamp are set before the random key, so if generation throws
                // the object still holds an empty array and an empty stamp.
                FKJW5qYO1ocOf13xjACC();
                keyBytes = new byte[0];
                stamp = "";
                yPsjkxYOYrJJhmD96Eli(this);
                try
                {
                    // The RNG and a fresh 32-byte array go to lbdnToYONL7wNqnVXITA; TBcpF25SVY
                    // repeats these steps whenever it falls back to a random key.
                    RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                    keyBytes = new byte[32];
                    lbdnToYONL7wNqnVXITA(rng, keyBytes);
                    worker = new sWfUyKWV2hJyWT8Url();
                    keyImported = false;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Tries the file first as a binary key, then as one line of pipe-separated text; every
            /// failure is swallowed, keeping whatever fields were set before it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void kVSpn47bfi(string a)
            {
                try
                {
                    Stream stream = new FileStream(a, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binaryReader = new BinaryReader(stream);
                    bool loaded = false;
                    // The binary form is taken only when GHZdl3YOtjJvIwLwwkU6 of the reader's
                    // value equals 32, and that same value then serves as the byte count.
                    if (GHZdl3YOtjJvIwLwwkU6(mnBcZYYOgd8ceeOmVmYK(binaryReader)) == 32L)
                    {
                        // The empty array stored here is replaced at once by the bytes read on the
                        // next line.
                        LgxpW1XyvH(new byte[GHZdl3YOtjJvIwLwwkU6(mnBcZYYOgd8ceeOmVmYK(binaryReader))]);
                        LgxpW1XyvH((byte[])cGlP9NYOokAm9e1YNTsJ(binaryReader, (int)GHZdl3YOtjJvIwLwwkU6(mnBcZYYOgd8ceeOmVmYK(binaryReader))));
                        loaded = true;
                        keyImported = true;
                    }

                    // Reader and stream are closed before the text attempt, which reopens the same
                    // path with a StreamReader.
                    uLHymGYOZULkE6prkQR9(binaryReader);
                    Jh8c19YO0Qoa91C6lhah(stream);
                    if (!loaded)
                    {
                        keyImported = false;
                        // keyImported is cleared before parsing, so a failed parse leaves it
                        // false.
                        StreamReader reader = new StreamReader(a);
                        try
                        {
                            string line = (string)KqltFmYO6JY5JWoWyThm(reader);
                            // The line must split into at least two '|' parts; without a '|',
                            // reading parts[1] throws after keyBytes has already been replaced,
                            // and the outer catch swallows it.
                            string[] parts = (string[])U8jTS0YOAL0BfdeXVXrK(line, new char[] { '|' });
                            keyBytes = NjIeLiYO5IcC9WThMlg1(parts[0]);
                            stamp = parts[1];
                            worker = new sWfUyKWV2hJyWT8Url();
                            ie9V8KYOaUPgQMHOhaiu(tNKpSNevYR(), stamp);
                            // When the stored stamp's length differs from the one
                            // EI932HYOns2SgZeNBCXL computes with false, the stamp is replaced by
                            // the one computed with true; equal lengths keep the file's stamp even
                            // if the text differs.
                            if (uMZbBrYOj6tJTa8LQObM(stamp) != uMZbBrYOj6tJTa8LQObM(EI932HYOns2SgZeNBCXL(tNKpSNevYR(), false)))
                            {
                                stamp = EI932HYOns2SgZeNBCXL(tNKpSNevYR(), true);
                            }
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                // Disposing in finally closes the file even when parsing throws.
                                F4YFoEYODZ6YZREgBWhh(reader);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Sets the key from a string whose form is chosen by its length after
            /// AhlHjDYOs5FpnLnQTRAh transforms it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void TBcpF25SVY(string a)
            {
                try
                {
                    a = (string)AhlHjDYOs5FpnLnQTRAh(a);
                    try
                    {
                        // An empty result means no key was given, so a random one is generated.
                        if (lp2BkqYOOOjXPtpI1MaV(a, string.Empty) || uMZbBrYOj6tJTa8LQObM(a) == 0)
                        {
                            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                            keyBytes = new byte[32];
                            lbdnToYONL7wNqnVXITA(rng, keyBytes);
                            worker = new sWfUyKWV2hJyWT8Url();
                            keyImported = false;
                        }
                        else if (uMZbBrYOj6tJTa8LQObM(a) == 32)
                        {
                            // A 32-character string is taken as raw bytes, each char keeping only
                            // its low 8 bits: 'A' (65) gives 65 and U+0141 gives 0x41; keyImported
                            // is left unchanged.
                            keyBytes = new byte[32];
                            for (int index = 0; index < 32; index++)
                            {
                                ((byte[])keyBytes)[index] = (byte)((char[])T3gI0pYOcEu5AZ7vtEqg(a))[index];
                            }
                        }
                        else if (uMZbBrYOj6tJTa8LQObM(a) == 96)
                        {
                            // A 96-character string holds 32 three-character groups; group i is
                            // taken by vAAnPUYO2bYUDvXxFZZ4 at offset i*3 with width 3 and turned
                            // into one byte, so byte 5 uses offset 15.
                            keyBytes = new byte[32];
                            for (int index = 0; index < 32; index++)
                            {
                                ((byte[])keyBytes)[index] = lGc5QhYOeL9lPbssobDK(vAAnPUYO2bYUDvXxFZZ4(a, index * 3, 3));
                            }

                            keyImported = true;
                        }
                        else
                        {
                            // Any other length is read as key|stamp text, handled the same way as
                            // the text form in kVSpn47bfi.
                            keyImported = false;
                            string[] parts = (string[])U8jTS0YOAL0BfdeXVXrK(a, new char[] { '|' });
                            keyBytes = NjIeLiYO5IcC9WThMlg1(parts[0]);
                            stamp = parts[1];
                            worker = new sWfUyKWV2hJyWT8Url();
                            ie9V8KYOaUPgQMHOhaiu(tNKpSNevYR(), stamp);
                            if (uMZbBrYOj6tJTa8LQObM(stamp) != uMZbBrYOj6tJTa8LQObM(EI932HYOns2SgZeNBCXL(tNKpSNevYR(), false)))
                            {
                                stamp = EI932HYOns2SgZeNBCXL(tNKpSNevYR(), true);
                            }
                        }
                    }
                    catch
                    {
                        // Any parse failure falls back to a new random key; the stamp passed on is
                        // whatever it held when the failure happened, which may already come from
                        // the input.
                        RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                        keyBytes = new byte[32];
                        lbdnToYONL7wNqnVXITA(rng, keyBytes);
                        worker = new sWfUyKWV2hJyWT8Url();
                        ie9V8KYOaUPgQMHOhaiu(tNKpSNevYR(), stamp);
                        keyImported = false;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Writes the same text ToString returns, replacing the file's contents; errors are
            /// swallowed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void uKxpwbMCUt(string a)
            {
                try
                {
                    StreamWriter streamWriter = new StreamWriter(a);
                    try
                    {
                        zi4Kv9YObdSvNFnBqatb(streamWriter, IZ4gXoYOJKeHDEXdN0hh(zj7g3WYOrSuLN6Ss0TQM(keyBytes), tWGUqxYOTEkPeAbRnBJK(48902), stamp));
                    }
                    finally
                    {
                        if (streamWriter != null)
                        {
                            F4YFoEYODZ6YZREgBWhh(streamWriter);
                        }
                    }
                }
                catch
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Combines, through IZ4gXoYOJKeHDEXdN0hh, the key text from zj7g3WYOrSuLN6Ss0TQM,
                // the string looked up by id 48902 and the stored stamp.
                return (string)IZ4gXoYOJKeHDEXdN0hh(zj7g3WYOrSuLN6Ss0TQM(keyBytes), tWGUqxYOTEkPeAbRnBJK(48902), stamp);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string iPqpZ4i3Rv()
            {
                try
                {
                    // Unlike ToString, uses a stamp freshly computed by EI932HYOns2SgZeNBCXL with
                    // false rather than the stored one; if that throws, only the key text is
                    // returned.
                    return (string)IZ4gXoYOJKeHDEXdN0hh(zj7g3WYOrSuLN6Ss0TQM(keyBytes), tWGUqxYOTEkPeAbRnBJK(48902), EI932HYOns2SgZeNBCXL(tNKpSNevYR(), false));
                }
                catch
                {
                    return (string)zj7g3WYOrSuLN6Ss0TQM(keyBytes);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public byte[] tmapPgbym2()
            {
                // Returns the stored array itself, so changes a caller makes to it change this
                // object's key.
                return (byte[])keyBytes;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void LgxpW1XyvH(byte[] a)
            {
                // Stores the caller's array without copying or checking its length, so any size is
                // accepted.
                keyBytes = a;
            }

            /// <summary>
            /// Reports keyImported; eUOpyg1eNB below overwrites it without touching the key.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public bool mV9pRP5EE8()
            {
                return keyImported;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void eUOpyg1eNB(bool a)
            {
                keyImported = a;
            }
        }
    }
}
