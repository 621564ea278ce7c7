/*
 * Turns license bytes, read from a file or passed in directly, into a
 * jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn object and hands it to qQ52sLqGxN or nbd2GE7nNH, with an
 * optional signature check first. Every byte-based loader runs the same chain. The bytes are
 * copied into a MemoryStream, which goes with true to ymaqW3AViTSuPAn1DY1Z on a new
 * jhWuqa56irHX3WgVSb, and the returned array goes into a second MemoryStream that the
 * b3o82sI3xO4N4RHOHn constructor reads. The verifying path checks content against signature with
 * the owner's key and replaces this instance's kHwdUBkgpW holder on a mismatch or an exception.
 * The path-based loaders then rewrite six string fields through d662U9b1Dw.
 */
namespace UvctWdoJZUtpcVp33W {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.IO;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.Layout;
    using System.Security.Cryptography;

    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// Reads the whole file into an array sized by ToW5oYAVf3asX4NP735B(file), decodes it
            /// exactly as LoadLicenseData does, passes the result to qQ52sLqGxN, and then updates
            /// the path-dependent fields. Nothing here catches exceptions, so a missing file, a
            /// failing decode or a bad cast reaches the caller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void LoadLicenseFile(string path)
            {
                // FileMode.Open throws FileNotFoundException when the path does not exist.
                // FileAccess.Read only opens the file for reading.
                System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                NkWMGxAVC2DakpWXarfo(file, 0L);
                byte[] data = new byte[ToW5oYAVf3asX4NP735B(file)];
                CREJdVAVzbZuJiAwu1nY(file, data, 0, data.Length);
                hZW35xAVu0EUVIjhpeSG(file);

                System.IO.MemoryStream encrypted = new System.IO.MemoryStream();
                yu6JbOAVJRfTvJS2qnMg(encrypted, data, 0, data.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                // The cast requires ymaqW3AViTSuPAn1DY1Z to return a byte array; any other result
                // throws InvalidCastException before any state changes.
                byte[] decrypted = (byte[])ymaqW3AViTSuPAn1DY1Z(decryptor, encrypted, true);

                // The capacity is only a size hint; the stream starts empty. It is handed to
                // NkWMGxAVC2DakpWXarfo with 0L both before and after the write, and the
                // constructor receives it as it stands after the second of those calls.
                System.IO.MemoryStream plain = new System.IO.MemoryStream(decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                yu6JbOAVJRfTvJS2qnMg(plain, decrypted, 0, decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn license = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn((System.IO.Stream)plain);
                hZW35xAVu0EUVIjhpeSG(plain);
                // qQ52sLqGxN runs before the block below, so the six fields are examined only
                // after it has been called.
                qQ52sLqGxN(license);

                // Each of the six fields is replaced only when NtVqM5AV9jMkXtacGBAi gives more
                // than zero for it; a result of zero or less leaves the field unchanged. The cast
                // to string throws if a field holds a non-string value.
                if (NtVqM5AV9jMkXtacGBAi(lSgdzSQUH1) > 0)
                {
                    lSgdzSQUH1 = d662U9b1Dw(path, (string)lSgdzSQUH1);
                }
                if (NtVqM5AV9jMkXtacGBAi(KuddD7mWZu) > 0)
                {
                    KuddD7mWZu = d662U9b1Dw(path, (string)KuddD7mWZu);
                }
                if (NtVqM5AV9jMkXtacGBAi(furdAu8J0I) > 0)
                {
                    furdAu8J0I = d662U9b1Dw(path, (string)furdAu8J0I);
                }
                if (NtVqM5AV9jMkXtacGBAi(IDsd92miWy) > 0)
                {
                    IDsd92miWy = d662U9b1Dw(path, (string)IDsd92miWy);
                }
                if (NtVqM5AV9jMkXtacGBAi(bnAdvlWarg) > 0)
                {
                    bnAdvlWarg = d662U9b1Dw(path, (string)bnAdvlWarg);
                }
                if (NtVqM5AV9jMkXtacGBAi(GUFdVnAO5h) > 0)
                {
                    GUFdVnAO5h = d662U9b1Dw(path, (string)GUFdVnAO5h);
                }
            }

            /// <summary>
            /// Runs the same decode as LoadLicenseFile on bytes already in memory and passes the
            /// object to qQ52sLqGxN. The six path-dependent fields are left untouched. data must
            /// not be null, because data.Length is read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void LoadLicenseData(byte[] data)
            {
                System.IO.MemoryStream encrypted = new System.IO.MemoryStream();
                yu6JbOAVJRfTvJS2qnMg(encrypted, data, 0, data.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])ymaqW3AViTSuPAn1DY1Z(decryptor, encrypted, true);

                System.IO.MemoryStream plain = new System.IO.MemoryStream(decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                yu6JbOAVJRfTvJS2qnMg(plain, decrypted, 0, decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn license = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn((System.IO.Stream)plain);
                hZW35xAVu0EUVIjhpeSG(plain);
                qQ52sLqGxN(license);
            }

            /// <summary>
            /// With verify true, the bytes are decoded into an outer container.
            /// wqUmUeAVwFGyAAHxNRPf receives HwtQIXAV7ECMIGQ4ayKk(container) and string id 85940,
            /// and its result is cast to sqdQKCkX48PiOv9LrC. Two byte arrays are then drawn from
            /// that result with string ids 85988 and 86018. With verify false, the bytes are
            /// decoded directly and passed to nbd2GE7nNH.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void VerifyLicenseData(byte[] data, bool verify, jhWuqa56irHX3WgVSb.QgeoUjG7FXPoMfGGkj owner)
            {
                if (verify)
                {
                    System.IO.MemoryStream encrypted = new System.IO.MemoryStream();
                    yu6JbOAVJRfTvJS2qnMg(encrypted, data, 0, data.Length);
                    jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                    byte[] decrypted = (byte[])ymaqW3AViTSuPAn1DY1Z(decryptor, encrypted, true);

                    System.IO.MemoryStream plain = new System.IO.MemoryStream(decrypted.Length);
                    NkWMGxAVC2DakpWXarfo(plain, 0L);
                    yu6JbOAVJRfTvJS2qnMg(plain, decrypted, 0, decrypted.Length);
                    NkWMGxAVC2DakpWXarfo(plain, 0L);
                    jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn container = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn((System.IO.Stream)plain);
                    hZW35xAVu0EUVIjhpeSG(plain);

                    jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC signedLicense = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)wqUmUeAVwFGyAAHxNRPf(
                        HwtQIXAV7ECMIGQ4ayKk(container), GetString(85940));
                    byte[] content = (byte[])saXSPXAVgTyy639bhOUx(fCKR63AVPe3CpQLTueNZ(signedLicense, GetString(85988)));
                    byte[] signature = (byte[])saXSPXAVgTyy639bhOUx(fCKR63AVPe3CpQLTueNZ(signedLicense, GetString(86018)));

                    // The check uses the key held by owner, not this instance's own kHwdUBkgpW. A
                    // null owner, or a null owner.kHwdUBkgpW, throws NullReferenceException here.
                    if (aEqxEJACHaMMJPWEFPND(GetKeyAlgorithm(owner.kHwdUBkgpW), content, signature))
                    {
                        VerifyLicenseData(content, false, owner);
                    }
                    else
                    {
                        // Both nulls are tested because ClearAlgorithm casts its argument and
                        // calls Clear on it. Replacing the holder afterwards means later
                        // GetKeyAlgorithm calls see the new M9NDhEax6DmdIyx38T.
                        if (kHwdUBkgpW != null && GetKeyAlgorithm(kHwdUBkgpW) != null)
                        {
                            ClearAlgorithm(GetKeyAlgorithm(kHwdUBkgpW));
                        }
                        kHwdUBkgpW = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
                    }
                    // This line runs after either outcome of the check, so Ifld8hJ4S4 ends up true
                    // whether the signature matched or the key was replaced.
                    Ifld8hJ4S4 = verify;
                }
                else
                {
                    // No signature is checked on this branch. The decoded object goes to
                    // nbd2GE7nNH rather than qQ52sLqGxN, which the loaders above use.
                    System.IO.MemoryStream encrypted = new System.IO.MemoryStream();
                    yu6JbOAVJRfTvJS2qnMg(encrypted, data, 0, data.Length);
                    jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                    byte[] decrypted = (byte[])ymaqW3AViTSuPAn1DY1Z(decryptor, encrypted, true);

                    System.IO.MemoryStream plain = new System.IO.MemoryStream(decrypted.Length);
                    NkWMGxAVC2DakpWXarfo(plain, 0L);
                    yu6JbOAVJRfTvJS2qnMg(plain, decrypted, 0, decrypted.Length);
                    NkWMGxAVC2DakpWXarfo(plain, 0L);
                    jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn license = new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn((System.IO.Stream)plain);
                    hZW35xAVu0EUVIjhpeSG(plain);
                    nbd2GE7nNH(license);
                    Ifld8hJ4S4 = verify;
                }
            }

            /// <summary>
            /// Decodes the bytes and returns the object without passing it on, so no field of this
            /// class changes. Unlike the loaders, it does not pass the plain stream to
            /// hZW35xAVu0EUVIjhpeSG before returning.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn DecryptLicense(byte[] data)
            {
                System.IO.MemoryStream encrypted = new System.IO.MemoryStream();
                yu6JbOAVJRfTvJS2qnMg(encrypted, data, 0, data.Length);
                jhWuqa56irHX3WgVSb decryptor = new jhWuqa56irHX3WgVSb();
                byte[] decrypted = (byte[])ymaqW3AViTSuPAn1DY1Z(decryptor, encrypted, true);

                System.IO.MemoryStream plain = new System.IO.MemoryStream(decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                yu6JbOAVJRfTvJS2qnMg(plain, decrypted, 0, decrypted.Length);
                NkWMGxAVC2DakpWXarfo(plain, 0L);
                return new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn((System.IO.Stream)plain);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void VerifyLicenseFile(string path, bool verify, jhWuqa56irHX3WgVSb.QgeoUjG7FXPoMfGGkj owner)
            {
                try
                {
                    System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    NkWMGxAVC2DakpWXarfo(file, 0L);
                    byte[] data = new byte[ToW5oYAVf3asX4NP735B(file)];
                    CREJdVAVzbZuJiAwu1nY(file, data, 0, data.Length);
                    hZW35xAVu0EUVIjhpeSG(file);
                    VerifyLicenseData(data, verify, owner);
                }
                catch
                {
                    if (kHwdUBkgpW != null && GetKeyAlgorithm(kHwdUBkgpW) != null) { ClearAlgorithm(GetKeyAlgorithm(kHwdUBkgpW)); }
                    kHwdUBkgpW = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
                }
            }

            /// <summary>
            /// Gives byte input the same catch-all handling as VerifyLicenseFile. Any exception
            /// resets the key holder and is not rethrown.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void TryVerifyLicenseData(byte[] data, bool verify, jhWuqa56irHX3WgVSb.QgeoUjG7FXPoMfGGkj owner)
            {
                try
                {
                    VerifyLicenseData(data, verify, owner);
                }
                catch
                {
                    if (kHwdUBkgpW != null && GetKeyAlgorithm(kHwdUBkgpW) != null)
                    {
                        ClearAlgorithm(GetKeyAlgorithm(kHwdUBkgpW));
                    }
                    kHwdUBkgpW = new jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T();
                }
            }

            /// <summary>
            /// Reads the file the same way as LoadLicenseFile and returns DecryptLicense's result.
            /// No exception handling applies, and the path-dependent fields are not updated.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn ReadLicenseFile(string path)
            {
                System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                NkWMGxAVC2DakpWXarfo(file, 0L);
                byte[] data = new byte[ToW5oYAVf3asX4NP735B(file)];
                CREJdVAVzbZuJiAwu1nY(file, data, 0, data.Length);
                hZW35xAVu0EUVIjhpeSG(file);
                return DecryptLicense(data);
            }

            /// <summary>
            /// Builds the object from the path string itself rather than from bytes decoded here,
            /// so the ymaqW3AViTSuPAn1DY1Z chain is not run in this method. It then applies the
            /// same conditional rewrite of the six fields as LoadLicenseFile.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void LoadLicense(string path)
            {
                qQ52sLqGxN(new jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn(path));

                if (NtVqM5AV9jMkXtacGBAi(lSgdzSQUH1) > 0)
                {
                    lSgdzSQUH1 = d662U9b1Dw(path, (string)lSgdzSQUH1);
                }
                if (NtVqM5AV9jMkXtacGBAi(KuddD7mWZu) > 0)
                {
                    KuddD7mWZu = d662U9b1Dw(path, (string)KuddD7mWZu);
                }
                if (NtVqM5AV9jMkXtacGBAi(furdAu8J0I) > 0)
                {
                    furdAu8J0I = d662U9b1Dw(path, (string)furdAu8J0I);
                }
                if (NtVqM5AV9jMkXtacGBAi(IDsd92miWy) > 0)
                {
                    IDsd92miWy = d662U9b1Dw(path, (string)IDsd92miWy);
                }
                if (NtVqM5AV9jMkXtacGBAi(bnAdvlWarg) > 0)
                {
                    bnAdvlWarg = d662U9b1Dw(path, (string)bnAdvlWarg);
                }
                if (NtVqM5AV9jMkXtacGBAi(GUFdVnAO5h) > 0)
                {
                    GUFdVnAO5h = d662U9b1Dw(path, (string)GUFdVnAO5h);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Initialize()
            {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.CHedgj2zw0J5m();
            }

            /// <summary>
            /// Returns object, so callers cast the result; the verifying path above casts nothing
            /// itself and passes the value straight on.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetString(int id)
            {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
            }

            /// <summary>
            /// Local time, not UTC, so the result depends on the machine's time zone setting.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.DateTime GetNow()
            {
                return System.DateTime.Now;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color GetWhite()
            {
                return System.Drawing.Color.White;
            }

            /// <summary>
            /// The alpha component is fixed at 255. A red, green or blue value outside 0 to 255
            /// throws ArgumentException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
            {
                return System.Drawing.Color.FromArgb(red, green, blue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// The argument must be a M9NDhEax6DmdIyx38T, otherwise the cast throws. In this file
            /// the result always goes to ClearAlgorithm, whose cast requires it to be an
            /// AsymmetricAlgorithm.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetKeyAlgorithm(object keyHolder)
            {
                return ((jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T)keyHolder).tNKpSNevYR();
            }

            /// <summary>
            /// AsymmetricAlgorithm.Clear releases the algorithm's resources, so the same instance
            /// must not be used after this call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ClearAlgorithm(object algorithm)
            {
                ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).Clear();
            }

            /// <summary>
            /// All three values are cast to string: null passes through and any other type throws
            /// InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetLicenseEntry(object license, object first, object second, object third)
            {
                ((jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)license).J0Q3RpuFpd((string)first,
                (string)second, (string)third);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetKeyData(object keyHolder)
            {
                return ((jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T)keyHolder).tmapPgbym2();
            }

            /// <summary>
            /// string.Concat treats a null argument as empty, so ("a", null) gives "a".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetKeyEntries(object keyHolder)
            {
                return ((jhWuqa56irHX3WgVSb.M9NDhEax6DmdIyx38T)keyHolder).iPqpZ4i3Rv();
            }

            /// <summary>
            /// Hashtable enumeration order is not defined, so callers must not depend on the order
            /// of entries. GetEntryKey and GetEntryValue read the current entry and throw
            /// InvalidOperationException until MoveNext has returned true.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableEnumerator(object table)
            {
                return ((System.Collections.Hashtable)table).GetEnumerator();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryKey(object enumerator)
            {
                return ((System.Collections.IDictionaryEnumerator)enumerator).Key;
            }

            /// <summary>
            /// string.Replace throws ArgumentNullException for a null oldValue and
            /// ArgumentException for an empty one. A null newValue removes every match, so ("a-b",
            /// "-", null) gives "ab".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            {
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryValue(object enumerator)
            {
                return ((System.Collections.IDictionaryEnumerator)enumerator).Value;
            }
        }
    }
}
