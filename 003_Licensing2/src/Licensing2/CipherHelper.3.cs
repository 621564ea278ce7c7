/*
 * Builds text strings from a set of stored values chosen by four boolean flags, for use elsewhere
 * in CipherHelper. ComposeHashText joins the chosen values with a separator. The other three
 * methods work on bytes: each passes a chosen value through GetEncodingBytes and ResolveAlias,
 * keeps two of the resulting bytes and formats them as text. For a value that is not chosen, they
 * take two bytes from the text built so far instead. Each step reads the text left by the step
 * before it, so the order of the blocks determines the result.
 */
namespace Licensing2 {
    using System.Runtime.CompilerServices;

    internal sealed partial class CipherHelper {

        /// <summary>
        /// Joins the values picked by the flags in a fixed order: default, senary, septenary,
        /// legacy. The separator from ResolveIndexedValue(3360) goes between pieces but never at
        /// the start or end. For example, with only useSenary and useSeptenary true, the text is
        /// still empty after the first block. It then gets the senary value with no separator, and
        /// then the separator plus the septenary value. With every flag false, the empty string is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeHashText(bool useDefault, bool useSenary, bool useSeptenary, bool useLegacy) {
            string text = "";

            if (useDefault) {
                text = (string) GetDefaultSetting();
            }

            if (useSenary) {
                // Checks the length of the text so far, not the earlier flags. If an earlier
                // chosen value is empty, no separator is added before this one.
                if (GetLength(text) > 0) {
                    text = (string) ConcatStrings(text, ResolveIndexedValue(3360));
                }
                text = (string) ConcatStrings(text, GetSenarySetting());
            }

            if (useSeptenary) {
                if (GetLength(text) > 0) {
                    text = (string) ConcatStrings(text, ResolveIndexedValue(3360));
                }
                text = (string) ConcatStrings(text, GetSeptenarySetting());
            }

            if (useLegacy) {
                if (GetLength(text) > 0) {
                    text = (string) ConcatStrings(text, ResolveIndexedValue(3360));
                }
                text = (string) ConcatStrings(text, GetLegacyValue());
            }

            return text;
        }

        /// <summary>
        /// Produces a string of formatted byte pairs: one pair plus a separator for each of four
        /// steps, then one final pair with no separator. A true flag takes bytes 3 and 11 from its
        /// own value. A false flag other than the first takes a different pair from the text built
        /// so far, so the result depends on every earlier step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeHashTextAlt(bool useDefault, bool useSenary, bool useSeptenary, bool useRoot) {
            string text = "";
            // Called once, before any of the byte work below. All three byte-based methods make
            // this call at the same point.
            SetMachineKeyStore(true);

