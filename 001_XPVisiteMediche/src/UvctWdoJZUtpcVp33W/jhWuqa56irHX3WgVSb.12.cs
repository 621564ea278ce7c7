/*
 * Reads line-oriented configuration text from a TextReader one character at a time, and keeps
 * parsed sections as named collections of items. The reader class peeks before it consumes. Each
 * line routine therefore stops at a newline or at end of stream, and either leaves the line break
 * for the caller or swallows it through ReadToEndOfLine. Characters are consumed through ReadChar,
 * which keeps the line and column counters in step. Section names and values build up in shared
 * StringBuilder fields. An unclosed quote or bracket raises the reader's own exception with a
 * looked-up message.
 */
namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal partial class VD2J7KK1VlAXorFVHv : System.IDisposable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadValue()
            {
                int ch = -1;
                bool quoted = false;
                // count is the number of non-whitespace characters seen so far, including the
                // current one, so a quote only opens a quoted value when it is the first visible
                // character. With "abc" the first quote gives count 1 and switches to quoted mode.
                // With ab"c the quote arrives at count 3, is consumed and ends the value as ab,
                // leaving c unread.
                int count = 0;
                // Leading blanks are dropped, but SkipWhitespace halts before a newline, so an
                // empty value ends on the first pass of the loop.
                SkipWhitespace();
                while (true)
                {
                    ch = PeekChar();
                    if (!IsWhitespace(ch))
                    {
                        count++;
                    }

                    // The quote is consumed in either case, and any quote other than an opening
                    // one ends the value; whatever follows it on the line stays in the reader for
                    // the caller.
                    if (ch == '"')
                    {
                        ReadChar();
                        if (!quoted && count == 1)
                        {
                            quoted = true;
                            continue;
                        }

                        break;
                    }

                    // Inside quotes, a newline or end of stream before the closing quote raises
                    // the exception, so quoted values cannot span lines.
                    if (quoted && IsEndOfLine(ch))
                    {
                        throw new zcDFBNVa660qiEi9Qk(this, (string)GetString(49486));
                    }

                    // With XZN3FLouyZ set, a backslash followed only by blanks and then a newline
                    // joins the next line onto this value, appending none of them; blanks opening
                    // the joined line are kept, since whitespace is skipped only before the loop.
                    // Otherwise the backslash and the blanks, minus carriage returns, are appended
                    // as literal text and the next character is appended directly.
                    if (XZN3FLouyZ && ch == '\\')
                    {
                        System.Text.StringBuilder buffer = new System.Text.StringBuilder();
                        AppendChar(buffer, (char)ReadChar());
                        while (PeekChar() != '\n' && IsWhitespace(PeekChar()))
                        {
                            if (PeekChar() == '\r')
                            {
                                ReadChar();
                            }
                            else
                            {
                                AppendChar(buffer, (char)ReadChar());
                            }
                        }

                        if (PeekChar() == '\n')
                        {
                            ReadChar();
                            continue;
                        }

                        AppendString(mwm3xbc7aS, buffer.ToString());
                    }

                    // With qWT3wMgGXn set, a comment delimiter ends the value without being
                    // consumed; otherwise it is ordinary value text.
                    if (qWT3wMgGXn && IsCommentDelimiter(ch))
                    {
                        break;
                    }

                    // The newline is only peeked, so the caller still sees it and can finish the
                    // line.
                    if (IsEndOfLine(ch))
                    {
                        break;
                    }

                    AppendChar(mwm3xbc7aS, (char)ReadChar());
                }

                // wpnBL0i49S runs on unquoted values only, as it does on section names, so quoted
                // text stays exactly as written between the quotes.
                if (!quoted)
                {
                    wpnBL0i49S((System.Text.StringBuilder)mwm3xbc7aS);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadSection()
            {
                int ch = -1;
                // Marks the current line as a section header before its name is gathered into
                // xCh3usJty5.
                NHB3DQyBSm = Mtn8MjQA4Cn2NSv6XY.Section;
                // Consumes the first character of the line, which does not become part of the
                // name.
                ch = ReadChar();
                while (true)
                {
                    ch = PeekChar();
                    if (ch == ']')
                    {
                        break;
                    }

                    // A header with no ']' on the same line raises the exception; everything
                    // between the brackets, blanks included, is kept.
                    if (IsEndOfLine(ch))
                    {
                        throw new zcDFBNVa660qiEi9Qk(this, (string)GetString(49542));
                    }

                    AppendChar(xCh3usJty5, (char)ReadChar());
                }

                // ReadToEndOfLine consumes the ']' still waiting in the reader, anything after it
                // and the newline, so trailing text on a header line is dropped. For [ main ] ;x
                // the buffer holds " main " when wpnBL0i49S runs.
                ReadToEndOfLine();
                wpnBL0i49S((System.Text.StringBuilder)xCh3usJty5);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadEmptyLine()
            {
                // Ordinary characters are read and discarded; at end of stream the first read
                // returns -1 and the loop body never runs.
                int ch = ReadChar();
                while (!IsEndOfLine(ch))
                {
                    // On the first comment delimiter, the rest of the line goes either to
                    // ReadToEndOfLine, when ujm39HGNxm is set, or to qwCBm9QpQW, and the method
                    // returns at once.
                    if (IsCommentDelimiter(ch))
                    {
                        if (ujm39HGNxm)
                        {
                            ReadToEndOfLine();
                        }
                        else
                        {
                            qwCBm9QpQW();
                        }

                        return;
                    }

                    ch = ReadChar();
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ReadToEndOfLine()
            {
                int ch = -1;
                // The do/while consumes at least one character, including the terminating newline,
                // so the reader ends at the start of the next line; at end of stream it stops on
                // -1.
                do
                {
                    ch = ReadChar();
                }
                while (!IsEndOfLine(ch));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int ReadChar()
            {
                // If4382CSb3 counts newlines read, and z7F343jntS resets to 1 after each one, so
                // it holds the 1-based column of the next unread character. After reading a
                // newline then a and b, the column is 3. Carriage returns and the -1 read at end
                // of stream also advance the column.
                int ch = ReadFrom(jaA3Ag6wZg);
                if (ch == '\n')
                {
                    If4382CSb3++;
                    z7F343jntS = 1;
                }
                else
                {
                    z7F343jntS++;
                }

                return ch;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int PeekChar()
            {
                // Peeking leaves the line and column counters unchanged.
                return PeekFrom(jaA3Ag6wZg);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsCommentDelimiter(int a)
            {
                // Any character in KlQ3ZVwkv3 counts as a comment delimiter, just as any character
                // in PaS35fP31g counts as an assignment delimiter below.
                return ContainsChar((char[])KlQ3ZVwkv3, a);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsAssignDelimiter(int a)
            {
                return ContainsChar((char[])PaS35fP31g, a);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ContainsChar(char[] a, int b)
            {
                // Compares the int code against each entry in order. The end-of-stream -1 never
                // equals a char, and an empty array gives false.
                bool found = false;
                for (int i = 0; i < a.Length; i++)
                {
                    if (b == a[i])
                    {
                        found = true;
                        break;
                    }
                }

                return found;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsWhitespace(int a)
            {
                // Only space, tab, carriage return and newline count; -1 does not, which stops
                // whitespace loops at end of stream.
                return a == ' ' || a == '\t' || a == '\r' || a == '\n';
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void SkipWhitespace()
            {
                // Halts before a newline without consuming it, keeping the line boundary visible
                // to the caller; carriage returns are consumed like other blanks.
                while (IsWhitespace(PeekChar()))
                {
                    if (IsEndOfLine(PeekChar()))
                    {
                        return;
                    }

                    ReadChar();
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool IsEndOfLine(int a)
            {
                // 10 is the newline code and -1 is what TextReader.Read and Peek return at end of
                // stream; a lone carriage return does not end a line.
                return a == 10 || a == -1;
            }

            /// <summary>
            /// These static helpers take object arguments and cast them, so an argument of the
            /// wrong type fails with InvalidCastException at the cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseReader(object a)
            {
                ((System.IO.TextReader)a).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void UayX9TY21MVFSXrSgnI1(object a, bool b)
            {
                ((VD2J7KK1VlAXorFVHv)a).Dispose(b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void vSnXbEY2YP7aSfDLG8Fj(object a, int b, object c, int d, int e)
            {
                System.Array.Copy((System.Array)a, b, (System.Array)c, d, e);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetString(int a)
            {
                // Returns a message text by number from btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9; the
                // parse errors above pass their numbers here.
                return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(a);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SuppressFinalize(object a)
            {
                System.GC.SuppressFinalize(a);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetLength(object a)
            {
                return ((System.Text.StringBuilder)a).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveRange(object a, int b, int c)
            {
                // StringBuilder.Remove returns the same builder; a start or length outside the
                // current text throws ArgumentOutOfRangeException.
                return ((System.Text.StringBuilder)a).Remove(b, c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AppendChar(object a, char b)
            {
                return ((System.Text.StringBuilder)a).Append(b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimEnd(object a, object b)
            {
                // With a null or empty character array, string.TrimEnd removes trailing white
                // space instead.
                return ((string)a).TrimEnd((char[])b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AppendString(object a, object b)
            {
                return ((System.Text.StringBuilder)a).Append((string)b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FormatString(object a, object b)
            {
                return string.Format((string)a, b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadFrom(object a)
            {
                // TextReader.Read consumes and returns the next character code, or -1 at end of
                // stream.
                return ((System.IO.TextReader)a).Read();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int PeekFrom(object a)
            {
                // Peek returns the same value Read would give next, without consuming it.
                return ((System.IO.TextReader)a).Peek();
            }
        }

        internal sealed partial class sqdQKCkX48PiOv9LrC
        {
            /// <summary>
            /// Each instance creates its own item collection, so sections never share items.
            /// </summary>
            private object items = new wF8dORY3RgL5XdooIB();
            /// <summary>
            /// The empty-string default is always replaced by the constructor argument, which may
            /// be null.
            /// </summary>
            private object name = "";
            private object comment;
            private int counter;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sqdQKCkX48PiOv9LrC(string name, string comment)
            {
                this.name = name;
                this.comment = comment;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sqdQKCkX48PiOv9LrC(string name) : this(name, null)
            {
            }

            public string Name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return (string)name;
                }
            }

            public string Comment
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return (string)comment;
                }
            }

            public int ItemCount
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Counts every item, not only keyed ones, so it can exceed the length of
                    // GetKeys.
                    return E3LaJmY2cOSC2ZTEFd8Z(items);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetValue(string key)
            {
                string value = null;
                // The key is looked up twice, once in Contains and once to fetch the item; a
                // missing key yields null rather than an exception.
                if (Contains(key))
                {
                    bpuDDIHpondn4suwmg item = (bpuDDIHpondn4suwmg)A2e7wDY22qfS49F167oa(items, key);
                    value = (string)Dj0d4MY2eBVT1BfTM9th(item);
                }

                return value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bpuDDIHpondn4suwmg GetItem(int index)
            {
                // The index is a position among all items, matching ItemCount, not among keys
                // alone.
                return (bpuDDIHpondn4suwmg)zJLUSeY2rUsiSXUZjTp5(items, index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string[] GetKeys()
            {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                bpuDDIHpondn4suwmg item = null;
                for (int i = 0; i < E3LaJmY2cOSC2ZTEFd8Z(items); i++)
                {
                    item = (bpuDDIHpondn4suwmg)zJLUSeY2rUsiSXUZjTp5(items, i);
                    // Only items whose kind is Key contribute names, so other kinds are skipped
                    // and the keys keep their relative order in the collection.
                    if (D2vOusY2TwKkxL6q7Aaf(item) == Mtn8MjQA4Cn2NSv6XY.Key)
                    {
                        qQfWuFY2bxC36DBL23kU(list, q8Ww2XY2JZVGq7DtsY4S(item));
                    }
                }

                // The array is sized to the names gathered and filled by copying the list from
                // index 0; with no keys the result is an empty array, not null.
                string[] keys = new string[JsplXUY2UVki6NmbiZu3(list)];
                boUkA2Y2BlhoMxlwmaFo(list, keys, 0);
                return keys;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Contains(string key)
            {
                // A key is present exactly when the collection's lookup returns an item.
                return A2e7wDY22qfS49F167oa(items, key) != null;
            }
        }
    }
}
