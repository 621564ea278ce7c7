/*
 * Keeps a name-keyed collection of LicenseRecord objects, writes formatted lines through a
 * TextWriter, and provides LicenseRecord static helpers that cast object arguments to ArrayList,
 * NamedEntry or DictionaryStub and forward the call. ItemCollector stores records in a
 * DictionaryStub keyed by each record's Name, refuses a second record with the same name, and
 * answers lookups by position or by name. CsvWriter wraps a TextWriter and tracks a WriterState
 * that moves from Initial to Values or Section as lines are written and to Closed on Close2. It
 * builds section headers, key/value assignments and prefixed values from resource strings and its
 * separator and quote characters, and keeps a StringBuilder of spaces that is rebuilt whenever
 * IndentLevel changes.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;

namespace Licensing2
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class LicenseRecord
        {
            /// <summary>
            /// Each helper below casts its object arguments to the concrete type it needs and
            /// forwards one call, so passing the wrong type raises InvalidCastException at the
            /// cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetName(object entry)
            {
                // A null entry survives the cast but fails with NullReferenceException when Name
                // is read.
                return ((NamedEntry)entry).Name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddItem(object list, object item)
            {
                // ArrayList.Add returns the index the item was stored at, so adding to a list that
                // already holds 2 items returns 2.
                return ((ArrayList)list).Add(item);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetItemCount(object list)
            {
                return ((ArrayList)list).Count;
            }

            /// <summary>
            /// ArrayList.CopyTo writes the items into the array starting at index and throws if the
            /// array has too little room from that point on.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CopyItemsTo(object list, object array, int index)
            {
                ((ArrayList)list).CopyTo((Array)array, index);
            }

            /// <summary>
            /// The text argument is cast to string and handed to SetDescription.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetEntryName(object entry, object text)
            {
                ((NamedEntry)entry).SetDescription((string)text);
            }

            /// <summary>
            /// The text argument is cast to string and handed to SetSecondaryText.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetEntryValue(object entry, object text)
            {
                ((NamedEntry)entry).SetSecondaryText((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddPair(object dictionary, object key, object value)
            {
                ((DictionaryStub)dictionary).Add(key, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceText(int id)
            {
                // The numeric id selects a string from the shared LocalizedStrings table.
                return ObjectHelpers.LocalizedStrings.GetString(id);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatObjects(object first, object second)
            {
                // The object overload of string.Concat treats null as empty, so ("a", null) gives
                // "a".
                return string.Concat(first, second);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RemoveKey(object dictionary, object key)
            {
                ((DictionaryStub)dictionary).Remove(key);
            }
        }

        /// <summary>
        /// Every member forwards to the DictionaryStub held in innerList through the static helpers
        /// at the end of the class, and the key of each entry is the record's Name.
        /// </summary>
        internal class ItemCollector : ICollection, IEnumerable
        {
            /// <summary>
            /// Created in the constructor and never replaced, so every instance method works on the
            /// same dictionary.
            /// </summary>
            private object innerList;

            public LicenseRecord this[int index]
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Lookup by position goes through ValueAt, so the index counts entries in the
                    // dictionary's own order, not by name.
                    return (LicenseRecord)GetAt(innerList, index);
                }
            }

            public LicenseRecord this[string name]
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Lookup by name uses the dictionary's key indexer, and the keys are the Name
                    // values used in Add2.
                    return (LicenseRecord)GetByKey(innerList, name);
                }
            }

            public int Count
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return GetCount(innerList);
                }
            }

            public object SyncRoot
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return GetSyncRoot(innerList);
                }
            }

            public bool IsSynchronized
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return GetIsSynchronized(innerList);
                }
            }

            /// <summary>
            /// The key is checked before insertion, so a collection holds at most one record per
            /// Name. Adding "A" and then another record named "A" throws ArgumentException with
            /// resource text 5542 and leaves the first record in place. A null record fails with
            /// NullReferenceException in GetColumnName before anything is added.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Add2(LicenseRecord record)
            {
                if (HasKey(innerList, GetColumnName(record)))
                {
                    throw new ArgumentException((string)GetResourceString(5542));
                }
                AddEntry(innerList, GetColumnName(record), record);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Remove(string name)
            {
                // Removes the entry whose key equals the given name.
                RemoveEntry(innerList, name);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void CopyTo(Array array, int index)
            {
                CopyEntriesTo(innerList, array, index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void CopyColumnsTo(LicenseRecord[] array, int index)
            {
                // This copy goes through the dictionary's ICollection interface rather than a
                // DictionaryStub cast, and the typed array lets callers receive LicenseRecord[]
                // directly.
                CopyToCollection(innerList, array, index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IEnumerator GetEnumerator()
            {
                return (IEnumerator)GetEnumeratorOf(innerList);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ItemCollector()
            {
                // Bootstrapper.Prime runs before the dictionary is allocated, and this order is
                // kept.
                ResetState();
                innerList = new DictionaryStub();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAt(object dictionary, int index)
            {
                return ((DictionaryStub)dictionary).ValueAt(index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetByKey(object dictionary, object key)
            {
                return ((DictionaryStub)dictionary)[key];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetCount(object dictionary)
            {
                return ((DictionaryStub)dictionary).Count;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSyncRoot(object dictionary)
            {
                return ((DictionaryStub)dictionary).SyncRoot;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetIsSynchronized(object dictionary)
            {
                return ((DictionaryStub)dictionary).IsSynchronized;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool HasKey(object dictionary, object key)
            {
                return ((DictionaryStub)dictionary).Contains(key);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int id)
            {
                return ObjectHelpers.LocalizedStrings.GetString(id);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetColumnName(object record)
            {
                return ((LicenseRecord)record).Name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddEntry(object dictionary, object key, object value)
            {
                ((DictionaryStub)dictionary).Add(key, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RemoveEntry(object dictionary, object key)
            {
                ((DictionaryStub)dictionary).Remove(key);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CopyEntriesTo(object dictionary, object array, int index)
            {
                ((DictionaryStub)dictionary).CopyTo((Array)array, index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CopyToCollection(object collection, object array, int index)
            {
                ((ICollection)collection).CopyTo((Array)array, index);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEnumeratorOf(object dictionary)
            {
                return ((DictionaryStub)dictionary).GetEntryEnumerator();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetState()
            {
                // Static so the constructor can call it before any field is set.
                Startup.Bootstrapper.Prime();
            }
        }

        internal partial class CsvWriter : IDisposable
        {
            /// <summary>
            /// The current indent count, mirrored as that many spaces in buffer by the IndentLevel
            /// setter.
            /// </summary>
            private int indentLevel;
            /// <summary>
            /// When true, QuoteValue wraps assignment values in double quotes.
            /// </summary>
            private bool quoteAll;
            /// <summary>
            /// Starts as the default value Initial, is set to Section by header writes, to Values
            /// by the first plain value or empty line, and to Closed by Close2.
            /// </summary>
            private WriterState state;
            /// <summary>
            /// Exposed as Separator, defaults to ';', and WriteValue places it first on each line
            /// it writes.
            /// </summary>
            private char marker;
            /// <summary>
            /// Exposed as QuoteChar, defaults to '=', and the assignment writers place it between
            /// key and value.
            /// </summary>
            private char quoteChar;
            /// <summary>
            /// The TextWriter passed to the constructor, which receives every line.
            /// </summary>
            private object target;
            /// <summary>
            /// Filled from resource string 5654 in the constructor.
            /// </summary>
            private object newLine;
            /// <summary>
            /// A StringBuilder holding the indent spaces.
            /// </summary>
            private object buffer;
            /// <summary>
            /// Set only when the target is a StreamWriter, so it stays null for other writers such
            /// as a StringWriter.
            /// </summary>
            private object stream;
            /// <summary>
            /// Guards Dispose(bool) so the writer and stream are closed only once.
            /// </summary>
            private bool disposed;

            public int IndentLevel
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return indentLevel;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    // Negative values are rejected with resource text 5596 before any state
                    // changes.
                    if (value < 0)
                    {
                        throw new ArgumentException((string)GetResourceString(5596));
                    }
                    indentLevel = value;
                    // The builder is emptied first so that a smaller value shrinks the indent:
                    // going from 4 to 2 leaves two spaces, not six, and 0 leaves it empty.
                    RemoveRange(buffer, 0, GetBuilderLength(buffer));
                    for (int i = 0; i < value; i++)
                    {
                        AppendChar(buffer, ' ');
                    }
                }
            }

            public bool QuoteAll
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return quoteAll;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    quoteAll = value;
                }
            }

            public WriterState State
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return state;
                }
            }

            public char Separator
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return marker;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    marker = value;
                }
            }

            public char QuoteChar
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return quoteChar;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    quoteChar = value;
                }
            }

            public Stream BaseStream
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return (Stream)stream;
                }
            }

            /// <summary>
            /// InvokeSharedHandler runs before any field is set, and the separator, quote
            /// character, line-ending text and indent buffer get their defaults before the target
            /// is stored.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CsvWriter(TextWriter writer)
            {
                InvokeSharedHandler();
                marker = ';';
                quoteChar = '=';
                newLine = GetResourceString(5654);
                buffer = new StringBuilder();
                target = writer;
                // The base stream is captured only for a StreamWriter, so that Dispose can close
                // it after the writer.
                StreamWriter streamWriter = writer as StreamWriter;
                if (streamWriter != null)
                {
                    stream = GetBaseStream(streamWriter);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Close2()
            {
                // Closes the underlying writer, then records Closed in state.
                CloseTextWriter(target);
                state = WriterState.Closed;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Flush2()
            {
                FlushTextWriter(target);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Delegates to the underlying writer, so the result depends on its type; a
                // StringWriter, for example, returns the text written so far.
                return target.ToString();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteField(string name)
            {
                // The header is resource text 5662, then the name, then resource text 5668, so the
                // name "Main" appears between those two strings.
                ThrowIfClosed();
                state = WriterState.Section;
                WriteLine((string)Concat3(GetResourceString(5662), name, GetResourceString(5668)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteKeyValue(string name, string comment)
            {
                ThrowIfClosed();
                state = WriterState.Section;
                // Same header as WriteField, followed by the text that BuildMessage produces from
                // the comment.
                WriteLine((string)Concat4(GetResourceString(5662), name, GetResourceString(5668), BuildMessage(comment)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteAssignment(string key, string value)
            {
                // The five parts are joined in order: key, resource text 2780, quoteChar, resource
                // text 2780 again, and the processed value. With key "k", value "v", the default
                // '=' and QuoteAll off, the line is "k", the resource text, "=", the resource
                // text, then StripMarker("v"). quoteChar goes into the array as a boxed char.
                CloseWriter();
                object[] parts = new object[5];
                parts[0] = key;
                parts[1] = GetResourceString(2780);
                parts[2] = quoteChar;
                parts[3] = GetResourceString(2780);
                parts[4] = QuoteValue(value);
                WriteLine((string)ConcatArray(parts));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteAssignmentWithTag(string key, string value, string comment)
            {
                // Built like WriteAssignment, with the BuildMessage result for the comment
                // appended as a sixth part after the value.
                CloseWriter();
                object[] parts = new object[6];
                parts[0] = key;
                parts[1] = GetResourceString(2780);
                parts[2] = quoteChar;
                parts[3] = GetResourceString(2780);
                parts[4] = QuoteValue(value);
                parts[5] = BuildMessage(comment);
                WriteLine((string)ConcatArray(parts));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteEmptyLine()
            {
                ThrowIfClosed();
                // Only Initial moves to Values, so a writer already in Section stays there.
                if (state == WriterState.Initial)
                {
                    state = WriterState.Values;
                }
                WriteLine("");
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteValue(string text)
            {
                ThrowIfClosed();
                if (state == WriterState.Initial)
                {
                    state = WriterState.Values;
                }
                if (text != null)
                {
                    // The line is the separator char, resource text 2780, then the text.
                    WriteLine((string)ConcatObjects(marker, GetResourceString(2780), text));
                }
                else
                {
                    // A null value still produces a line, but an empty one.
                    WriteLine("");
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                // Hands off with disposing set to true.
                DisposeInstance(this, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected virtual void Dispose(bool disposing)
            {
                // Repeated calls return here without closing anything again.
                if (disposed)
                {
                    return;
                }
                // The writer is closed before its base stream. For a writer that is not a
                // StreamWriter, the stream field is still null at this point.
                CloseTextWriter(target);
                CloseStream(stream);
                disposed = true;
                if (disposing)
                {
                    // The finalizer is suppressed only on the explicit Dispose path.
                    SuppressFinalize(this);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string QuoteValue(string value)
            {
                // With QuoteAll on, "abc" becomes "\"abc\"" before StripMarker runs, and a null
                // value gives "\"\"" because Concat treats null as empty. With QuoteAll off, the
                // value goes to StripMarker unchanged.
                if (quoteAll)
                {
                    return StripMarker((string)ConcatObjects('"', value, '"'));
                }
                return StripMarker(value);
            }
        }
    }
}
