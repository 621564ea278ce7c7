using System;
using System.Collections;
using System.IO;

namespace Configuration
{
    // Pieces of the INI classes that the first commit uses but does not hold.
    internal sealed partial class ConfigParser
    {
        internal enum EntryKind { Section, Key, Comment, Empty }

        internal enum ReadMode { Colon, Untrimmed }

        internal enum FormatSettings { Start, BeforeFirstSection, Section, Closed }

        internal sealed class ConfigItem
        {
            public string Name;
            public string Value;
            public EntryKind Kind;
            public string Comment;

            public ConfigItem(string name, string value, EntryKind kind, string comment)
            {
                Name = name; Value = value; Kind = kind; Comment = comment;
            }
        }

        internal sealed partial class ConfigEntry
        {
            private ConfigParser.OrderedDictionary entries = new ConfigParser.OrderedDictionary();
            private int counter;
            private string defaultValue;
            private string name;
            private string comment;

            public ConfigEntry(string name, string comment)
            {
                this.name = name;
                this.comment = comment;
            }

            public string Name { get { return name; } }

            public string GetText() { return comment; }

            public object GetPart(int index) { return entries[index]; }

            /// <summary>
            /// This is the entry count, not a position.
            /// </summary>
            public int GetIndex() { return entries.Count; }
        }

        internal sealed partial class ConfigReader
        {
            private ConfigParser.EntryCollection entries = new ConfigParser.EntryCollection();
            private ArrayList pendingLines = new ArrayList();
        }

        /// <summary>
        /// Reads INI text line by line: "[section] ;comment", "key = value ;comment", comment and
        /// blank lines. Name is the section or key name, GetKey() the key's value, GetValue() the
        /// line's comment.
        /// </summary>
        internal sealed class LineTokenizer
        {
            private TextReader reader;
            /// <summary>
            /// True drops comments, and SetEnabled sets this flag; with false, GetValue() returns
            /// each line's comment.
            /// </summary>
            private bool ignoreComments = true;
            private bool trimmed = true;
            /// <summary>
            /// By default a key line without a separator throws; SetIgnoreEmpty(true) keeps it as a
            /// key whose value is "".
            /// </summary>
            private bool ignoreEmpty;
            private char[] separators = { '=' };
            private EntryKind kind;
            private string name;
            private string value;
            private string comment;
            private int line;
            private int column;

            public LineTokenizer(TextReader reader) { this.reader = reader; }

            public void SetEnabled(bool value) { ignoreComments = value; }

            public void SetTrimmed(bool value) { trimmed = value; }

            public void SplitOn(char[] separators) { this.separators = separators; }

            public void SetIgnoreEmpty(bool value) { ignoreEmpty = value; }

            public EntryKind GetKind() { return kind; }

            public string Name { get { return name; } }

            public string GetKey() { return value; }

            public string GetValue() { return comment; }

            public int GetLineNumber() { return line; }

            public int GetColumnNumber() { return column; }

            /// <summary>
            /// Closes the reader, so no further lines can be read.
            /// </summary>
            public void Advance() { reader.Close(); }

            public bool HasNextToken()
            {
                // null marks the end of input; the fields from the last line stay as they were.
                string text = reader.ReadLine();
                if (text == null)
                {
                    return false;
                }
                line++;
                kind = EntryKind.Empty;
                // Reset for each line, so a blank or comment-only line reports Empty with a null
                // name.
                name = value = comment = null;
                int mark = CommentStart(text);
                if (mark >= 0)
                {
                    column = mark;
                    comment = ignoreComments ? null : text.Substring(mark + 1).Trim();
                    text = text.Substring(0, mark);
                }
                string body = text.Trim();
                column = text.Length;
                if (body.Length == 0)
                {
                    return true;
                }
                if (body[0] == '[')
                {
                    // Anything after ']' is ignored: "[A] x" gives section A.
                    int end = body.IndexOf(']');
                    if (end < 0)
                    {
                        throw new ConfigException("Line " + line + ": section without ']'");
                    }
                    kind = EntryKind.Section;
                    name = body.Substring(1, end - 1).Trim();
                    return true;
                }
                kind = EntryKind.Key;
                // Splits at the first separator, so "a=b=c" gives name a and value "b=c".
                int split = text.IndexOfAny(separators);
                if (split < 0)
                {
                    if (!ignoreEmpty)
                    {
                        throw new ConfigException("Line " + line + ": no assignment");
                    }
                    name = body;
                    value = "";
                    return true;
                }
                name = text.Substring(0, split).Trim();
                value = text.Substring(split + 1);
                // In untrimmed mode spaces are kept and only a trailing carriage return is
                // removed.
                value = trimmed ? value.Trim() : value.TrimEnd('\r');
                // One pair of surrounding quotes is removed, and a lone '"' stays. Example: key =
                // "a;b" gives a;b, since CommentStart skips the quoted ';'.
                if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2);
                }
                return true;
            }

            // A ';' or '#' outside double quotes starts the comment.
            private static int CommentStart(string text)
            {
                bool quoted = false;
                // Each quote toggles the state, so after an unmatched quote no comment is found on
                // the rest of the line.
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '"') quoted = !quoted;
                    else if (!quoted && (text[i] == ';' || text[i] == '#')) return i;
                }
                return -1;
            }
        }
    }
}
