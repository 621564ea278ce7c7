/*
 * Defines the exception raised for configuration errors and the reader code that turns a line
 * tokenizer's items into configuration entries. When the exception has a tokenizer attached, its
 * column and line are added to Message and to serialized data; without one it behaves like a plain
 * SystemException. LoadEntries pulls items from the tokenizer until none remain: a section item
 * starts a new entry, replacing any entry with the same name, and key and empty items update that
 * entry. Empty items read before any section go to pendingLines instead. OpenLine builds the
 * tokenizer that LoadEntries consumes, configured by a ReadMode. The static helpers each take
 * object arguments, cast them to one concrete type and forward a single call.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;

namespace Configuration
{
    internal sealed partial class ConfigParser
    {
        /// <summary>
        /// Carries an optional tokenizer so the position where parsing failed can be reported next
        /// to the message.
        /// </summary>
        [Serializable]
        internal sealed class ConfigException : SystemException
        {
            /// <summary>
            /// Typed as object and cast to LineTokenizer only by ReadLineNumber and
            /// ReadColumnNumber. Null means no position is known, and every instance member that
            /// reads it checks for null first.
            /// </summary>
            private object tokenizer;
            /// <summary>
            /// Starts empty. The parameterless constructor fills it from the message catalog, the
            /// single-string constructor stores its message, and the two-argument constructor
            /// leaves it empty. Message does not read it.
            /// </summary>
            private object messageText = "";

            /// <summary>
            /// Returns the tokenizer's current line, or 0 when no tokenizer is attached, so 0 also
            /// stands for an unknown position.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetLine()
            {
                if (this.tokenizer != null)
                {
                    return ConfigParser.ConfigException.ReadLineNumber(this.tokenizer);
                }
                return 0;
            }

            /// <summary>
            /// Same pattern as GetLine but for the column; 0 when no tokenizer is attached.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetColumn()
            {
                if (this.tokenizer != null)
                {
                    return ConfigParser.ConfigException.ReadColumnNumber(this.tokenizer);
                }
                return 0;
            }

            /// <summary>
            /// Adds position details to the base message only when a tokenizer is present.
            /// </summary>
            public override string Message
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.tokenizer == null)
                    {
                        // With no tokenizer the base text is returned exactly as given, with no
                        // column or line added.
                        return base.Message;
                    }
                    // The invariant culture keeps the column and line numbers formatted the same
                    // whatever the machine's culture is.
                    object culture = ConfigParser.ConfigException.GetInvariantCulture();
                    // The format string comes from the message catalog by numeric id, so its
                    // wording and placeholders live outside this code.
                    object format = ConfigParser.ConfigException.GetResourceText(76546);
                    object[] args = new object[3];
                    args[0] = base.Message;
                    args[1] = (object)this.GetColumn();
                    args[2] = (object)this.GetLine();
                    return (string)ConfigParser.ConfigException.FormatMessage(culture, format, args);
                }
            }

            /// <summary>
            /// Message falls back to the base default text; only messageText receives the catalog
            /// string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigException() : base()
            {
                this.messageText = ConfigParser.ConfigException.GetResourceText(76612);
            }

            /// <summary>
            /// Wraps an inner exception; messageText keeps its empty initial value here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigException(string message, Exception exception) : base(message, exception)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigException(string message) : base(message)
            {
                this.messageText = message;
            }

            /// <summary>
            /// Deserialization constructor; it restores only what the base class reads from info.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected ConfigException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Writes the base state first. Then, only when a tokenizer is attached, it adds two
            /// integers, column first and line second, under names taken from the message catalog.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                base.GetObjectData(info, context);
                if (this.tokenizer != null)
                {
                    ConfigParser.ConfigException.AddIntValue(info, ConfigParser.ConfigException.GetResourceText(76658), ConfigParser.ConfigException.ReadColumnNumber(this.tokenizer));
                    ConfigParser.ConfigException.AddIntValue(info, ConfigParser.ConfigException.GetResourceText(76682), ConfigParser.ConfigException.ReadLineNumber(this.tokenizer));
                }
            }

            /// <summary>
            /// Both position readers cast to LineTokenizer, which throws InvalidCastException for
            /// any other type. The instance members call them only after checking that the field is
            /// not null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadLineNumber(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).GetLineNumber();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadColumnNumber(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).GetColumnNumber();
            }

            /// <summary>
            /// Returned as object and cast back to IFormatProvider in FormatMessage.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetInvariantCulture()
            {
                return System.Globalization.CultureInfo.InvariantCulture;
            }

            /// <summary>
            /// Looks up catalog text by numeric id. The result is used both as a format string and
            /// as serialization value names.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceText(int id)
            {
                return MessageResources.MessageCatalog.GetString(id);
            }

            /// <summary>
            /// The provider, format and argument list are cast to IFormatProvider, string and
            /// object[]. string.Format throws FormatException if the format refers to an index
            /// beyond the array, which holds three items when called from Message.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FormatMessage(object provider, object format, object args)
            {
                return string.Format((System.IFormatProvider)provider, (string)format, (object[])args);
            }

            /// <summary>
            /// SerializationInfo.AddValue throws SerializationException if the same name is added
            /// twice, so the two catalog ids used in GetObjectData must give different names.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddIntValue(object info, object name, int value)
            {
                ((System.Runtime.Serialization.SerializationInfo)info).AddValue((string)name, value);
            }
        }

        internal sealed partial class ConfigReader
        {
            /// <summary>
            /// Reads every remaining tokenizer item into this.entries and this.pendingLines, using
            /// the current entry as the target for key and empty items.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void LoadEntries(ConfigParser.LineTokenizer tokenizer)
            {
                // Records whether any section has been read during this call. It is never reset,
                // so after the first section every empty item attaches to the newest entry.
                bool entryFound = false;
                // Holds the entry for the most recent section; it is replaced at each section
                // item.
                ConfigParser.ConfigEntry entry = null;

                ConfigParser.ConfigReader.SetEnabled(tokenizer, false);
                while (ConfigParser.ConfigReader.HasNextToken(tokenizer))
                {
                    switch (ConfigParser.ConfigReader.GetNextKind(tokenizer))
                    {
                    case ConfigParser.EntryKind.Section:
                        entryFound = true;
                        // A non-null result from the collection's string indexer means the name
                        // already exists. That entry is removed before the new one is added, so if
                        // two sections are both named A, only the second one and the items after
                        // it remain.
                        if (ConfigParser.ConfigReader.FindEntry(this.entries, ConfigParser.ConfigReader.GetName(tokenizer)) != null)
                        {
                            ConfigParser.ConfigReader.RemoveEntry(this.entries, ConfigParser.ConfigReader.GetName(tokenizer));
                        }
                        // The tokenizer's current name and value become the new entry's name and
                        // value.
                        entry = new ConfigParser.ConfigEntry((string)ConfigParser.ConfigReader.GetName(tokenizer), (string)ConfigParser.ConfigReader.GetValue(tokenizer));
                        ConfigParser.ConfigReader.AddEntry(this.entries, entry);
                        break;
                    case ConfigParser.EntryKind.Key:
                        // A key item passes its name, key and value to SetEntry on the current
                        // entry.
                        ConfigParser.ConfigReader.Initialize(entry, ConfigParser.ConfigReader.GetName(tokenizer), ConfigParser.ConfigReader.GetKey(tokenizer), ConfigParser.ConfigReader.GetValue(tokenizer));
                        break;
                    case ConfigParser.EntryKind.Empty:
                        // Empty items read before any section have no entry to attach to, so they
                        // are collected in pendingLines in read order. Once a section has been
                        // seen, they go to the current entry through GenerateKey.
                        if (entryFound)
                        {
                            ConfigParser.ConfigReader.SetValue(entry, ConfigParser.ConfigReader.GetValue(tokenizer));
                        }
                        else
                        {
                            ConfigParser.ConfigReader.AddLine(this.pendingLines, ConfigParser.ConfigReader.GetValue(tokenizer));
                        }
                        break;
                    }
                }
                // Called once, after HasNextToken reports that no items remain.
                ConfigParser.ConfigReader.Advance(tokenizer);
            }

            /// <summary>
            /// Wraps the reader in a new tokenizer and applies the options for the requested mode.
            /// Modes other than Colon and Untrimmed keep the tokenizer's defaults.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private ConfigParser.LineTokenizer OpenLine(System.IO.TextReader reader, ConfigParser.ReadMode mode)
            {
                ConfigParser.LineTokenizer tokenizer = new ConfigParser.LineTokenizer(reader);
                switch (mode)
                {
                // Colon mode turns trimming off and makes ':' the only split character.
                case ConfigParser.ReadMode.Colon:
                    ConfigParser.ConfigReader.SetTrimmed(tokenizer, false);
                    ConfigParser.ConfigReader.SplitOn(tokenizer, new char[] { ':' });
                    break;
                // Untrimmed mode turns trimming off and skips empty items, leaving the split
                // characters at their default.
                case ConfigParser.ReadMode.Untrimmed:
                    ConfigParser.ConfigReader.SetTrimmed(tokenizer, false);
                    ConfigParser.ConfigReader.SetIgnoreEmpty(tokenizer, true);
                    break;
                }
                return tokenizer;
            }

            /// <summary>
            /// Each helper from here on casts its object arguments to one concrete type and
            /// forwards a single call. Passing the wrong type surfaces as InvalidCastException at
            /// the cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetArrayListEnumerator(object list)
            {
                return ((System.Collections.ArrayList)list).GetEnumerator();
            }

            /// <summary>
            /// Current is meaningful only after AdvanceEnumerator (MoveNext) has returned true.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetCurrent(object enumerator)
            {
                return ((System.Collections.IEnumerator)enumerator).Current;
            }

            /// <summary>
            /// Forwards the text to the writer's WriteSeparatedLine.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteName(object writer, object text)
            {
                ((ConfigParser.ConfigWriter)writer).WriteSeparatedLine((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AdvanceEnumerator(object enumerator)
            {
                return ((System.Collections.IEnumerator)enumerator).MoveNext();
            }

            /// <summary>
            /// Disposes through the IDisposable interface, so any disposable object can be passed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object disposable)
            {
                ((System.IDisposable)disposable).Dispose();
            }

            /// <summary>
            /// Uses the collection's integer indexer; FindEntry below uses its string indexer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryAt(object collection, int index)
            {
                return ((ConfigParser.EntryCollection)collection)[index];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryName(object entry)
            {
                return ((ConfigParser.ConfigEntry)entry).Name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryText(object entry)
            {
                return ((ConfigParser.ConfigEntry)entry).GetText();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WritePair(object writer, object first, object second)
            {
                ((ConfigParser.ConfigWriter)writer).WriteTaggedValue((string)first, (string)second);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEntryPart(object entry, int index)
            {
                return ((ConfigParser.ConfigEntry)entry).GetPart(index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static ConfigParser.EntryKind GetTokenKind(object token)
            {
                return ((ConfigParser.ConfigItem)token).Kind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTokenName(object token)
            {
                return ((ConfigParser.ConfigItem)token).Name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTokenValue(object token)
            {
                return ((ConfigParser.ConfigItem)token).Value;
            }

            /// <summary>
            /// Returns the item's Comment, not its Value.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTokenText(object token)
            {
                return ((ConfigParser.ConfigItem)token).Comment;
            }

            /// <summary>
            /// Passes three strings to the writer's WriteTriple in the order given.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteEntryTriple(object writer, object first, object second, object third)
            {
                ((ConfigParser.ConfigWriter)writer).WriteTriple((string)first, (string)second, (string)third);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetEntryIndex(object entry)
            {
                return ((ConfigParser.ConfigEntry)entry).GetIndex();
            }

            /// <summary>
            /// Returns the entry collection's Count.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int Count2(object collection)
            {
                return ((ConfigParser.EntryCollection)collection).Count;
            }

            /// <summary>
            /// Casts to ConfigWriter and calls its Close2, whereas CloseWriter casts to TextWriter
            /// and calls Close.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Commit(object writer)
            {
                ((ConfigParser.ConfigWriter)writer).Close2();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseWriter(object writer)
            {
                ((System.IO.TextWriter)writer).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetEnabled(object tokenizer, bool value)
            {
                ((ConfigParser.LineTokenizer)tokenizer).SetEnabled(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static ConfigParser.EntryKind GetNextKind(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).GetKind();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetValue(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).GetValue();
            }

            /// <summary>
            /// Returns the index at which the line was stored, as ArrayList.Add does: 0 for the
            /// first line added.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddLine(object list, object line)
            {
                return ((System.Collections.ArrayList)list).Add(line);
            }

            /// <summary>
            /// Forwards the value to the entry's GenerateKey rather than to a plain setter.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetValue(object entry, object value)
            {
                ((ConfigParser.ConfigEntry)entry).GenerateKey((string)value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetName(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).Name;
            }

            /// <summary>
            /// LoadEntries treats a null result from this lookup as meaning the name is absent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FindEntry(object collection, object name)
            {
                return ((ConfigParser.EntryCollection)collection)[(string)name];
            }

            /// <summary>
            /// Removes by name through the collection's Remove(string).
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RemoveEntry(object collection, object name)
            {
                ((ConfigParser.EntryCollection)collection).Remove((string)name);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddEntry(object collection, object entry)
            {
                ((ConfigParser.EntryCollection)collection).Add((ConfigParser.ConfigEntry)entry);
            }

            /// <summary>
            /// Reads the key part of the tokenizer's current item for key items.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetKey(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).GetKey();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Initialize(object entry, object name, object key, object value)
            {
                ((ConfigParser.ConfigEntry)entry).SetEntry((string)name, (string)key, (string)value);
            }

            /// <summary>
            /// Serves as the loop condition in LoadEntries.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool HasNextToken(object tokenizer)
            {
                return ((ConfigParser.LineTokenizer)tokenizer).HasNextToken();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Advance(object tokenizer)
            {
                ((ConfigParser.LineTokenizer)tokenizer).Advance();
            }

            /// <summary>
            /// OpenLine passes false here in both the Colon and Untrimmed modes.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTrimmed(object tokenizer, bool value)
            {
                ((ConfigParser.LineTokenizer)tokenizer).SetTrimmed(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SplitOn(object tokenizer, object separators)
            {
                ((ConfigParser.LineTokenizer)tokenizer).SplitOn((char[])separators);
            }

            /// <summary>
            /// Only Untrimmed mode sets this, passing true.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetIgnoreEmpty(object tokenizer, bool value)
            {
                ((ConfigParser.LineTokenizer)tokenizer).SetIgnoreEmpty(value);
            }
        }
    }
}
