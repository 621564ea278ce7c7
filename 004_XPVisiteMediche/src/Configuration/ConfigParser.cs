/*
 * Keeps configuration entries in insertion-ordered tables and exposes them through a nested entry
 * class, a collection of entries and the formatting state of a writer. ConfigEntry stores
 * ConfigItem records in an OrderedDictionary keyed by name: key items carry a value and a comment,
 * while comment items get keys built from a catalog string plus a running counter. EntryCollection
 * wraps its own OrderedDictionary keyed by entry name and forwards count, sync and copy calls to
 * it. ConfigWriter holds indentation, quoting and separator settings, and setting Indentation
 * rebuilds a buffer of spaces to match. Most table access goes through small static helpers that
 * cast object arguments back to concrete types, so passing the wrong type fails at the cast.
 */
namespace Configuration
{


    using System;
    using System.Collections;
    using System.IO;
using System.Runtime.CompilerServices;

internal sealed partial class ConfigParser
{
internal sealed partial class ConfigEntry
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public string[] GetNames()
	{
		// Walks the table by position, so names come out in table order, and keeps only Key items.
		// For example, a(Key), then a Comment item, then b(Key) yields ["a","b"]. An empty table
		// yields an empty array.
		ArrayList names = new ArrayList();
		ConfigParser.ConfigItem item = null;
		for (int index = 0; index < GetCount(entries); index++)
		{
			item = (ConfigParser.ConfigItem) GetByIndex(entries, index);
			if (ReadKind(item) == ConfigParser.EntryKind.Key)
			{
				AddName(names, GetName(item));
			}
		}
		string[] result = new string[CountNames(names)];
		CopyNames(names, result, 0);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool HasEntry(string key)
	{
		// A key counts as present when the table lookup returns a non-null item.
		return GetItem(entries, key) != null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetEntry(string key, string value, string comment)
	{
		ConfigParser.ConfigItem item = null;
		// An existing item is updated in place, so it keeps its position and kind. ApplyName
		// writes the item's Value and ApplyValue writes its Comment.
		if (HasEntry(key))
		{
			item = (ConfigParser.ConfigItem) GetItem(entries, key);
			ApplyName(item, value);
			ApplyValue(item, comment);
		}
		else
		{
			item = new ConfigParser.ConfigItem(key, value, ConfigParser.EntryKind.Key, comment);
			AddToTable(entries, key, item);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddEntry(string key, string value)
	{
		ConfigParser.ConfigItem item = null;
		// For an existing key, the comment is overwritten with the defaultValue field rather than
		// kept. A new entry starts with a null comment.
		if (HasEntry(key))
		{
			item = (ConfigParser.ConfigItem) GetItem(entries, key);
			ApplyName(item, value);
			ApplyValue(item, defaultValue);
		}
		else
		{
			item = new ConfigParser.ConfigItem(key, value, ConfigParser.EntryKind.Key, null);
			AddToTable(entries, key, item);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void GenerateKey(string comment)
	{
		// The key is catalog string 76962 followed by the current counter, for example counter 3
		// appends "3". The counter rises only after the add, so each call uses the next number.
		// Comment items have a null value, so GetNames skips them.
		string key = (string) ConcatText(GetResourceString(76962), counter);
		ConfigParser.ConfigItem item = new ConfigParser.ConfigItem(key, null, ConfigParser.EntryKind.Comment, comment);
		AddToTable(entries, key, item);
		counter++;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void GenerateDefaultKey()
	{
		// Same as GenerateKey, with no comment text.
		GenerateKey(null);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RemoveEntry(string key)
	{
		// The presence check makes removing a missing key a no-op.
		if ((HasEntry(key)))
		{
			RemoveFromTable(entries, key);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetCount(object table)
	{
		return ((ConfigParser.OrderedDictionary) table).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetItem(object table, object key)
	{
		// Looks up by key, whereas GetByIndex below uses the same table's positional indexer.
		return ((ConfigParser.OrderedDictionary) table)[key];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ReadValue(object item)
	{
		return ((ConfigParser.ConfigItem) item).Value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetByIndex(object table, int index)
	{
		return ((ConfigParser.OrderedDictionary) table)[index];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static ConfigParser.EntryKind ReadKind(object item)
	{
		return ((ConfigParser.ConfigItem) item).Kind;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetName(object item)
	{
		return ((ConfigParser.ConfigItem) item).Name;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int AddName(object list, object name)
	{
		// Returns the new element's index, which GetNames ignores.
		return ((ArrayList) list).Add(name);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountNames(object list)
	{
		return ((ArrayList) list).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CopyNames(object list, object array, int index)
	{
		((ArrayList) list).CopyTo((Array) array, index);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyName(object item, object value)
	{
		((ConfigParser.ConfigItem) item).Value = (string) value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyValue(object item, object comment)
	{
		((ConfigParser.ConfigItem) item).Comment = (string) comment;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddToTable(object table, object key, object item)
	{
		((ConfigParser.OrderedDictionary) table).Add(key, item);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetResourceString(int id)
	{
		// Forwards the numeric id to the message catalog and returns its text as an object.
		return MessageResources.MessageCatalog.GetString(id);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatText(object first, object second)
	{
		// Uses string.Concat on objects, so a non-string such as the int counter is turned into
		// text and a null part counts as empty.
		return string.Concat(first, second);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RemoveFromTable(object table, object key)
	{
		((ConfigParser.OrderedDictionary) table).Remove(key);
	}
}
internal class EntryCollection : ICollection
{
	/// <summary>
	/// Holds the entries keyed by entry Name, in insertion order.
	/// </summary>
	private ConfigParser.OrderedDictionary items;

	public ConfigParser.ConfigEntry this[int index]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Positional access, so the order matches the order in which entries were added.
			return (ConfigParser.ConfigEntry) items[index];
		}
	}

	public ConfigParser.ConfigEntry this[string name]
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (ConfigParser.ConfigEntry) items[name];
		}
	}

	public int Count
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			int count = default;
			count = items.Count;
			return count;
		}
	}

	public object SyncRoot
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			object syncRoot = default;
			syncRoot = items.SyncRoot;
			return syncRoot;
		}
	}

	public bool IsSynchronized
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			bool isSynchronized = default;
			isSynchronized = items.IsSynchronized;
			return isSynchronized;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Add(ConfigParser.ConfigEntry entry)
	{
		// Throws ArgumentException with catalog message 76982 when the table's Contains check on
		// the entry succeeds. Otherwise the entry is stored under its Name.
		if ((items.Contains(entry)))
		{
			throw new ArgumentException((string) MessageResources.MessageCatalog.GetString(76982));
		}

		items.Add(entry.Name, entry);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Remove(string name)
	{
		items.Remove(name);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CopyTo(Array array, int index)
	{
		items.CopyTo(array, index);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CopyTo(ConfigParser.ConfigEntry[] array, int index)
	{
		items.CopyTo(array, index);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public IEnumerator GetEnumerator()
	{
		IEnumerator enumerator = default;
		// Enumerates through the dictionary's GetItemEnumerator.
		enumerator = items.GetItemEnumerator();
		return enumerator;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public EntryCollection()
	{
		items = new ConfigParser.OrderedDictionary();
	}
}
internal partial class ConfigWriter : IDisposable
{
	private int indentation;
	private bool quoteValues;
	private ConfigParser.FormatSettings Cbc2wqIERV;
	private char separator;
	private char keyValueSeparator;
	private object writer;
	private object lineTerminator;
	/// <summary>
	/// Holds the indentation prefix, one space per level, which the Indentation setter keeps in
	/// step with the level.
	/// </summary>
	private object buffer;
	private object baseStream;
	private bool Fcs2RTiloR;

	public int Indentation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return indentation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// A negative level throws with catalog message 77036. Zero is allowed and leaves the
			// buffer empty.
			if ((value < 0))
			{
				throw new ArgumentException((string) LookupString(77036));
			}

			indentation = value;
			// Clears the whole buffer before appending, so a smaller level leaves no old spaces
			// behind. For example, setting 4 after 6 leaves exactly four spaces.
			RemoveFromBuffer(buffer, 0, GetBufferLength(buffer));
			for (int index = 0; index < value; index++)
			{
				AppendChar(buffer, ' ');
			}
		}
	}

	public bool QuoteValues
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return quoteValues;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			quoteValues = value;
		}
	}

	public ConfigParser.FormatSettings Settings
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Cbc2wqIERV;
		}
	}

	public char Separator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return separator;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			separator = value;
		}
	}

	public char KeyValueSeparator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return keyValueSeparator;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			keyValueSeparator = value;
		}
	}

	public Stream BaseStream
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The stream is stored as an object and cast back to Stream on each read.
			return (Stream) baseStream;
		}
	}
}
}

}
