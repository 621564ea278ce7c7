/*
 * Holds two nested helpers of CipherHelper: part of CsvWriter, which checks its writer state,
 * builds prefixed messages and writes text to its target, and DictionaryStub, an ordered
 * dictionary. DictionaryStub keeps every entry twice, once in a Hashtable for keyed lookup and
 * once as a DictionaryEntry in an ArrayList that records insertion order, so each mutating member
 * updates both. Most remaining members are static wrappers that cast an object argument to
 * StringBuilder, TextWriter, StreamWriter, Stream, Hashtable or ArrayList and make one call on it;
 * a wrong argument type throws InvalidCastException.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		internal partial class CsvWriter : IDisposable
		{
			/// <summary>
			/// Throws unless the writer is in a state other than Initial, Values or Closed. A
			/// closed writer is rejected first by ThrowIfClosed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CloseWriter()
			{
				ThrowIfClosed();
				// Reached only by an open writer, so every state other than Initial and Values
				// returns without effect.
				switch (state)
				{
				case WriterState.Initial:
				case WriterState.Values:
					throw new InvalidOperationException((string)GetResourceString(5674));
				case WriterState.Closed:
					throw new InvalidOperationException((string)GetResourceString(5736));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ThrowIfClosed()
			{
				if (state == WriterState.Closed)
				{
					throw new InvalidOperationException((string)GetResourceString(5736));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string BuildMessage(string text)
			{
				// A null text gives an empty string, not a message carrying only the prefix.
				if (text == null)
				{
					return "";
				}
				// The result is the resource string 2780, then marker, then 2780 again, then text;
				// for text "x" that is s + marker + s + "x", where s is resource string 2780.
				object[] obj = new object[4];
				obj[0] = GetResourceString(2780);
				obj[1] = marker;
				obj[2] = GetResourceString(2780);
				obj[3] = text;
				return (string)ConcatArray(obj);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteLabeled(string text)
			{
				// The current contents of buffer are written ahead of text as a prefix, and buffer
				// is left unchanged.
				WriteText(target, Concat2(buffer.ToString(), text));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteLine(string text)
			{
				// The line ending is appended before the buffer prefix is added, so the written
				// output is the buffer contents, then text, then newLine.
				WriteLabeled((string)Concat2(text, newLine));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string StripMarker(string text)
			{
				// Every occurrence of resource string 5780 is removed, not only the first.
				return (string)ReplaceText(text, GetResourceString(5780), "");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id)
			{
				// Each id is passed through to LocalizedStrings unchanged.
				return ObjectHelpers.LocalizedStrings.ol99ukmDA(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetBuilderLength(object builder)
			{
				return ((StringBuilder)builder).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveRange(object builder, int startIndex, int length)
			{
				return ((StringBuilder)builder).Remove(startIndex, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeSharedHandler()
			{
				Startup.Bootstrapper.Prime();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetBaseStream(object writer)
			{
				return ((StreamWriter)writer).BaseStream;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseTextWriter(object writer)
			{
				((TextWriter)writer).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushTextWriter(object writer)
			{
				((TextWriter)writer).Flush();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat3(object first, object second, object third)
			{
				// string.Concat treats a null argument as an empty string, so a null part adds
				// nothing to the result.
				return string.Concat((string)first, (string)second, (string)third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat4(object first, object second, object third, object fourth)
			{
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatArray(object values)
			{
				return string.Concat((object[])values);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatObjects(object first, object second, object third)
			{
				// Uses the object overload, so each argument is converted with ToString and null
				// arguments add nothing.
				return string.Concat(first, second, third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeInstance(object instance, bool disposing)
			{
				((CsvWriter)instance).Dispose(disposing);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream)
			{
				((Stream)stream).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalize(object instance)
			{
				GC.SuppressFinalize(instance);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunFinalizer(object instance)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat2(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteText(object writer, object text)
			{
				((TextWriter)writer).Write((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}

		internal sealed partial class DictionaryStub : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Keyed lookup store; it holds the same keys as list, which also fixes their order.
			/// </summary>
			private object hashtable;

			/// <summary>
			/// ArrayList of DictionaryEntry in insertion order; positional members and the
			/// enumerators read it.
			/// </summary>
			private object list;

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Count is taken from the list, which holds one entry for each key in the
					// hashtable.
					return ListCount(list);
				}
			}

			public bool IsFixedSize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			public bool IsReadOnly
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			public bool IsSynchronized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public object ValueAt(int index)
			{
				// Reads from the list, so the index is a position in insertion order.
				return ((DictionaryEntry)ListItem(list, index)).Value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetValueAt(int index, object value)
			{
				// Unlike InsertAt, the last valid index here is Count - 1.
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)GetResourceString(5786));
				}
				// The key is kept and only the value changes, in both stores; for entries
				// [(a,1),(b,2)], SetValueAt(1, 5) gives [(a,1),(b,5)] and sets hashtable[b] to 5.
				object key = ((DictionaryEntry)ListItem(list, index)).Key;
				SetListItem(list, index, new DictionaryEntry(key, value));
				SetHashValue(hashtable, key, value);
			}

			public object this[object key]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Hashtable returns null for a missing key, so a missing key and a stored null
					// value look the same here.
					return GetHashValue(hashtable, key);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					if (HashContains(hashtable, key))
					{
						SetHashValue(hashtable, key, value);
						// IndexOfKey is a linear scan of the list, so replacing the value of an
						// existing key costs time in proportion to Count.
						SetListItem(list, IndexOfKey(key), new DictionaryEntry(key, value));
					}
					else
					{
						Add(key, value);
					}
				}
			}

			public ICollection Keys
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Builds a new ArrayList in insertion order; later changes to the dictionary
					// do not show in a list already returned.
					ArrayList arrayList = new ArrayList();
					for (int i = 0; i < ListCount(list); i++)
					{
						ListAdd(arrayList, ((DictionaryEntry)ListItem(list, i)).Key);
					}
					return arrayList;
				}
			}

			public ICollection Values
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					ArrayList arrayList = new ArrayList();
					for (int i = 0; i < ListCount(list); i++)
					{
						ListAdd(arrayList, ((DictionaryEntry)ListItem(list, i)).Value);
					}
					return arrayList;
				}
			}

			public object SyncRoot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// IsSynchronized is false, so callers that share an instance across threads
					// must lock on this object themselves.
					return this;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Add(object key, object value)
			{
				// Hashtable.Add throws ArgumentException on a duplicate key before the list is
				// touched, so the two stores stay in step.
				HashAdd(hashtable, key, value);
				ListAdd(list, new DictionaryEntry(key, value));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Clear()
			{
				HashClear(hashtable);
				ListClear(list);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool Contains(object key)
			{
				return HashContains(hashtable, key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index)
			{
				// Copies from the hashtable, so the DictionaryEntry items land in hash order, not
				// insertion order.
				HashCopyTo(hashtable, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyEntriesTo(DictionaryEntry[] array, int index)
			{
				HashCopyTo(hashtable, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void InsertAt(int index, object key, object value)
			{
				// An index equal to Count adds the entry at the end.
				if (index > Count)
				{
					throw new ArgumentOutOfRangeException((string)GetResourceString(5786));
				}
				HashAdd(hashtable, key, value);
				ListInsert(list, index, new DictionaryEntry(key, value));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Remove(object key)
			{
				// Hashtable.Remove does nothing for a missing key, and IndexOfKey then returns -1,
				// so removing an absent key changes neither store.
				HashRemove(hashtable, key);
				int index = IndexOfKey(key);
				if (index >= 0)
				{
					ListRemoveAt(list, index);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveAt2(int index)
			{
				if (index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)GetResourceString(5786));
				}
				// The key must be read from the list before the entry is removed, because the
				// hashtable is keyed by it.
				HashRemove(hashtable, ((DictionaryEntry)ListItem(list, index)).Key);
				ListRemoveAt(list, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator GetEntryEnumerator()
			{
				// The enumerator is built over the ordered list rather than the hashtable.
				return new ArrayListDictionaryEnumerator((ArrayList)list);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			IDictionaryEnumerator IDictionary.GetEnumerator()
			{
				return new ArrayListDictionaryEnumerator((ArrayList)list);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return new ArrayListDictionaryEnumerator((ArrayList)list);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private int IndexOfKey(object key)
			{
				for (int i = 0; i < ListCount(list); i++)
				{
					DictionaryEntry dictionaryEntry = (DictionaryEntry)ListItem(list, i);
					// Compares with the stored key's Equals; for entries [(a,1),(b,2)],
					// IndexOfKey(b) returns 1 and IndexOfKey(c) returns -1.
					if (dictionaryEntry.Key.Equals(key))
					{
						return i;
					}
				}
				return -1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DictionaryStub()
			{
				// Both stores are created between RunPreInit and the following call, which
				// therefore sees them empty but not null.
				RunPreInit();
				hashtable = new Hashtable();
				list = new ArrayList();
				a9x1JbmN7BrPKfT1ovv(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ListCount(object items)
			{
				// Each list wrapper casts its argument to ArrayList and makes one call on it.
				return ((ArrayList)items).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ListItem(object items, int index)
			{
				return ((ArrayList)items)[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id)
			{
				return ObjectHelpers.LocalizedStrings.ol99ukmDA(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetListItem(object items, int index, object value)
			{
				((ArrayList)items)[index] = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetHashValue(object table, object key, object value)
			{
				((Hashtable)table)[key] = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetHashValue(object table, object key)
			{
				// Each hash wrapper casts its argument to Hashtable and makes one call on it.
				return ((Hashtable)table)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HashContains(object table, object key)
			{
				return ((Hashtable)table).Contains(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ListAdd(object items, object value)
			{
				return ((ArrayList)items).Add(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void HashAdd(object table, object key, object value)
			{
				((Hashtable)table).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void HashClear(object table)
			{
				((Hashtable)table).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ListClear(object items)
			{
				((ArrayList)items).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void HashCopyTo(object table, object array, int index)
			{
				((Hashtable)table).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ListInsert(object items, int index, object value)
			{
				((ArrayList)items).Insert(index, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void HashRemove(object table, object key)
			{
				((Hashtable)table).Remove(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ListRemoveAt(object items, int index)
			{
				((ArrayList)items).RemoveAt(index);
			}
		}
	}
}
