using System;
using System.Collections;
using System.IO;
using System.Text;

namespace UvctWdoJZUtpcVp33W
{
    // INI pieces the first commit uses but does not hold: line types, item, parse error, section
    // collection, document, the reader's state and read loop, the ordered dictionary's members.
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        /// <summary>
        /// Empty covers blank lines and lines that hold only a comment; Load skips both.
        /// </summary>
        internal enum Mtn8MjQA4Cn2NSv6XY { Section, Key, Empty }

        /// <summary>
        /// One key line. Comment is null when the line had none.
        /// </summary>
        internal sealed class bpuDDIHpondn4suwmg
        {
            public string Name;
            public string Value;
            public Mtn8MjQA4Cn2NSv6XY Type;
            public string Comment;

            public bpuDDIHpondn4suwmg(string name, string value, Mtn8MjQA4Cn2NSv6XY type, string comment)
            {
                Name = name; Value = value; Type = type; Comment = comment;
            }
        }

        internal sealed class zcDFBNVa660qiEi9Qk : Exception
        {
            public zcDFBNVa660qiEi9Qk(VD2J7KK1VlAXorFVHv reader, string message) : base(message) { }
        }

        /// <summary>
        /// Sections keyed by name and kept in the order they were added.
        /// </summary>
        internal sealed class ovyTO1r16eq6cEA8DA
        {
            private wF8dORY3RgL5XdooIB sections = new wF8dORY3RgL5XdooIB();

            public int Count { get { return sections.Count; } }

            public sqdQKCkX48PiOv9LrC this[int index] { get { return (sqdQKCkX48PiOv9LrC)sections[index]; } }

            public sqdQKCkX48PiOv9LrC this[string name] { get { return (sqdQKCkX48PiOv9LrC)sections[name]; } }

            // A section of a name already held replaces the earlier one.
            public void G5k3jeK7WJ(sqdQKCkX48PiOv9LrC section)
            {
                // Remove comes first because a plain Add of a held name would throw. As a result
                // the replacement goes to the end of the order.
                sections.Remove(section.Name);
                sections.Add(section.Name, section);
            }
        }

        internal sealed class b3o82sI3xO4N4RHOHn
        {
            private ovyTO1r16eq6cEA8DA sections = new ovyTO1r16eq6cEA8DA();

            public b3o82sI3xO4N4RHOHn() { }

            /// <summary>
            /// The stream is left open; the caller keeps ownership of it.
            /// </summary>
            public b3o82sI3xO4N4RHOHn(Stream stream) { Load(new StreamReader(stream)); }

            public b3o82sI3xO4N4RHOHn(string path)
            {
                using (StreamReader reader = new StreamReader(path)) Load(reader);
            }

            public ovyTO1r16eq6cEA8DA Sections { get { return sections; } }

            public ovyTO1r16eq6cEA8DA FZVBOdAhQa() { return sections; }

            private void Load(TextReader text)
            {
                VD2J7KK1VlAXorFVHv reader = new VD2J7KK1VlAXorFVHv(text);
                // Key lines before the first section header are dropped, because no section exists
                // yet to hold them.
                sqdQKCkX48PiOv9LrC section = null;
                while (reader.Read())
                {
                    if (reader.Type == Mtn8MjQA4Cn2NSv6XY.Section)
                    {
                        section = new sqdQKCkX48PiOv9LrC(reader.Name, reader.Comment);
                        // A repeated header starts a fresh section that replaces the earlier one,
                        // so keys read under the earlier one are lost.
                        sections.G5k3jeK7WJ(section);
                    }
                    else if (reader.Type == Mtn8MjQA4Cn2NSv6XY.Key && section != null)
                    {
                        section.J0Q3RpuFpd(reader.Name, reader.Value, reader.Comment);
                    }
                }
            }

            // Writes every section and its keys, then flushes (callers read the stream at once).
            public void IkPpGlsf1G(TextWriter writer)
            {
                for (int i = 0; i < sections.Count; i++)
                {
                    sqdQKCkX48PiOv9LrC section = sections[i];
                    // Comments are not written, so a load followed by a save drops them.
                    writer.WriteLine("[" + section.Name + "]");
                    for (int j = 0; j < section.ItemCount; j++)
                    {
                        bpuDDIHpondn4suwmg item = section.GetItem(j);
                        // Written as "name = value". On reading back, the name loses its trailing
                        // spaces; a null value is written as nothing.
                        writer.WriteLine(item.Name + " = " + item.Value);
                    }
                }
                writer.Flush();
            }

            public void Save(string path)
            {
                // Disposing the writer closes the file, and an existing file at the path is
                // overwritten.
                using (StreamWriter writer = new StreamWriter(path)) IkPpGlsf1G(writer);
            }
        }

        internal sealed partial class sqdQKCkX48PiOv9LrC
        {
            // Sets a key: an existing one keeps its place and takes the new value and comment.
            public void J0Q3RpuFpd(string key, string value, string comment)
            {
                ((wF8dORY3RgL5XdooIB)items)[key] = new bpuDDIHpondn4suwmg(key, value, Mtn8MjQA4Cn2NSv6XY.Key, comment);
            }
        }

        internal partial class VD2J7KK1VlAXorFVHv
        {
            private bool qWT3wMgGXn = true;
            private char[] PaS35fP31g = { '=' };
            private char[] KlQ3ZVwkv3 = { ';', '#' };
            private bool XZN3FLouyZ;
            private StringBuilder mwm3xbc7aS = new StringBuilder();
            private StringBuilder xCh3usJty5 = new StringBuilder();
            private StringBuilder comment = new StringBuilder();
            private Mtn8MjQA4Cn2NSv6XY NHB3DQyBSm;
            private bool ujm39HGNxm;
            private TextReader jaA3Ag6wZg;
            private int If4382CSb3 = 1;
            private int z7F343jntS = 1;

