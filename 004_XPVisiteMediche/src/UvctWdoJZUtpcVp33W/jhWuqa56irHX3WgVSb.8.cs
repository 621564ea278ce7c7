/*
 * Reads INI-style text from a TextReader one character at a time. The nested section class stores
 * a section's name, an optional comment and a collection of items, which can be looked up by key
 * or by index. In the outer class, ReadSection and ReadKeyValue parse one line each. They share
 * two builders: xCh3usJty5 collects the section name or key, and mwm3xbc7aS collects the value.
 * NHB3DQyBSm records which kind of line was read. Read advances the line and column counters,
 * while Peek only looks ahead. The static helpers wrap StringBuilder, TextReader and Array calls
 * on object arguments, so a wrong argument type throws InvalidCastException.
 */
using System;
using System.IO;
using System.Text;

namespace UvctWdoJZUtpcVp33W {
    internal sealed partial class jhWuqa56irHX3WgVSb {
        internal sealed partial class sqdQKCkX48PiOv9LrC {
            /// <summary>
            /// The item collection is created in the constructor only when fQ95Q6Aa8ZwxI5IfjTbF()
            /// returns false; otherwise it stays null. Count, GetValue and GetItem all pass it to
            /// helper methods.
            /// </summary>
            private object items;

            private object name;

            private object comment;

            private int tag;

            /// <summary>
            /// Sets name to an empty string before passing this to CYU7vAAaw2gscpYpkQYK, so that
            /// call sees a non-null name. The real name c and the comment d, which may be null, are
            /// only assigned afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sqdQKCkX48PiOv9LrC(string c, string d) {
                D83or7AacuNur8ifEv5s();
                b4ZyJtAaFFw23aFVuaSq();
                if (!fQ95Q6Aa8ZwxI5IfjTbF())
                {
                    items = new wF8dORY3RgL5XdooIB();
                }
                name = "";
                CYU7vAAaw2gscpYpkQYK(this);
                name = c;
                comment = d;
            }

            /// <summary>
            /// Chains to the two-argument constructor with a null comment. D83or7AacuNur8ifEv5s
            /// therefore runs twice: once inside the chained constructor and once here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sqdQKCkX48PiOv9LrC(string c)
                : this(c, null) {
                    D83or7AacuNur8ifEv5s();
            }

            public string Name {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return (string)name;
                }
            }

