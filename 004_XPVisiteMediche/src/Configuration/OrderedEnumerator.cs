/*
 * Walks an ArrayList of DictionaryEntry items by position, starting just before the first item at
 * -1. MoveNext advances the position, and Current, Entry, Key and Value read the item at it;
 * reading before the first MoveNext or after MoveNext has returned false throws
 * InvalidOperationException.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace Configuration {
	internal sealed partial class ConfigParser {
		internal sealed class OrderedEnumerator : IDictionaryEnumerator, IEnumerator {
			/// <summary>
			/// -1 means before the first item; a value equal to the list count means past the end.
			/// </summary>
			private int position;

			private object items;

			object IEnumerator.Current {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					// With 2 items only positions 0 and 1 pass; -1 and 2 throw.
					if (position < 0 || position >= GetListCount(items)) {
						throw new System.InvalidOperationException();
					}
					return GetListItem(items, position);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public DictionaryEntry GetEntry() {
				if (position < 0 || position >= GetListCount(items)) {
					throw new System.InvalidOperationException();
				}
				// The cast to DictionaryEntry throws if the list holds any other type;
				// OrderedDictionary only stores DictionaryEntry values.
				return (DictionaryEntry)GetListItem(items, position);
			}

			public DictionaryEntry Entry {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return GetEntry();
				}
			}

			public object Key {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					// Key and Value each call GetEntry again, so each read repeats the position
					// check.
					return Entry.Key;
				}
			}

			public object Value {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return Entry.Value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal OrderedEnumerator(ArrayList list) {
				position = -1;
				items = list;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool MoveNext() {
				// Keeps incrementing even past the end; with 2 items the calls return true, true,
				// false, and later calls stay false as the position grows.
				position++;
				if (position >= GetListCount(items)) {
					return false;
				}
				return true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Reset() {
				// Only the position resets; the same list reference is kept and walked again.
				position = -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetListCount(object list) {
				return ((ArrayList)list).Count;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetListItem(object list, int index) {
				return ((ArrayList)list)[index];
			}
		}
	}
}
