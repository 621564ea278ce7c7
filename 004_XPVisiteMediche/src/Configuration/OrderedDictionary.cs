/*
 * Keeps each key/value pair twice: once in the Hashtable hashIndex for key lookup and once as a
 * DictionaryEntry in the ArrayList entryList, which keeps insertion order. Add, Insert2, Remove,
 * RemoveAt2 and Clear update both stores so they stay in step; Contains and the CopyTo methods
 * read only the hash, while every enumerator reads only the list through OrderedEnumerator. Both
 * stores are held as object and reached through static helpers that cast them to Hashtable or
 * ArrayList.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Configuration {
	internal sealed partial class ConfigParser {
		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Add(object key, object value) {
				// The hash is updated first because Hashtable.Add throws on a duplicate or null
				// key, so a rejected key never reaches the list.
				HashAdd(hashIndex, key, value);
				ListAdd(entryList, new DictionaryEntry(key, value));
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Clear() {
				HashClear(hashIndex);
				ListClear(entryList);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool Contains(object key) {
				// Answers from the hash in constant average time instead of scanning the list.
				return HashContains(hashIndex, key);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index) {
				// Copies from the Hashtable, so entries arrive as DictionaryEntry values in hash
				// bucket order, not insertion order.
				HashCopyTo(hashIndex, array, index);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void CopyTo2(DictionaryEntry[] array, int index) {
				HashCopyTo(hashIndex, array, index);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Insert2(int index, object key, object value) {
				// index equal to Count is allowed and appends; with 3 entries, index 3 appends at
				// the end and index 4 throws.
				if (index > Count) {
					// The exception message text is looked up by id through GetMessage.
					throw new ArgumentOutOfRangeException((string)GetMessage(77220));
				}
				// As in Add, the hash goes first so a duplicate key throws before the list
				// changes.
				HashAdd(hashIndex, key, value);
				ListInsert(entryList, index, new DictionaryEntry(key, value));
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Remove(object key) {
				// Hashtable.Remove does nothing for an absent key, and IndexOfKey then returns -1,
				// so the list is left untouched too.
				HashRemove(hashIndex, key);
				int index = IndexOfKey(key);
				if (index >= 0) {
					ListRemoveAt(entryList, index);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void RemoveAt2(int index) {
				// Rejects index equal to Count or higher; with 2 entries, index 2 throws.
				if (index >= Count) {
					throw new ArgumentOutOfRangeException((string)GetMessage(77220));
				}
				// The key is read from the list entry before that entry is removed, since
				// afterwards the index would point at the next entry.
				HashRemove(hashIndex, ((DictionaryEntry)GetListItem(entryList, index)).Key);
				ListRemoveAt(entryList, index);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IEnumerator GetItemEnumerator() {
				// Each enumerator wraps the live entryList rather than a copy, so changes made
				// during enumeration show up in it.
				return new OrderedEnumerator((ArrayList)entryList);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator() {
				return new OrderedEnumerator((ArrayList)entryList);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return new OrderedEnumerator((ArrayList)entryList);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private int IndexOfKey(object key) {
				// Linear scan returning the first match; matching uses the stored key's Equals,
				// and stored keys are never null because Hashtable.Add rejects null before the
				// list is touched.
				for (int index = 0; index < GetListCount(entryList); index++) {
					DictionaryEntry dictionaryEntry = (DictionaryEntry)GetListItem(entryList, index);
					if (dictionaryEntry.Key.Equals(key)) {
						return index;
					}
				}
				return -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public OrderedDictionary() {
				// Both stores are created empty here, and every other member relies on them being
				// non-null.
				hashIndex = new Hashtable();
				entryList = new ArrayList();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetListCount(object list) {
				// A list that is not an ArrayList makes this cast throw InvalidCastException; the
				// same holds for each helper's cast.
				return ((ArrayList)list).Count;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetListItem(object list, int index) {
				return ((ArrayList)list)[index];
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetMessage(int id) {
				// Returns the catalog entry as object; callers cast it to string.
				return MessageResources.MessageCatalog.ol99ukmDA(id);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void SetListItem(object list, int index, object value) {
				((ArrayList)list)[index] = value;
			}

			/// <summary>
			/// The indexer adds or replaces, unlike HashAdd, which throws on an existing key.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void SetHashItem(object table, object key, object value) {
				((Hashtable)table)[key] = value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetHashItem(object table, object key) {
				// The Hashtable indexer returns null for an absent key, so a null result cannot
				// tell an absent key from a stored null value.
				return ((Hashtable)table)[key];
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool HashContains(object table, object key) {
				return ((Hashtable)table).Contains(key);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int ListAdd(object list, object value) {
				// Returns the zero-based index at which the value was appended.
				return ((ArrayList)list).Add(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void HashAdd(object table, object key, object value) {
				((Hashtable)table).Add(key, value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void HashClear(object table) {
				((Hashtable)table).Clear();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ListClear(object list) {
				((ArrayList)list).Clear();
			}

			/// <summary>
			/// Hashtable.CopyTo throws if the array lacks room from index for every entry or cannot
			/// hold DictionaryEntry values.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void HashCopyTo(object table, object array, int index) {
				((Hashtable)table).CopyTo((Array)array, index);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ListInsert(object list, int index, object value) {
				((ArrayList)list).Insert(index, value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void HashRemove(object table, object key) {
				((Hashtable)table).Remove(key);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ListRemoveAt(object list, int index) {
				((ArrayList)list).RemoveAt(index);
			}
		}
	}
}
