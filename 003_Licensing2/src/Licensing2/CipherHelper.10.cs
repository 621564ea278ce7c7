/*
 * Gathers small non-inlined wrappers that take and return object, cast each argument to its
 * framework type and make one library call, together with an RSA key class that checks signed
 * data. The BclWrappers static constructor calls RunBootstrap first and only then sets the shared
 * flags, the key strings and the SeenValues and UniqueIds lists. Several wrappers pass straight
 * through to other CipherHelper members that read management data, a MAC address, a device name or
 * a driver path. The management wrappers are meant to be called in sequence: get a collection, get
 * its enumerator, advance it, read the current object and a property, then dispose. KeyVault keeps
 * every RSA key part as a CipherHelper.BigNumber, transforms fixed-size blocks with the public or
 * the private exponent, and checks PKCS #1 v1.5 style padded signatures against a stored prefix
 * and a hash.
 */
using System;
using System.Collections;
using System.Management;
using System.Text;
using System.Security.Cryptography;
using System.Drawing;

namespace Licensing2 {
    internal sealed partial class CipherHelper {
        internal partial class BclWrappers {

            /// <summary>
            /// The static constructor runs once per application domain, before BclWrappers is first
            /// used; RunBootstrap runs before any field is set, and both lists start empty.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static BclWrappers() {
                RunBootstrap();
                CachedId = "";
                IsInitialized = true;
                UseManagement = true;
                IsEnabled = true;
                IsDisabled = false;
                ProcessorKey = "";
                BoardKey = "";
                SeenValues = new ArrayList();
                UniqueIds = new ArrayList();
                IsCollected = false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object BoxInt(int value) {
                // Passes the int to ObjectHelpers.LocalizedStrings.ol99ukmDA and returns its
                // result as object.
                return ObjectHelpers.LocalizedStrings.ol99ukmDA(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsOne(bool first, bool second, bool third, bool fourth) {
                // The InvokeFourFlags wrappers all pass the four flags by position and unchanged,
                // so swapping arguments at a call site changes the result.
                return UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.hEdO3py3mQ(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeWithObject(object value) {
                return UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.K7FOiXPoMf(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void TriggerDispatch() {
                UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.BjEpauRafu();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object DispatchObject(object value) {
                return UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.VXTpCVUoXC(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatTwoStrings(object first, object second) {
                // String + treats a null operand as empty, so ConcatTwoStrings(null, "x") gives
                // "x"; a non-string argument throws InvalidCastException at the cast.
                return ((string)first) + ((string)second);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object SubstringOf(object text, int startIndex, int length) {
                // Substring needs startIndex >= 0 and startIndex + length <= text length,
                // otherwise it throws ArgumentOutOfRangeException; for example "ABCDEF", 2, 3
                // gives "CDE".
                return ((string)text).Substring(startIndex, length);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatAllStrings(object values) {
                // values must be a string[]; null elements count as empty, so {"A", null, "B"}
                // gives "AB".
                return string.Concat((string[])values);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() {
                // Returns a constant and reads no state; AlwaysFalse below does the same with
                // false.
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() {
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsTwo(bool first, bool second, bool third, bool fourth) {
                return UvctWdoJZUtpcVp33W.jhWuqa56irHX3WgVSb.bEEO2TQnoK(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsThree(bool first, bool second, bool third, bool fourth) {
                // Forwards the flags to CipherHelper.SgeOdrxPUu; the next three wrappers forward
                // them in the same way to ComposeHashTextAlt, ComposeHashTextOrdered and
                // ComposeHashTextReversed.
                return CipherHelper.SgeOdrxPUu(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsFour(bool first, bool second, bool third, bool fourth) {
                return CipherHelper.ComposeHashTextAlt(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsFive(bool first, bool second, bool third, bool fourth) {
                return CipherHelper.ComposeHashTextOrdered(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object InvokeFourFlagsSix(bool first, bool second, bool third, bool fourth) {
                return CipherHelper.ComposeHashTextReversed(first, second, third, fourth);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RunBootstrap() {
                // Called from the static constructor before any BclWrappers field is set.
                Startup.Bootstrapper.Prime();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatThreeStrings(object first, object second, object third) {
                // Null operands are treated as empty, as in ConcatTwoStrings.
                return ((string)first) + ((string)second) + ((string)third);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static byte ToByteValue(object value) {
                // Parses decimal text: "200" gives 200, "256" throws OverflowException,
                // non-numeric text throws FormatException, and a null string gives 0.
                return Convert.ToByte((string)value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Color ColorFromArgb(int red, int green, int blue) {
                // Alpha is fixed at 255; any component outside 0 to 255 throws ArgumentException,
                // so (255, 128, 0) is valid and (256, 0, 0) is not.
                return Color.FromArgb(red, green, blue);
            }

            /// <summary>
            /// graphics must be a System.Drawing.Graphics and icon an Icon; the icon is drawn at
            /// its own size with its top-left corner at (x, y).
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DrawIconAt(object graphics, object icon, int x, int y) {
                ((Graphics)graphics).DrawIcon((Icon)icon, x, y);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ToUpperText(object text) {
                // ToUpper follows the current culture, so some letters, such as a Turkish dotless
                // i, can map differently on different machines.
                return ((string)text).ToUpper();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue) {
                // Every occurrence is replaced; a null oldValue throws ArgumentNullException, an
                // empty one throws ArgumentException, and a null newValue removes the matches.
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimText(object text) {
                // Only leading and trailing white space is removed; inner spaces stay.
                return ((string)text).Trim();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetTextLength(object text) {
                return ((string)text).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetState() {
                // Only calls CollectIdentifiers; no field is cleared here.
                CollectIdentifiers();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsNotEqualText(object first, object second) {
                // String != compares by value, ordinal and case-sensitive; null equals only null,
                // so ("a", null) gives true.
                return (string)first != (string)second;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool ListContains(object list, object item) {
                // ArrayList.Contains uses Equals, so a string item matches an equal string even
                // when it is a different instance.
                return ((ArrayList)list).Contains(item);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetUnicodeEncoding() {
                // Encoding.Unicode is UTF-16 little-endian, and GetBytes adds no byte order mark.
                return Encoding.Unicode;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object LoadEncodingCore() {
                // Returns whatever CipherHelper.ReadFirstManagementProperty returns; no Encoding
                // object is built here.
                return CipherHelper.ReadFirstManagementProperty();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object EncodeText(object encoding, object text) {
                // With the encoding from GetUnicodeEncoding, "AB" gives the four bytes 0x41, 0x00,
                // 0x42, 0x00; a null text throws ArgumentNullException.
                return ((Encoding)encoding).GetBytes((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConvertToObject(object value) {
                return ObjectHelpers.LocalizedStrings.L4h818p6n(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ResolveEyValue() {
                // Returns the result of CipherHelper.BuildCombinedIdentifier; each Resolve wrapper
                // forwards to one CipherHelper reader in this way and adds no caching.
                return CipherHelper.BuildCombinedIdentifier();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ResolveZValue() {
                // Returns CipherHelper.MacAddressReader.GetMacAddress unchanged.
                return CipherHelper.MacAddressReader.GetMacAddress();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddToList(object list, object item) {
                // Returns the index of the new entry, which equals Count before the add;
                // duplicates are added again, so a caller that wants unique entries must call
                // ListContains first.
                return ((ArrayList)list).Add(item);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetManagementInstances(object managementClass) {
                // managementClass must be a System.Management.ManagementClass; the returned
                // ManagementObjectCollection is what GetManagementEnumerator walks.
                return ((ManagementClass)managementClass).GetInstances();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetManagementEnumerator(object collection) {
                // The enumerator starts before the first object, so MoveNextManagementObject must
                // return true before GetCurrentManagementObject is read.
                return ((ManagementObjectCollection)collection).GetEnumerator();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetCurrentManagementObject(object enumerator) {
                // Current is the object at the enumerator's present position, typed as
                // ManagementBaseObject.
                return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetManagementProperty(object managementObject, object propertyName) {
                // The indexer reads the named property; an unknown name throws
                // ManagementException, and a property without a value comes back as null.
                return ((ManagementBaseObject)managementObject)[(string)propertyName];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool MoveNextManagementObject(object enumerator) {
                // Returns false once the enumerator has passed the last object, and from then on
                // Current must not be read.
                return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
            }

            /// <summary>
            /// Any IDisposable works, such as the collection from GetManagementInstances or a
            /// searcher passed to QueryManagementObjects; a non-disposable argument throws
            /// InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object value) {
                ((IDisposable)value).Dispose();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ResolveFayValue() {
                return CipherHelper.FindFirstWmiValue();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ResolveSeqValue() {
                // Returns CipherHelper.ReadDeviceName unchanged; ResolveDwValue below does the
                // same with ReadDriverPath.
                return CipherHelper.ReadDeviceName();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ResolveDwValue() {
                return CipherHelper.ReadDriverPath();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object QueryManagementObjects(object searcher) {
                // Get runs the searcher's query and returns a ManagementObjectCollection, which
                // the enumerator wrappers above can walk.
                return ((ManagementObjectSearcher)searcher).Get();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsEqualText(object first, object second) {
                // Value comparison, ordinal and case-sensitive; two nulls compare equal.
                return (string)first == (string)second;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static char GetCharAt(object text, int index) {
                // An index below 0 or at or past the length throws IndexOutOfRangeException.
                return ((string)text)[index];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static char ToCharValue(int value) {
                // Values 0 to 65535 map to that UTF-16 code unit, so 65 gives 'A'; a value outside
                // that range throws OverflowException.
                return Convert.ToChar(value);
            }
        }

        internal partial class KeyVault : RSA {
            /// <summary>
            /// Static, so every KeyVault instance shares it; VerifyHashSignature compares its first
            /// 18 bytes with the digest prefix found in a signature.
            /// </summary>
            private static object expectedSignature;
            /// <summary>
            /// Block length in bytes; each input to EncryptBlock and DecryptBlock and each
            /// signature must be exactly this long, and ImportParameters does not change it.
            /// </summary>
            private int keySizeBytes;
            private object modulusValue;
            private object exponentValue;
            /// <summary>
            /// These CRT parts and privateExponent stay null when the imported parameters lack
            /// them; of the private parts, only privateExponent is read by DecryptBlock.
            /// </summary>
            private object primeP;
            private object primeQ;
            private object primeExponentP;
            private object primeExponentQ;
            private object coefficient;
            private object privateExponent;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public KeyVault() {
                // Calls VfROdMRIpuO0oDOWMq3 and then iWAAxrRJejvyqo329Qk(this) before setting the
                // size; the default of 128 bytes matches a 1024-bit modulus.
                VfROdMRIpuO0oDOWMq3();
                iWAAxrRJejvyqo329Qk(this);
                keySizeBytes = 128;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public KeyVault(int keySize) {
                VfROdMRIpuO0oDOWMq3();
                iWAAxrRJejvyqo329Qk(this);
                // keySize is in bits and integer division drops any remainder, so 2048 gives 256
                // and 1020 gives 127.
                keySizeBytes = keySize / 8;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void ImportParameters(RSAParameters parameters) {
                // Modulus and Exponent are always wrapped; each private part becomes a BigNumber
                // only when KWsk8iRDbjZVLR9abeW(part, null) returns false and is stored as null
                // otherwise, so after a public-only import DecryptBlock throws.
                modulusValue = new CipherHelper.BigNumber(parameters.Modulus);
                exponentValue = new CipherHelper.BigNumber(parameters.Exponent);
                primeP = (!KWsk8iRDbjZVLR9abeW(parameters.P, null)) ? ((object)(new CipherHelper.BigNumber(parameters.P))) : null;
                primeQ = (!KWsk8iRDbjZVLR9abeW(parameters.Q, null)) ? ((object)(new CipherHelper.BigNumber(parameters.Q))) : null;
                primeExponentP = (!KWsk8iRDbjZVLR9abeW(parameters.DP, null)) ? ((object)(new CipherHelper.BigNumber(parameters.DP))) : null;
                primeExponentQ = (!KWsk8iRDbjZVLR9abeW(parameters.DQ, null)) ? ((object)(new CipherHelper.BigNumber(parameters.DQ))) : null;
                coefficient = (!KWsk8iRDbjZVLR9abeW(parameters.InverseQ, null)) ? ((object)(new CipherHelper.BigNumber(parameters.InverseQ))) : null;
                privateExponent = (!KWsk8iRDbjZVLR9abeW(parameters.D, null)) ? ((object)(new CipherHelper.BigNumber(parameters.D))) : null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override RSAParameters ExportParameters(bool includePrivateParameters) {
                // Public parts are always exported, and the private parts only when
                // includePrivateParameters is true; each goes through YEWF4qROVjCXu8K1dpC.
                RSAParameters parameters = default(RSAParameters);
                parameters.Modulus = (byte[])YEWF4qROVjCXu8K1dpC(modulusValue);
                parameters.Exponent = (byte[])YEWF4qROVjCXu8K1dpC(exponentValue);
                if (includePrivateParameters) {
                    parameters.P = (byte[])YEWF4qROVjCXu8K1dpC(primeP);
                    parameters.Q = (byte[])YEWF4qROVjCXu8K1dpC(primeQ);
                    parameters.DP = (byte[])YEWF4qROVjCXu8K1dpC(primeExponentP);
                    parameters.DQ = (byte[])YEWF4qROVjCXu8K1dpC(primeExponentQ);
                    parameters.InverseQ = (byte[])YEWF4qROVjCXu8K1dpC(coefficient);
                    parameters.D = (byte[])YEWF4qROVjCXu8K1dpC(privateExponent);
                }
                return parameters;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] EncryptBlock(byte[] data) {
                // The checks run in order: exact block length, a modulus present, and then
                // AOnhpIRq69QfL8uRffu(value, modulusValue) returning false; each failure throws
                // ArgumentException with text from vXrTgGR8gw3WUsE4Sfv.
                if (data.Length != keySizeBytes) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4252));
                }
                if (KWsk8iRDbjZVLR9abeW(modulusValue, null)) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4324));
                }
                CipherHelper.BigNumber value = new CipherHelper.BigNumber(data);
                if (AOnhpIRq69QfL8uRffu(value, modulusValue)) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4350));
                }
                // Combines the value with the public exponent and the modulus, then hands the
                // resulting bytes and keySizeBytes to a3KicOgSUG and returns what it gives.
                value = (CipherHelper.BigNumber)PtUqkgRiROSojM8v8Bx(value, exponentValue, modulusValue);
                byte[] result = (byte[])YEWF4qROVjCXu8K1dpC(value);
                return a3KicOgSUG(result, keySizeBytes);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] DecryptBlock(byte[] data) {
                // Same checks as EncryptBlock, except that privateExponent must be present instead
                // of the modulus, although the modulus is still used below.
                if (data.Length != keySizeBytes) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4252));
                }
                if (KWsk8iRDbjZVLR9abeW(privateExponent, null)) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4396));
                }
                CipherHelper.BigNumber value = new CipherHelper.BigNumber(data);
                if (AOnhpIRq69QfL8uRffu(value, modulusValue)) {
                    throw new ArgumentException((string)vXrTgGR8gw3WUsE4Sfv(4350));
                }
                // Uses only privateExponent and the modulus; the CRT fields imported with the key
                // are not used here.
                value = (CipherHelper.BigNumber)PtUqkgRiROSojM8v8Bx(value, privateExponent, modulusValue);
                byte[] result = (byte[])YEWF4qROVjCXu8K1dpC(value);
                return a3KicOgSUG(result, keySizeBytes);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifyHashSignature(byte[] hash, byte[] signature) {
                // A signature of the wrong length gives false, but a signature that fails the
                // checks in EncryptBlock still throws.
                if (signature.Length != keySizeBytes) {
                    return false;
                }
                // The recovered block must read 00 01, then a run of FF bytes, a 00 separator, and
                // 34 bytes made of an 18-byte prefix followed by a 16-byte hash.
                byte[] block = EncryptBlock(signature);
                if (block[0] != 0 || block[1] != 1) {
                    return false;
                }
                int blockLength = block.Length;
                // Scans from index 2 for the 00 separator; any byte other than 00 or FF fails, and
                // a block with no separator returns false. For a 128-byte block the separator must
                // sit at index 93, since 128 minus 94 is 34.
                for (int index = 2; index < blockLength - 1; index++) {
                    byte value = block[index];
                    if (value == 0) {
                        index++;
                        if (blockLength - index != 34) {
                            return false;
                        }
                        // Offset 13 of the prefix must hold 5; it is set to 0 before the prefix is
                        // compared, so expectedSignature is compared with that byte cleared.
                        if (block[index + 13] != 5) {
                            return false;
                        }
                        block[index + 13] = 0;
                        // Bytes index to index+17 are checked against expectedSignature, and the
                        // last 16 bytes against hash starting at its offset 0.
                        if (!mF3itTl8LP(block, index, (byte[])expectedSignature, 0, 18)) {
                            return false;
                        }
                        return mF3itTl8LP(block, index + 18, hash, 0, 16);
                    }
                    if (value != 255) {
                        return false;
                    }
                }
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifyData(byte[] data, byte[] signature) {
                // The hash comes from pSUXsMRhtFcx3U7YpBo; VerifyHashSignature compares 16 of its
                // bytes with the end of the block.
                byte[] hash = (byte[])pSUXsMRhtFcx3U7YpBo(data);
                return VerifyHashSignature(hash, signature);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override byte[] EncryptValue(byte[] data) {
                // The raw RSA overrides pass data straight to the block methods, so they apply the
                // same length and range checks and add no padding.
                return EncryptBlock(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override byte[] DecryptValue(byte[] data) {
                return DecryptBlock(data);
            }

            public override string KeyExchangeAlgorithm {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    // Returns the text that vXrTgGR8gw3WUsE4Sfv gives for 4438, cast to string;
                    // SignatureAlgorithm does the same with 4472.
                    return (string)vXrTgGR8gw3WUsE4Sfv(4438);
                }
            }

            public override string SignatureAlgorithm {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return (string)vXrTgGR8gw3WUsE4Sfv(4472);
                }
            }
        }
    }
}