            public VD2J7KK1VlAXorFVHv(TextReader reader) { jaA3Ag6wZg = reader; }

            public string Name { get { return xCh3usJty5.ToString(); } }

            public string Value { get { return mwm3xbc7aS.ToString(); } }

            /// <summary>
            /// An absent comment reads as null, not "".
            /// </summary>
            public string Comment { get { return comment.Length == 0 ? null : comment.ToString(); } }

            public Mtn8MjQA4Cn2NSv6XY Type { get { return NHB3DQyBSm; } }

            // Reads the next line; false at the end of the text.
            public bool Read()
            {
                // Every buffer is reset, so a line never carries the previous line's name, value
                // or comment.
                xCh3usJty5.Length = 0;
                mwm3xbc7aS.Length = 0;
                comment.Length = 0;
                NHB3DQyBSm = Mtn8MjQA4Cn2NSv6XY.Empty;
                SkipWhitespace();
                int ch = PeekChar();
                // -1 from PeekChar marks the end of the text.
                if (ch == -1)
                {
                    return false;
                }
                if (ch == '[')
                {
                    ReadSection();
                }
                else if (IsEndOfLine(ch) || IsCommentDelimiter(ch))
                {
                    ReadEmptyLine();
                }
                else
                {
                    ReadKeyValue();
                }
                return true;
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    CloseReader(jaA3Ag6wZg);
                }
            }

            // Reads a comment up to the end of the line.
            private void qwCBm9QpQW()
            {
                SkipWhitespace();
                while (!IsEndOfLine(PeekChar()))
                {
                    // The comment runs to the end of the line, so a delimiter character inside it
                    // is kept as text.
                    AppendChar(comment, (char)ReadChar());
                }
                // Consumes the line end so the next Read starts on the next line.
                ReadChar();
                wpnBL0i49S(comment);
            }

            private void wpnBL0i49S(StringBuilder c)
            {
                string d = c.ToString();
                // The builder is refilled in place rather than replaced, so Name and Comment keep
                // reading the same builder.
                RemoveRange(c, 0, GetLength(c));
                AppendString(c, TrimEnd(d, null));
            }

            private void ReadKeyValue()
            {
                NHB3DQyBSm = Mtn8MjQA4Cn2NSv6XY.Key;
                int c = PeekChar();
                // The name runs up to the first '=', so later '=' characters belong to the value.
                while (!IsAssignDelimiter(c))
                {
                    // A line with no separator throws. The message is formatted with the first
                    // separator character, so PaS35fP31g must hold at least one.
                    if (IsEndOfLine(c))
                    {
                        // The message text is a hidden lookup; it is formatted with the first
                        // separator character.
                        throw new zcDFBNVa660qiEi9Qk(this, (string)FormatString(GetString(76782), ((char[])PaS35fP31g)[0]));
                    }
                    AppendChar(xCh3usJty5, (char)ReadChar());
                    c = PeekChar();
                }
                // Consumes the separator so it is not part of the value.
                ReadChar();
                ReadValue();
                ReadEmptyLine();
                // The name is trimmed only after the whole line is read, so "key = v" gives the
                // name "key".
                wpnBL0i49S((StringBuilder)xCh3usJty5);
            }
        }

        internal sealed partial class wF8dORY3RgL5XdooIB
        {
            /// <summary>
            /// The hashtable gives lookup by key and the list keeps the order. Every change must
            /// update both, or the indexers disagree.
            /// </summary>
            private Hashtable XU12tpSDoD;
            private ArrayList xlZ2clehhb;

            public int Count { get { return xlZ2clehhb.Count; } }

            public bool IsFixedSize { get { return false; } }

            public bool IsReadOnly { get { return false; } }

            public bool IsSynchronized { get { return false; } }

            public object SyncRoot { get { return this; } }

            /// <summary>
            /// Keys and Values are fresh copies; changing them does not change the dictionary.
            /// </summary>
            public ICollection Keys { get { ArrayList keys = new ArrayList(); foreach (DictionaryEntry e in xlZ2clehhb) keys.Add(e.Key); return keys; } }

            public ICollection Values { get { ArrayList values = new ArrayList(); foreach (DictionaryEntry e in xlZ2clehhb) values.Add(e.Value); return values; } }

            public object this[int index] { get { return ((DictionaryEntry)xlZ2clehhb[index]).Value; } }

            public object this[object key]
            {
                get { return XU12tpSDoD[key]; }
                set
                {
                    int index = Bcx2ghAJ9B(key);
                    // Setting an unknown key appends it at the end. Setting a held key keeps its
                    // position.
                    if (index < 0) { Add(key, value); return; }
                    XU12tpSDoD[key] = value;
                    xlZ2clehhb[index] = new DictionaryEntry(key, value);
                }
            }

            public void Add(object key, object value)
            {
                // The hashtable is updated first, so a duplicate key throws before the list
                // changes and the two stay in step.
                XU12tpSDoD.Add(key, value);
                xlZ2clehhb.Add(new DictionaryEntry(key, value));
            }

            public void Clear() { XU12tpSDoD.Clear(); xlZ2clehhb.Clear(); }

            public bool Contains(object key) { return XU12tpSDoD.Contains(key); }

            public void CopyTo(Array array, int index) { xlZ2clehhb.CopyTo(array, index); }

            public void Remove(object key)
            {
                int index = Bcx2ghAJ9B(key);
                // Removing a key that is not held does nothing.
                if (index >= 0) ati2SLkAPL(index);
            }

            private static void EhwHIVYefkQ23GLqcJlc(object instance) { }
        }
    }
}
