/*
 * These are three nested pieces of a report composer. A text writer wraps a TextWriter, writes
 * entries through it and tracks its own state. A record writer keeps named records in a dictionary
 * that can be read by key and by position. A collection holds those writers keyed by their names.
 * Most members are static helpers that cast an object field to its concrete type and forward one
 * call. CsvWriter calls EnsureNotClosed before each entry, so Dispose2, which sets the state to
 * Closed, should come last.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Resources;

namespace Reporting
{
    internal sealed partial class FragmentComposer
    {
		internal partial class CsvWriter : IDisposable
		{
			/// <summary>
			/// Holds the padding width exposed through Padding, and buffer always holds that many
			/// spaces once Padding has been set.
			/// </summary>
			private int pendingCount;

			/// <summary>
			/// Backs AutoFlush, and the shown code only stores and returns it.
			/// </summary>
			private bool isOpen;

			/// <summary>
			/// Moves to Writing on each WriteEntry and to Closed on Dispose2.
			/// </summary>
			private WriterState state;

			private char separator;

			private char keyValueSeparator;

			/// <summary>
			/// This is the TextWriter passed to the constructor, stored as object and reached
			/// through cast helpers such as CloseWriter and FlushWriter.
			/// </summary>
			private object writer;

			private object header;

			private object buffer;

			/// <summary>
			/// Stays null unless the constructor received a StreamWriter.
			/// </summary>
			private object baseStream;

			private bool disposed;

			public int Padding
			{
				get
				{
					return pendingCount;
				}
				set
				{
					// Negative widths are rejected before any field changes, so a failed set
					// leaves the previous width and buffer as they were.
					if (value < 0)
					{
						throw new ArgumentException((string)GetResourceText(49668));
					}
					pendingCount = value;
					// The whole buffer is cleared before it is refilled, so changing Padding from
					// 4 to 2 leaves exactly two spaces, not six.
					RemoveBuilderRange(buffer, 0, GetBuilderLength(buffer));
					for (int i = 0; i < value; i++)
					{
						AppendBuilderChar(buffer, ' ');
					}
				}
			}

			public bool AutoFlush
			{
				get
				{
					return isOpen;
				}
				set
				{
					isOpen = value;
				}
			}

			public WriterState State
			{
				get
				{
					return state;
				}
			}

			public char Separator
			{
				get
				{
					return separator;
				}
				set
				{
					separator = value;
				}
			}

			public char KeyValueSeparator
			{
				get
				{
					return keyValueSeparator;
				}
				set
				{
					keyValueSeparator = value;
				}
			}

			public Stream BaseStream
			{
				get
				{
					// Returns null when the wrapped writer was not a StreamWriter.
					return (Stream)baseStream;
				}
			}

			public CsvWriter(TextWriter textWriter)
			{
				// Defaults are ';' between fields and '=' between key and value, and both can be
				// changed through their properties.
				separator = ';';
				keyValueSeparator = '=';
				header = GetResourceText(49726);
				buffer = new StringBuilder();
				writer = textWriter;
				// The `as` cast yields null for any other TextWriter, such as a StringWriter, so
				// baseStream is only filled for stream-backed writers.
				StreamWriter streamWriter = textWriter as StreamWriter;
				if (streamWriter != null)
				{
					baseStream = GetBaseStream(streamWriter);
				}
			}

			public void Dispose2()
			{
				CloseWriter(writer);
				// The state is set only after the close call returns, so if CloseWriter throws,
				// the state keeps its previous value.
				state = WriterState.Closed;
			}

			public void Flush2()
			{
				FlushWriter(writer);
			}

			public override string ToString()
			{
				// Delegates to the wrapped writer, so a StringWriter gives back the text written
				// so far.
				return writer.ToString();
			}

			public void WriteEntry(string text)
			{
				EnsureNotClosed();
				state = WriterState.Writing;
				// The text is wrapped between two resource strings and written as one concatenated
				// string.
				WriteText((string)ConcatThree(GetResourceText(30276), text, GetResourceText(484)));
			}
		}

		internal sealed partial class ReportWriter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddRecord(string name, string title, string note)
			{
				RecordEntry record = null;
				// For a new name, a record is created at Level.Value with the given title and
				// note. For a known name, the existing record object is updated in place rather
				// than replaced.
				if (!ContainsRecord(name))
				{
					record = new RecordEntry(name, title, Level.Value, note);
					AddEntry(entries, name, record);
				}
				else
				{
					record = (RecordEntry)GetItem(entries, name);
					SetText(record, title);
					SetSuffix(record, note);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void InsertRecord(string name, string title)
			{
				RecordEntry record = null;
				if (!ContainsRecord(name))
				{
					record = new RecordEntry(name, title, Level.Value, null);
					AddEntry(entries, name, record);
				}
				else
				{
					record = (RecordEntry)GetItem(entries, name);
					SetText(record, title);
					// Unlike AddRecord, a new record gets a null note here, while an existing one
					// takes its note from the extraText field.
					SetSuffix(record, extraText);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AppendRecord(string note)
			{
				// The key is a resource prefix followed by the counter, so counter 3 gives the
				// prefix plus "3". The counter rises only after AddEntry returns, so a failed add
				// reuses the same number next time.
				string name = (string)ConcatText(GetMessage(49594), (object)counter);
				RecordEntry record = new RecordEntry(name, null, Level.Comment, note);
				AddEntry(entries, name, record);
				counter++;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AppendDefault()
			{
				// Adds a comment-level record with a null note.
				AppendRecord(null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveRecord(string name)
			{
				// An unknown name is ignored without error.
				if (ContainsRecord(name))
				{
					RemoveEntry(entries, name);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetCount(object dictionary)
			{
				return ((InsertionOrderedDictionary)dictionary).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetItem(object dictionary, object key)
			{
				return ((InsertionOrderedDictionary)dictionary)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CloneRecord(object record)
			{
				// Returns the record's title through GetTitle, not a copy of the record.
				return ((RecordEntry)record).GetTitle();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetAt(object dictionary, int index)
			{
				return ((InsertionOrderedDictionary)dictionary).ValueAt(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Level GetKind(object record)
			{
				return ((RecordEntry)record).GetLevel();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetName(object record)
			{
				return ((RecordEntry)record).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int AddToList(object list, object value)
			{
				// Returns the index at which ArrayList.Add placed the value.
				return ((ArrayList)list).Add(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetListCount(object list)
			{
				return ((ArrayList)list).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyListTo(object list, object array, int index)
			{
				((ArrayList)list).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetText(object record, object title)
			{
				((RecordEntry)record).SetTitle((string)title);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetSuffix(object record, object note)
			{
				((RecordEntry)record).SetNote((string)note);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddEntry(object dictionary, object key, object value)
			{
				((InsertionOrderedDictionary)dictionary).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetMessage(int id)
			{
				return ResourceStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatText(object first, object second)
			{
				return string.Concat(first, second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveEntry(object dictionary, object key)
			{
				((InsertionOrderedDictionary)dictionary).Remove(key);
			}
		}

		internal class NodeList : ICollection, IEnumerable
		{
			/// <summary>
			/// Maps each writer's Name to that writer, and it is read both by key and by position.
			/// </summary>
			private object items;

			public ReportWriter this[int index]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (ReportWriter)GetSectionAt(items, index);
				}
			}

			public ReportWriter this[string key]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (ReportWriter)GetSectionByName(items, key);
				}
			}

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetCount(items);
				}
			}

			public object SyncRoot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetSyncRoot(items);
				}
			}

			public bool IsSynchronized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetIsSynchronized(items);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddSection(ReportWriter section)
			{
				// Adding a writer that is already found as a key throws an ArgumentException built
				// from a resource message.
				if (ContainsSection(items, section))
				{
					throw new ArgumentException((string)GetMessage(49614));
				}
				// The writer is stored under the Name it has at the moment it is added.
				AddSectionEntry(items, GetSectionName(section), section);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveSection(string key)
			{
				RemoveByKey(items, key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index)
			{
				CopyEntriesTo(items, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyToSections(ReportWriter[] sections, int index)
			{
				// Copies through ICollection.CopyTo on the same dictionary that CopyTo uses.
				CopyCollectionTo(items, sections, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator GetEnumerator()
			{
				// Hands out the enumerator from the dictionary's GetValueEnumerator.
				return (IEnumerator)GetSectionEnumerator(items);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NodeList()
			{
				// The constructor creates the only dictionary, and every member reads from it.
				items = new InsertionOrderedDictionary();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionAt(object dictionary, int index)
			{
				return ((InsertionOrderedDictionary)dictionary).ValueAt(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionByName(object dictionary, object key)
			{
				return ((InsertionOrderedDictionary)dictionary)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetCount(object dictionary)
			{
				return ((InsertionOrderedDictionary)dictionary).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSyncRoot(object dictionary)
			{
				return ((InsertionOrderedDictionary)dictionary).SyncRoot;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool GetIsSynchronized(object dictionary)
			{
				return ((InsertionOrderedDictionary)dictionary).IsSynchronized;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ContainsSection(object dictionary, object key)
			{
				return ((InsertionOrderedDictionary)dictionary).Contains(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetMessage(int id)
			{
				return ResourceStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionName(object section)
			{
				return ((ReportWriter)section).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddSectionEntry(object dictionary, object key, object value)
			{
				((InsertionOrderedDictionary)dictionary).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveByKey(object dictionary, object key)
			{
				((InsertionOrderedDictionary)dictionary).Remove(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyEntriesTo(object dictionary, object array, int index)
			{
				((InsertionOrderedDictionary)dictionary).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyCollectionTo(object collection, object array, int index)
			{
				((ICollection)collection).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionEnumerator(object dictionary)
			{
				return ((InsertionOrderedDictionary)dictionary).GetValueEnumerator();
			}
		}
	}
}