            // When this flag is true the text is still empty here, so this block's pair and
            // separator open the string.
            if (useDefault) {
                // This method indexes arrays up to position 15, so ResolveAlias must return at
                // least 16 bytes or an IndexOutOfRangeException is thrown.
                byte[] defaultHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetDefaultSetting()));
                // Each byte is formatted with the format string from ResolveIndexedValue(3366).
                // The same format is used for every byte in the file, so all pairs share one text
                // shape.
                text = (string) ConcatStrings(text, defaultHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, defaultHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                // Without the default value, the text starts from a fixed stored string and no
                // bytes are added for this step. The other three steps still append a pair in
                // their false branch.
                text = (string) ResolveIndexedValue(3374);
            }

            if (useSenary) {
                byte[] senaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSenarySetting()));
                text = (string) ConcatStrings(text, senaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, senaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                // Takes bytes 15 and 7 of the text built so far, so this pair depends on whatever
                // the first step produced.
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[15].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[7].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            if (useSeptenary) {
                byte[] septenaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSeptenarySetting()));
                text = (string) ConcatStrings(text, septenaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, septenaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                // Uses bytes 2 and 14, not the positions used in the senary fallback, so the
                // self-derived pairs come from different byte positions.
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[2].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[14].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            if (useRoot) {
                byte[] rootHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetRootSetting()));
                text = (string) ConcatStrings(text, rootHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, rootHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                // This fallback uses bytes 1 and 9, the same positions as the closing pair below.
                // Here they are read from the shorter text before this step.
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[1].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[9].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            // Takes the closing pair from the whole text, including every separator. No separator
            // follows it, so the result ends with formatted bytes.
            byte[] finalHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
            text = (string) ConcatStrings(text, finalHash[1].ToString((string) ResolveIndexedValue(3366)));
            text = (string) ConcatStrings(text, finalHash[9].ToString((string) ResolveIndexedValue(3366)));
            return text;
        }

        /// <summary>
        /// Uses the same steps, byte positions and separators as ComposeHashTextAlt. Only the
        /// fourth source differs: GetFallbackSetting is read when useFallback is true. With
        /// useFallback false, both methods give the same result for the same first three flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeHashTextOrdered(bool useDefault, bool useSenary, bool useSeptenary, bool useFallback) {
            string text = "";
            SetMachineKeyStore(true);

            if (useDefault) {
                byte[] defaultHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetDefaultSetting()));
                text = (string) ConcatStrings(text, defaultHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, defaultHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                text = (string) ResolveIndexedValue(3374);
            }

            if (useSenary) {
                byte[] senaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSenarySetting()));
                text = (string) ConcatStrings(text, senaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, senaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[15].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[7].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            if (useSeptenary) {
                byte[] septenaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSeptenarySetting()));
                text = (string) ConcatStrings(text, septenaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, septenaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[2].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[14].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            // This block is the only place where this method departs from ComposeHashTextAlt.
            if (useFallback) {
                byte[] fallbackHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetFallbackSetting()));
                text = (string) ConcatStrings(text, fallbackHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, fallbackHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[1].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[9].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            // As in the other byte methods, the final pair covers the whole text and ends the
            // string without a separator.
            byte[] finalHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
            text = (string) ConcatStrings(text, finalHash[1].ToString((string) ResolveIndexedValue(3366)));
            text = (string) ConcatStrings(text, finalHash[9].ToString((string) ResolveIndexedValue(3366)));
            return text;
        }

        /// <summary>
        /// Uses the same steps and byte positions as ComposeHashTextAlt and ComposeHashTextOrdered.
        /// Nothing here runs in reverse order. Only the fourth source changes, to GetRawValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeHashTextReversed(bool useDefault, bool useSenary, bool useSeptenary, bool useRaw) {
            string text = "";
            SetMachineKeyStore(true);

            if (useDefault) {
                byte[] defaultHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetDefaultSetting()));
                text = (string) ConcatStrings(text, defaultHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, defaultHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                text = (string) ResolveIndexedValue(3374);
            }

            if (useSenary) {
                byte[] senaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSenarySetting()));
                text = (string) ConcatStrings(text, senaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, senaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[15].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[7].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            if (useSeptenary) {
                byte[] septenaryHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetSeptenarySetting()));
                text = (string) ConcatStrings(text, septenaryHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, septenaryHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[2].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[14].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            // With useRaw false, this block matches the false branch of the other two methods. All
            // three then differ only through the first three flags, which they treat alike.
            if (useRaw) {
                byte[] rawHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), GetRawValue()));
                text = (string) ConcatStrings(text, rawHash[3].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, rawHash[11].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }
            else {
                byte[] textHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
                text = (string) ConcatStrings(text, textHash[1].ToString((string) ResolveIndexedValue(3366)));
                text = (string) ConcatThreeStrings(text, textHash[9].ToString((string) ResolveIndexedValue(3366)), ResolveIndexedValue(3360));
            }

            // Reads bytes 1 and 9 of the text, including the pair and separator just added.
            // Reordering or changing any earlier step changes this closing pair as well.
            byte[] finalHash = (byte[]) ResolveAlias(GetEncodingBytes(GetUnicodeEncoding(), text));
            text = (string) ConcatStrings(text, finalHash[1].ToString((string) ResolveIndexedValue(3366)));
            text = (string) ConcatStrings(text, finalHash[9].ToString((string) ResolveIndexedValue(3366)));
            return text;
        }
    }
}