            public string Comment {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return (string)comment;
                }
            }

            public int Count {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return uiZdLwAaPLi0p5g6QpYO(items);
                }
            }

            /// <summary>
            /// Returns null when y6G3NV6pfd rejects the key. If it accepts the key but
            /// b4ZyJtAaFFw23aFVuaSq() returns false, e keeps its default value, and
            /// ONURZPAatOZJFwpWgL39 is still applied to that default.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetValue(string c) {
                string d = null;
                if (y6G3NV6pfd(c))
                {
                    fQ95Q6Aa8ZwxI5IfjTbF();
                    bpuDDIHpondn4suwmg e = default(bpuDDIHpondn4suwmg);
                    if (b4ZyJtAaFFw23aFVuaSq())
                    {
                        e = (bpuDDIHpondn4suwmg)iMlGhIAaRZYlQJFNcsLs(items, c);
                    }
                    d = (string)ONURZPAatOZJFwpWgL39(e);
                }
                return d;
            }

            /// <summary>
            /// Looks up an item by position through GBWHAEAaliR2vsmCc3l0. The index is not checked
            /// here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bpuDDIHpondn4suwmg GetItem(int c) {
                return (bpuDDIHpondn4suwmg)GBWHAEAaliR2vsmCc3l0(items, c);
            }
        }

        internal partial class VD2J7KK1VlAXorFVHv : IDisposable {
            /// <summary>
            /// Edits the same builder instance in place, so callers holding a reference to it see
            /// the result. TrimEnd with a null array removes trailing whitespace, so "name \t"
            /// becomes "name". Leading whitespace is kept.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void TrimTrailingWhitespace(StringBuilder c) {
                string d = c.ToString();
                RemoveText(c, 0, GetLength(c));
                AppendText(c, TrimEndChars(d, null));
            }

            /// <summary>
            /// Collects key characters until one of the separator characters in PaS35fP31g appears.
            /// Reaching a line end or the end of input first throws zcDFBNVa660qiEi9Qk, with a
            /// message formatted from the first separator character. For "key = v", the key is
            /// collected as "key " and trimmed to "key" only after the value and the rest of the
            /// line have been read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadKeyValue() {
                NHB3DQyBSm = Mtn8MjQA4Cn2NSv6XY.Key;
                int c = Peek();
                while (!IsSeparatorChar(c))
                {
                    if (IsLineEnd(c))
                    {
                        throw new zcDFBNVa660qiEi9Qk(this, (string)FormatText(GetString(76782), ((char[])PaS35fP31g)[0]));
                    }
                    AppendChar(xCh3usJty5, (char)Read());
                    c = Peek();
                }
                // Consumes the separator itself, so it never becomes the first character of the
                // value.
                Read();
                ReadValue();
                FinishLine();
                TrimTrailingWhitespace((StringBuilder)xCh3usJty5);
            }

            /// <summary>
            /// count holds the number of non-whitespace characters seen so far, including the
            /// current one. A double quote (34) opens quoted mode only when it is the first such
            /// character. Any later quote is consumed and ends the value. For `ab"cd`, the value is
            /// "ab", and FinishLine discards the rest of the line.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadValue() {
                int c;
                bool quoted = false;
                int count = 0;
                SkipWhitespace();
                while (true)
                {
                    c = Peek();
                    if (!IsWhitespace(c))
                    {
                        count++;
                    }
                    if (c == 34)
                    {
                        Read();
                        if (!quoted && count == 1)
                        {
                            quoted = true;
                            continue;
                        }
                        break;
                    }
                    // Inside quotes, reaching a newline or the end of input before the closing
                    // quote throws.
                    if (quoted && IsLineEnd(c))
                    {
                        throw new zcDFBNVa660qiEi9Qk(this, (string)GetString(76854));
                    }
                    // A backslash (92) followed only by spaces, tabs or CR and then LF is a line
                    // continuation. The backslash, those characters and the newline are all
                    // dropped, and reading continues on the next line. count is not reset, so a
                    // quote on the continued line ends the value instead of opening one.
                    if (XZN3FLouyZ && c == 92)
                    {
                        StringBuilder pending = new StringBuilder();
                        AppendChar(pending, (char)Read());
                        bool continued = false;
                        while (true)
                        {
                            int next = Peek();
                            if (next == 10)
                            {
                                Read();
                                continued = true;
                                break;
                            }
                            if (!IsWhitespace(next))
                            {
                                break;
                            }
                            // CR is dropped rather than kept, so a CRLF line ending still counts
                            // as a continuation.
                            if (next == 13)
                            {
                                Read();
                            }
                            else
                            {
                                AppendChar(pending, (char)Read());
                            }
                        }
                        if (continued)
                        {
                            continue;
                        }
                        // No newline followed, so the backslash and the whitespace after it are
                        // kept literally. The loop then falls through with c still holding the
                        // backslash. As a result, the next character is appended directly, and a
                        // comment character right after a backslash stays in the value.
                        AppendText(mwm3xbc7aS, pending.ToString());
                    }
                    // The comment character and the line end are only peeked, not consumed.
                    // FinishLine reads them next.
                    if (qWT3wMgGXn && IsCommentChar(c))
                    {
                        break;
                    }
                    if (IsLineEnd(c))
                    {
                        break;
                    }
                    AppendChar(mwm3xbc7aS, (char)Read());
                }
                // Only unquoted values are trimmed, so spaces inside quotes survive. `  "a b "  ;
                // x` yields "a b ". The leading spaces were skipped earlier by SkipWhitespace.
                if (!quoted)
                {
                    TrimTrailingWhitespace((StringBuilder)mwm3xbc7aS);
                }
            }

            /// <summary>
            /// Discards the character under the cursor before collecting the name. Characters are
            /// then collected up to a closing bracket (93), and a line end before that bracket
            /// throws.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadSection() {
                NHB3DQyBSm = Mtn8MjQA4Cn2NSv6XY.Section;
                Read();
                int c = Peek();
                while (c != 93)
                {
                    if (IsLineEnd(c))
                    {
                        throw new zcDFBNVa660qiEi9Qk(this, (string)GetString(76910));
                    }
                    AppendChar(xCh3usJty5, (char)Read());
                    c = Peek();
                }
                // Consumes the closing bracket and everything after it on the line. Any trailing
                // text is silently ignored. "[ a ] junk" gives the name " a" after trimming.
                SkipLine();
                TrimTrailingWhitespace((StringBuilder)xCh3usJty5);
            }

            /// <summary>
            /// Reads and discards whatever follows the value on the line. The first comment
            /// character hands control either to SkipLine or to qwCBm9QpQW, depending on
            /// ujm39HGNxm. The first Read also consumes the newline that ReadValue left unread.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void FinishLine() {
                int c = Read();
                while (!IsLineEnd(c))
                {
                    if (IsCommentChar(c))
                    {
                        if (ujm39HGNxm)
                        {
                            SkipLine();
                        }
                        else
                        {
                            qwCBm9QpQW();
                        }
                        return;
                    }
                    c = Read();
                }
            }

            /// <summary>
            /// The do-while consumes at least one character. It stops after consuming LF, or at the
            /// end of input, where Read keeps returning -1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void SkipLine() {
                int c;
                do
                {
                    c = Read();
                }
                while (!IsLineEnd(c));
            }

            /// <summary>
            /// Every character other than LF advances the column counter z7F343jntS, including CR
            /// and -1. LF advances the line counter If4382CSb3 and resets the column to 1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int Read() {
                int c = ReaderRead(jaA3Ag6wZg);
                if (c != 10)
                {
                    z7F343jntS++;
                }
                else
                {
                    If4382CSb3++;
                    z7F343jntS = 1;
                }
                return c;
            }

            /// <summary>
            /// Does not change the counters, so lookahead never shifts the reported position.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int Peek() {
                return ReaderPeek(jaA3Ag6wZg);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsCommentChar(int c) {
                return ContainsChar((char[])KlQ3ZVwkv3, c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsSeparatorChar(int c) {
                return ContainsChar((char[])PaS35fP31g, c);
            }

            /// <summary>
            /// Linear scan over the array. Because the comparison is on int, -1 (end of input)
            /// never matches any character.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ContainsChar(char[] c, int d) {
                for (int g = 0; g < c.Length; g++)
                {
                    if (d == c[g])
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Space, tab, CR and LF count as whitespace. -1 does not, so whitespace skipping
            /// always stops at the end of input.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsWhitespace(int c) {
                return c == 32 || c == 9 || c == 13 || c == 10;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void SkipWhitespace() {
                // Stops at LF even though LF counts as whitespace, so a value never spills onto
                // the next line.
                while (IsWhitespace(Peek()) && !IsLineEnd(Peek()))
                {
                    Read();
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsLineEnd(int c) {
                // Only LF and end of input end a line. A lone CR is treated as ordinary whitespace
                // and is removed by trimming.
                return c == 10 || c == -1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() {
                cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.CHedgj2zw0J5m();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseReader(object c) {
                ((TextReader)c).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DisposeReader(object c, bool d) {
                ((VD2J7KK1VlAXorFVHv)c).Dispose(d);
            }

            /// <summary>
            /// Passes the arguments straight to Array.Copy in source, source index, destination,
            /// destination index, length order.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CopyArray(object c, int d, object e, int g, int i) {
                Array.Copy((Array)c, d, (Array)e, g, i);
            }

            /// <summary>
            /// Fetches a message text by numeric identifier. The parse errors above use it to build
            /// their exception messages.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetString(int c) {
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SuppressFinalize(object c) {
                GC.SuppressFinalize(c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetLength(object c) {
                return ((StringBuilder)c).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveText(object c, int d, int e) {
                return ((StringBuilder)c).Remove(d, e);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AppendChar(object c, char d) {
                return ((StringBuilder)c).Append(d);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimEndChars(object c, object d) {
                return ((string)c).TrimEnd((char[])d);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AppendText(object c, object d) {
                return ((StringBuilder)c).Append((string)d);
            }

            /// <summary>
            /// Formats with exactly one argument. ReadKeyValue uses it to place the expected
            /// separator character into its error text.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FormatText(object c, object d) {
                return string.Format((string)c, d);
            }

            /// <summary>
            /// TextReader.Read returns -1 at the end of input, which IsLineEnd treats as a line
            /// end.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReaderRead(object c) {
                return ((TextReader)c).Read();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReaderPeek(object c) {
                return ((TextReader)c).Peek();
            }
        }
    }
}
