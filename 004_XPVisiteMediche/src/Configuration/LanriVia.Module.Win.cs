/*
 * Two nested helpers of ConfigParser. OrderedDictionary keeps every entry in two stores at once,
 * hashIndex for lookup by key and entryList of DictionaryEntry values for lookup by position, and
 * each setter updates both so they stay in step. ConfigWriter writes sections, key/value pairs and
 * separator-prefixed lines to a TextWriter. Cbc2wqIERV tracks its state: pairs are refused until a
 * section has been written, and all writes are refused once Close2 has run. Every emitted line
 * passes through WriteLine, which appends lineTerminator and prefixes the contents of buffer.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

#pragma warning disable 1591

namespace Configuration
{
	internal sealed partial class ConfigParser
	{
		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Key-to-value store used by the key indexer's getter and by the existence check in
			/// the key setter.
			/// </summary>
			private object hashIndex;

			/// <summary>
			/// Holds a DictionaryEntry per key; Count, the int indexer, Keys and Values all read
			/// their order and contents from here.
			/// </summary>
			private object entryList;

			public object SyncRoot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The instance itself is the lock object; IsSynchronized reports false, so
					// callers must lock on it themselves.
					return this;
				}
			}

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetListCount(entryList);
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

			public object this[int index]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ((DictionaryEntry)GetListItem(entryList, index)).Value;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					if (index < 0 || index >= Count)
					{
						throw new ArgumentOutOfRangeException((string)GetMessage(77220));
					}
					// The existing key is kept and only the value is replaced, in both the list
					// and the hash store, so position and key lookup return the same value
					// afterwards.
					object key = ((DictionaryEntry)GetListItem(entryList, index)).Key;
					SetListItem(entryList, index, new DictionaryEntry(key, value));
					SetHashItem(hashIndex, key, value);
				}
			}

			public object this[object key]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetHashItem(hashIndex, key);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// An existing key is overwritten in place at the position IndexOfKey finds, so
					// its position does not change; a new key goes through Add instead.
					if (HashContains(hashIndex, key))
					{
						SetHashItem(hashIndex, key, value);
						SetListItem(entryList, IndexOfKey(key), new DictionaryEntry(key, value));
						return;
					}
					Add(key, value);
				}
			}

			public ICollection Keys
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// A new ArrayList is built on each call, in entryList order, so changing the
					// returned collection does not affect the dictionary.
					ArrayList keys = new ArrayList();
					for (int i = 0; i < GetListCount(entryList); i++)
					{
						ListAdd(keys, ((DictionaryEntry)GetListItem(entryList, i)).Key);
					}
					return keys;
				}
			}

			public ICollection Values
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					ArrayList values = new ArrayList();
					for (int i = 0; i < GetListCount(entryList); i++)
					{
						ListAdd(values, ((DictionaryEntry)GetListItem(entryList, i)).Value);
					}
					return values;
				}
			}
		}

		internal partial class ConfigWriter : IDisposable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigWriter(TextWriter writer)
			{
				// ';' starts both comment lines and trailing comments, and '=' sits between a key
				// and its value.
				separator = ';';
				keyValueSeparator = '=';
				lineTerminator = LookupString(77094);
				buffer = new StringBuilder();
				this.writer = writer;
				StreamWriter streamWriter = writer as StreamWriter;
				// Only a StreamWriter exposes a base stream; it is kept so that Dispose can close
				// it as well.
				if (streamWriter != null)
				{
					baseStream = GetBaseStream(streamWriter);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Close2()
			{
				CloseWriter(writer);
				// After this, ThrowIfClosed rejects every write method.
				Cbc2wqIERV = FormatSettings.Closed;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Flush2()
			{
				FlushWriter(writer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// Returns whatever the wrapped writer's ToString gives; for a StringWriter, that
				// is the text written so far.
				return writer.ToString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteSection(string name)
			{
				ThrowIfClosed();
				// Moving to Section is what lets WritePair and WriteTriple get past
				// EnsureWritable.
				Cbc2wqIERV = FormatSettings.Section;
				WriteLine((string)ConcatThree(LookupString(77102), name, LookupString(77108)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteTaggedValue(string name, string comment)
			{
				ThrowIfClosed();
				Cbc2wqIERV = FormatSettings.Section;
				// Same output as WriteSection, followed by the trailing comment that JoinFields
				// builds, or by nothing if comment is null.
				WriteLine((string)ConcatFour(LookupString(77102), name, LookupString(77108), JoinFields(comment)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WritePair(string key, string value)
			{
				EnsureWritable();
				// For example, key "a" and value "b" with quoteValues off give "a", the
				// LookupString(712) text, "=", that text again, then "b"; string.Concat turns the
				// '=' char into a string.
				object[] parts = new object[5]
				{
					key,
					LookupString(712),
					keyValueSeparator,
					LookupString(712),
					QuoteValue(value)
				};
				WriteLine((string)ConcatArray(parts));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteTriple(string key, string value, string comment)
			{
				EnsureWritable();
				object[] parts = new object[6]
				{
					key,
					LookupString(712),
					keyValueSeparator,
					LookupString(712),
					QuoteValue(value),
					JoinFields(comment)
				};
				WriteLine((string)ConcatArray(parts));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteBlankLine()
			{
				ThrowIfClosed();
				// A blank line or comment written before any section moves Start to
				// BeforeFirstSection, and in both of those states EnsureWritable still refuses
				// pairs.
				if (Cbc2wqIERV == FormatSettings.Start)
				{
					Cbc2wqIERV = FormatSettings.BeforeFirstSection;
				}
				WriteLine("");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteSeparatedLine(string comment)
			{
				ThrowIfClosed();
				if (Cbc2wqIERV == FormatSettings.Start)
				{
					Cbc2wqIERV = FormatSettings.BeforeFirstSection;
				}
				// A null comment gives an empty line rather than a lone separator.
				if (comment == null)
				{
					WriteLine("");
				}
				else
				{
					WriteLine((string)ConcatObjects(separator, LookupString(712), comment));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
				DisposeInstance(this, true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual void Dispose(bool disposing)
			{
				// Fcs2RTiloR marks that disposal is done, so a second call returns without closing
				// anything again.
				if (Fcs2RTiloR)
				{
					return;
				}
				CloseWriter(writer);
				if (baseStream != null)
				{
					// Closes the StreamWriter's underlying stream, captured in the constructor,
					// after the writer itself.
					CloseStream(baseStream);
				}
				Fcs2RTiloR = true;
				if (disposing)
				{
					SuppressFinalizer(this);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string QuoteValue(string value)
			{
				if (!quoteValues)
				{
					// When quoteValues is false the value is written without quotes, but the
					// LookupString(50756) text is still removed from it.
					return RemoveNewlines(value);
				}
				// Quotes are added first and the LookupString(50756) text is removed afterwards,
				// so the removal also applies inside the quoted value.
				return RemoveNewlines((string)ConcatObjects('"', value, '"'));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void EnsureWritable()
			{
				ThrowIfClosed();
				// Start and BeforeFirstSection throw because no section has been written yet;
				// Section passes through without any exception.
				switch (Cbc2wqIERV)
				{
				case FormatSettings.Start:
				case FormatSettings.BeforeFirstSection:
					throw new InvalidOperationException((string)LookupString(77114));
				case FormatSettings.Closed:
					throw new InvalidOperationException((string)LookupString(77176));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ThrowIfClosed()
			{
				if (Cbc2wqIERV == FormatSettings.Closed)
				{
					throw new InvalidOperationException((string)LookupString(77176));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string JoinFields(string comment)
			{
				// A null comment returns an empty string, so WriteTriple and WriteTaggedValue then
				// end directly after the value or the section name.
				if (comment == null)
				{
					return "";
				}
				object[] parts = new object[4];
				parts[0] = LookupString(712);
				parts[1] = separator;
				parts[2] = LookupString(712);
				parts[3] = comment;
				return (string)ConcatArray(parts);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteBuffered(string text)
			{
				// The text in buffer is prefixed to every line written; nothing in this method
				// clears it.
				WriteText(writer, ConcatTwo(buffer.ToString(), text));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteLine(string text)
			{
				WriteBuffered((string)ConcatTwo(text, lineTerminator));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string RemoveNewlines(string text)
			{
				return (string)ReplaceText(text, LookupString(50756), "");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookupString(int id)
			{
				// Every literal the writer emits, such as the line terminator, the spacer and the
				// error messages, is fetched by its number here.
				return MessageResources.MessageCatalog.ol99ukmDA(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetBufferLength(object builder)
			{
				// These static helpers cast their object arguments to the real type, so passing
				// the wrong type throws InvalidCastException.
				return ((StringBuilder)builder).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveFromBuffer(object builder, int start, int length)
			{
				return ((StringBuilder)builder).Remove(start, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetBaseStream(object streamWriter)
			{
				return ((StreamWriter)streamWriter).BaseStream;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseWriter(object textWriter)
			{
				((TextWriter)textWriter).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushWriter(object textWriter)
			{
				((TextWriter)textWriter).Flush();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatThree(object first, object second, object third)
			{
				// string.Concat treats a null string as empty, so a null name or comment adds
				// nothing instead of throwing.
				return string.Concat((string)first, (string)second, (string)third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatFour(object first, object second, object third, object fourth)
			{
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatArray(object parts)
			{
				// The object[] overload calls ToString on each element, which is how the char
				// separators in the parts arrays become text.
				return string.Concat((object[])parts);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatObjects(object first, object second, object third)
			{
				return string.Concat(first, second, third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeInstance(object instance, bool disposing)
			{
				((ConfigWriter)instance).Dispose(disposing);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream)
			{
				((Stream)stream).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalizer(object instance)
			{
				// Tells the runtime it does not need to finalize this instance once Dispose(true)
				// has completed.
				GC.SuppressFinalize(instance);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatTwo(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteText(object textWriter, object text)
			{
				((TextWriter)textWriter).Write((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}
	}
}

#pragma warning restore 1591
