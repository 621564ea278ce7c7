using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Licensing2
{
	// The INI part of the licence engine that its pieces call and none of them declares: the
	// reader's state and character helpers, the record and its entries, the document, and the
	// FileWriter members that read and write licence records.
	internal sealed partial class CipherHelper
	{
		// End: a [section] line was read; Pair: a key = value line; Other: a comment or blank line.
		internal enum ReaderState { Other, End, Pair }

		internal enum ParseStep { Ready, Reading, Closed, EndOfStream }

		/// <summary>A line the reader cannot parse.</summary>
		[Serializable]
		internal sealed class ParseException : SystemException
		{
			public ParseException(CsvReader reader, string message) : base(message)
			{
			}
		}

		internal partial class CsvReader
		{
			// Line and column of the next character.
			private int isStarted;
			private int pendingCount;
			internal ReaderState readerState;
			// The section or key name, the value and the comment of the line just read.
			internal object cellBuilder;
			internal object lineBuilder;
			internal object quotedBuilder;
			private ParseStep parseStep;
			// A comment character ends an unquoted value.
			private bool quoteEnabled;
			// Comment characters, then key/value separators.
			private object fieldDelimiters;
			private object pairDelimiters;
			private object reader;
			private bool disposed;
			// The line just read carried a comment.
			internal bool fieldPending;
			// A backslash ending a value joins the next line onto it.
			private bool XZN3FLouyZ;

			private int DWXBjc21Kk()
			{
				return ((TextReader)reader).Peek();
			}

			private int wS2Bamnl0T()
			{
				int c = ((TextReader)reader).Read();
				if (c == '\n')
				{
					isStarted++;
					pendingCount = 1;
				}
				else
				{
					pendingCount++;
				}
				return c;
			}

			private bool uLLBCTaALo(int c)
			{
				return Array.IndexOf((char[])fieldDelimiters, (char)c) >= 0;
			}

			// The end of the text ends a line too.
			private bool o8dBHuo8GZ(int c)
			{
				return c == '\n' || c == -1;
			}

			private bool HD7BvWAqLI(int c)
			{
				return Array.IndexOf((char[])pairDelimiters, (char)c) >= 0;
			}

			private bool ck5BV5Noml(int c)
			{
				return c == ' ' || c == '\t' || c == '\r' || c == '\n';
			}

			// Skips blanks without crossing the end of the line.
			private void rV5BJyxZTF()
			{
				while (ck5BV5Noml(DWXBjc21Kk()) && !o8dBHuo8GZ(DWXBjc21Kk()))
				{
					wS2Bamnl0T();
				}
			}

			// Reads "[name]" and the rest of its line; a header not closed on its line is an error
			// (the message sits 56 past the unclosed-quote one, as in the twins' tables).
			private void yjfBcyYlEw()
			{
				readerState = ReaderState.End;
				wS2Bamnl0T();
				int c = DWXBjc21Kk();
				while (c != ']')
				{
					if (o8dBHuo8GZ(c))
					{
						throw new ParseException(this, (string)i88e65Vhbwn6cwVfUya(5470));
					}
					((StringBuilder)cellBuilder).Append((char)wS2Bamnl0T());
					c = DWXBjc21Kk();
				}
				r3rBeqwref();
				CommitValue((StringBuilder)cellBuilder);
			}

			// Reads to the end of the line, taking a comment when one starts on it.
			private void r3rBeqwref()
			{
				int c = wS2Bamnl0T();
				while (!o8dBHuo8GZ(c))
				{
					if (uLLBCTaALo(c))
					{
						ReadQuotedField();
						return;
					}
					c = wS2Bamnl0T();
				}
			}

			internal static object i88e65Vhbwn6cwVfUya(int id)
			{
				return ObjectHelpers.LocalizedStrings.ol99ukmDA(id);
			}
		}

		internal sealed partial class LicenseRecord
		{
			// The entries by name, in the order first added.
			private object items = new DictionaryStub();
			private object name;

			public LicenseRecord(string name)
			{
				this.name = name;
			}

			public string Name
			{
				get { return (string)name; }
			}

			public int Count
			{
				get { return ((DictionaryStub)items).Count; }
			}

			/// <summary>The value held under the name, or null when there is none.</summary>
			public string GetValue(string key)
			{
				NamedEntry entry = (NamedEntry)((DictionaryStub)items)[key];
				return entry == null ? null : entry.Description;
			}

			public NamedEntry GetItem(int index)
			{
				return (NamedEntry)((DictionaryStub)items).ValueAt(index);
			}

			/// <summary>
			/// A new name is added at the end; a name already held keeps its place and takes the new
			/// value and comment.
			/// </summary>
			public void J0Q3RpuFpd(string key, string value, string comment)
			{
				NamedEntry entry = (NamedEntry)((DictionaryStub)items)[key];
				if (entry == null)
				{
					AddPair(items, key, new NamedEntry(key, value, comment));
					return;
				}
				SetEntryName(entry, value);
				SetEntryValue(entry, comment);
			}

			public void Add(string key, string value, string comment)
			{
				J0Q3RpuFpd(key, value, comment);
			}

			/// <summary>One key of a record: its name, value (Description) and comment (SecondaryText).</summary>
			internal sealed class NamedEntry
			{
				public NamedEntry(string name, string description, string secondaryText)
				{
					Name = name;
					Description = description;
					SecondaryText = secondaryText;
				}

				public string Name { get; private set; }

				public string Description { get; private set; }

				public string SecondaryText { get; private set; }

				public void SetDescription(string text)
				{
					Description = text;
				}

				public void SetSecondaryText(string text)
				{
					SecondaryText = text;
				}
			}
		}

		/// <summary>An INI document: its records in order, read from text and written as text.</summary>
		internal sealed class CipherStream
		{
			private ItemCollector sections = new ItemCollector();

			public CipherStream()
			{
			}

			public CipherStream(Stream stream)
			{
				Read(new CsvReader(new StreamReader(stream)));
			}

			public CipherStream(string path)
			{
				Read(new CsvReader(path));
			}

			public ItemCollector FZVBOdAhQa()
			{
				return sections;
			}

			// A [section] line opens a record, replacing an earlier one of the same name; each
			// key = value line goes to the record opened last. Comment and blank lines are skipped.
			private void Read(CsvReader reader)
			{
				LicenseRecord record = null;
				while (reader.ReadRecord())
				{
					string name = reader.cellBuilder.ToString();
					if (reader.readerState == ReaderState.End)
					{
						if (sections[name] != null)
						{
							sections.Remove(name);
						}
						record = new LicenseRecord(name);
						sections.Add2(record);
					}
					else if (reader.readerState == ReaderState.Pair)
					{
						record.Add(name, reader.lineBuilder.ToString(), reader.fieldPending ? reader.quotedBuilder.ToString() : null);
					}
				}
				reader.CloseReader();
			}

			// Writes each record as a section header followed by its keys, then flushes; the
			// writer stays open for the caller to read what was written.
			public void IkPpGlsf1G(TextWriter writer)
			{
				CsvWriter output = new CsvWriter(writer);
				for (int index = 0; index < sections.Count; index++)
				{
					LicenseRecord record = sections[index];
					output.WriteField(record.Name);
					for (int item = 0; item < record.Count; item++)
					{
						LicenseRecord.NamedEntry entry = record.GetItem(item);
						output.WriteAssignmentWithTag(entry.Name, entry.Description, entry.SecondaryText);
					}
				}
				output.Flush2();
			}
		}

		internal sealed partial class FileWriter
		{
			// The record helpers as .16 and FileWriter.cs call them.
			internal static object GetString(int id) => LookupString(id);
			internal static void AddField(object record, object name, object value, object comment) => AddRecordEntry(record, name, value, comment);
			internal static object GetRecords(object stream) => GetPendingResult(stream);
			internal static object GetReader(object stream) => GetPendingResult(stream);
			internal static void AddRecord(object records, object record) => RegisterHandler(records, record);
			internal static void SerializeTo(object stream, object writer) => WriteTo(stream, writer);
			internal static void FlushWriter(object writer) => CsvWriter.FlushTextWriter(writer);
			internal static object GetDictionaryEnumerator(object table) => GetHashtableEnumerator(table);
			internal static bool MoveNextEntry(object enumerator) => MoveNextItem(enumerator);
			internal static object GetEntryKey(object enumerator) => GetEnumeratorKey(enumerator);
			internal static object GetEntryValue(object enumerator) => ((IDictionaryEnumerator)enumerator).Value;
			internal static object ReadRecord(object records, object name) => ((ItemCollector)records)[(string)name];
			internal static object GetField(object record, object name) => ((LicenseRecord)record).GetValue((string)name);
			internal static object ConcatObjects(object first, object second, object third) => CsvWriter.ConcatObjects(first, second, third);

			/// <summary>
			/// Takes the licence values from the record BuildEnvelope writes (the body of the twin's
			/// loader, 004 jhWuqa56irHX3WgVSb.10.cs). Each value is read on its own, so a malformed one
			/// gets its default and the others still load. The twin also puts the key text (11212)
			/// into the key holder's field; the holder takes no text here, so that step is left out.
			/// </summary>
			public void Load(CipherStream source)
			{
				LicenseRecord values = (LicenseRecord)ReadRecord(GetReader(source), GetString(14388));
				Func<int, string> value = id => (string)GetField(values, GetString(id));
				try
				{
					// Only a non-empty value is read: a missing one leaves the flag as it was.
					if (value(12386) != null && value(12386).Length > 0)
					{
						IsActivated = Convert.ToBoolean(value(12386));
					}
				}
				catch
				{
					IsActivated = false;
				}
				ExpiryDate = ReadDate(value, 12428, ExpiryDate);
				IsLifetime = ReadFlag(value, 13440, false);
				IsEnabled = ReadFlag(value, 12230, false);
				IsMovable = ReadFlag(value, 12268, true);
				CanUpgrade = ReadFlag(value, 12306, true);
				IsDroppable = ReadFlag(value, 12348, true);
				IsActive = ReadFlag(value, 13490, false);
				Kind = ReadValue(value, 13544, text => (Licensing.LicenseLimitKind)Enum.Parse(typeof(Licensing.LicenseLimitKind), text), Licensing.LicenseLimitKind.Trial_Days, Licensing.LicenseLimitKind.Trial_Days);
				Duration = ReadNumber(value, 13594, 1);
				IsEmbedded = ReadFlag(value, 13226, false);
				IsSticky = ReadFlag(value, 13288, true);
				// With IsSticky (also when missing) the stored key is passed over for a fresh one.
				Payload = IsSticky ? (object)new AlgorithmHolder().CreateKey() : value(14424);
				IsTrial = ReadFlag(value, 13360, false);
				RightMargin = ReadNumber(value, 12916, 1);
				BottomMargin = ReadNumber(value, 12964, 5);
				Data = ReadValue(value, 14344, text => (object)text, null, "");
				try
				{
					// Each byte is a group of three digits; a trailing incomplete group is dropped.
					// A missing or malformed value leaves no options.
					Options = null;
					string text = value(14472);
					if (text != null)
					{
						byte[] bytes = new byte[text.Length / 3];
						for (int index = 0; index < bytes.Length; index++)
						{
							bytes[index] = Convert.ToByte(text.Substring(index * 3, 3));
						}
						Options = new CipherStream(new MemoryStream(bytes));
					}
				}
				catch
				{
				}
				try
				{
					// The entries as BuildEnvelope joins and escapes them, undone in reverse order; a
					// trailing unpaired part is dropped.
					((Hashtable)Cache).Clear();
					Func<string, string> unescape = text => (string)ReplaceText(ReplaceText(text, GetString(11398), GetString(4830)), GetString(11382), GetString(11376));
					string[] parts = ((string)ReplaceText(value(11426), GetString(11420), GetString(11414))).Split(new string[] { (string)GetString(4830) }, StringSplitOptions.None);
					for (int index = 0; index < parts.Length / 2; index++)
					{
						((Hashtable)Cache)[unescape(parts[index * 2])] = unescape(parts[index * 2 + 1]);
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Takes every licence value from the three records BuildReport writes (the body of the
			/// twin's loader, 001 jhWuqa56irHX3WgVSb.14.cs). The names keep the twin's string ids: this
			/// table's ids for them are not in the tree. The twin passes the key text (55272) into the
			/// key holder, which has no member for it here. Values read outside ReadValue throw out of
			/// the load when missing or malformed, as in the twin.
			/// </summary>
			public void LoadLicense(CipherStream source)
			{
				LicenseRecord section = (LicenseRecord)ReadRecord(GetReader(source), GetString(52244));
				Func<int, string> value = id => (string)GetField(section, GetString(id));
				CanOpen = Convert.ToBoolean(value(52280));
				IsInitialized = ReadFlag(value, 52448, false);
				IsEnabled2 = ReadFlag(value, 52480, false);
				IsReady = ReadFlag(value, 52342, true);
				IsClosed = ReadFlag(value, 52398, false);
				Header = "";
				Footer = ReadText(value, 52556, "");
				Caption = ReadText(value, 52576, "");
				Message = ReadText(value, 52596, "");
				IsPrinted = value(52772) != null ? Convert.ToBoolean(value(52772)) : false;
				IsExported = value(52814) != null ? Convert.ToBoolean(value(52814)) : false;
				IsExpanded = ReadValue(value, 52854, Convert.ToBoolean, true, IsExpanded);
				IsFocused = ReadValue(value, 52898, Convert.ToBoolean, false, IsFocused);
				IsUploaded = ReadFlag(value, 52936, false);
				IsLocked = ReadValue(value, 53010, Convert.ToBoolean, true, IsLocked);
				IsHidden = ReadFlag(value, 53060, false);
				IsReadOnly = ReadFlag(value, 53098, true);
				IsChecked = ReadFlag(value, 53144, false);
				IsRequired = ReadFlag(value, 53180, false);
				IsShared = ReadFlag(value, 53218, false);
				IsPinned = ReadFlag(value, 53264, false);
				IsSorted = ReadFlag(value, 53302, false);
				IsFiltered = ReadFlag(value, 53338, false);
				IsMarked = ReadFlag(value, 53380, false);
				IsVerified = ReadFlag(value, 53418, false);
				IsSaved = ReadFlag(value, 53462, false);
				IsRunning = ReadFlag(value, 53494, true);
				IsPaused = ReadFlag(value, 53526, true);
				IsImported = ReadFlag(value, 53602, false);
				IsStopped = ReadFlag(value, 53666, false);
				IsLoaded = ReadFlag(value, 53716, false);
				IsValid = ReadFlag(value, 53780, false);
				IsSigned = ReadFlag(value, 53844, false);
				IsArchived = ReadFlag(value, 53914, false);
				IsResumed = ReadFlag(value, 53972, true);
				IsCollapsed = ReadFlag(value, 54018, false);
				Level = ReadNumber(value, 54086, 9);
				IsTimedOut = ReadFlag(value, 54166, false);
				IsCompressed = ReadFlag(value, 54262, false);
				IsBackedUp = ReadFlag(value, 54348, true);
				IsVisible = ReadValue(value, 54400, Convert.ToBoolean, true, IsVisible);
				IsOnline = ReadValue(value, 54452, Convert.ToBoolean, true, IsOnline);
				IsSynced = value(54658) != null ? Convert.ToBoolean(value(54658)) : true;
				Tooltip = value(54750);
				Suffix = value(54820);
				Description = value(54900);
				Notes = ReadText(value, 54940, "");
				Separator = ReadText(value, 54874, "");
				Remarks = ReadText(value, 55336, "");
				Hint = ReadText(value, 55364, GetString(49982));
				Tag = ReadText(value, 55398, GetString(50086));
				Title = value(54980);
				FileName = ReadText(value, 55048, "");
				Subtitle = ReadText(value, 55098, "");
				IsEncrypted = Convert.ToBoolean(value(55172));
				if (value(55232) != null && GetTextLength(value(55232)) > 0)
				{
					IsMirrored = Convert.ToBoolean(value(55232));
				}
				Prefix = value(55294);
				string[] mappingParts = value(55468).Split('|');
				for (int index = 0; index < mappingParts.Length / 2; index++)
				{
					((Hashtable)Cache).Add(ReplaceText(ReplaceText(mappingParts[index * 2], GetString(55436), GetString(46868)), GetString(55452), GetString(48902)), ReplaceText(ReplaceText(mappingParts[index * 2 + 1], GetString(55436), GetString(46868)), GetString(55452), GetString(48902)));
				}
				IsHeld = Convert.ToBoolean(value(55526));
				section = (LicenseRecord)ReadRecord(GetReader(source), GetString(55590));
				IsBordered = ReadFlag(value, 57108, true);
				Code = ReadValue(value, 57182, text => (object)text, Code, "");
				IsGrouped = Convert.ToBoolean(value(55620));
				IsBold = Convert.ToBoolean(value(55824));
				IsGlowing = IsBold;
				IsShadowed = IsBold;
				IsBlinking = IsBold;
				IsGlowing = ReadFlag(value, 55954, IsBold);
				IsAligned = ReadFlag(value, 55670, true);
				IsShadowed = ReadFlag(value, 56018, IsBold);
				IsBlinking = ReadFlag(value, 55886, IsBold);
				IsItalic = ReadFlag(value, 56084, true);
				IsAscending = value(55720) != null ? Convert.ToBoolean(value(55720)) : true;
				IsDescending = ReadFlag(value, 55772, true);
				IsUnderlined = value(56428) != null ? Convert.ToBoolean(value(56428)) : false;
				IsUnderlined = value(56170) != null ? Convert.ToBoolean(value(56170)) : false;
				IsEditable = false;
				IsLifetime = value(57482) != null ? Convert.ToBoolean(value(57482)) : false;
				IsActivated = value(57686) != null ? Convert.ToBoolean(value(57686)) : false;
				IsActive = value(57532) != null ? Convert.ToBoolean(value(57532)) : false;
				Kind = ReadValue(value, 57586, text => (Licensing.LicenseLimitKind)Enum.Parse(typeof(Licensing.LicenseLimitKind), text), Kind, Kind);
				IsTransparent = Convert.ToBoolean(value(56530));
				IsEnabled = ReadFlag(value, 56272, false);
				IsMovable = ReadFlag(value, 56310, true);
				CanUpgrade = ReadFlag(value, 56348, true);
				IsDroppable = ReadFlag(value, 56390, true);
				IsWrapped = ReadFlag(value, 56578, false);
				IsTruncated = ReadFlag(value, 56634, false);
				IsEmbedded = ReadFlag(value, 57268, false);
				IsSticky = ReadFlag(value, 57330, true);
				IsTrial = ReadFlag(value, 57402, false);
				Alignment = StringEquals(value(56708), GetString(58670)) ? Licensing.LicenseLimitKind.Trial_Days : Licensing.LicenseLimitKind.Runtime_Minutes;
				LeftMargin = Convert.ToInt32(value(56752));
				Duration = ReadValue(value, 57636, Convert.ToInt32, Duration, Duration);
				TopMargin = ReadValue(value, 56796, Convert.ToInt32, TopMargin, TopMargin);
				Width = ReadValue(value, 56838, Convert.ToInt32, Width, Width);
				Height = ReadNumber(value, 56890, -1);
				RightMargin = ReadValue(value, 56958, Convert.ToInt32, RightMargin, RightMargin);
				BottomMargin = ReadValue(value, 57006, Convert.ToInt32, BottomMargin, BottomMargin);
				CreatedAt = ReadDate(value, 57064, CreatedAt);
				ExpiryDate = ReadDate(value, 57750, ExpiryDate);
				section = (LicenseRecord)ReadRecord(GetReader(source), GetString(57800));
				Font = value(57818);
				Data = ReadText(value, 58386, GetString(52192));
				Alias = ReadText(value, 57852, "");
				Icon = value(57894);
				Thumbnail = value(57944);
				Avatar = ReadFilled(value, 57984, Avatar, Avatar);
				Logo = value(58106);
				Banner = ReadFilled(value, 58158, Banner, Logo);
				Watermark = ReadFilled(value, 58206, Watermark, Watermark);
				ForeColor = BclWrappers.FromHex(value(58270));
				BackColor = BclWrappers.FromHex(value(58330));
			}

			/// <summary>
			/// The licence values as the three records LoadLicense reads; the two flags are written
			/// as IsCompressed and IsEncrypted.
			/// </summary>
			public CipherStream BuildReport(bool compressed, bool encrypted)
			{
				CipherStream report = new CipherStream();
				LicenseRecord record = new LicenseRecord((string)GetString(52244));
				AddField(record, GetString(52280), CanOpen.ToString(), "");
				AddField(record, GetString(52448), IsInitialized.ToString(), "");
				AddField(record, GetString(52480), IsEnabled2.ToString(), "");
				AddField(record, GetString(52342), IsReady.ToString(), "");
				AddField(record, GetString(52398), IsClosed.ToString(), "");
				AddField(record, GetString(52556), Footer, "");
				AddField(record, GetString(52576), Caption, "");
				AddField(record, GetString(52596), Message, "");
				AddField(record, GetString(52772), IsPrinted.ToString(), "");
				AddField(record, GetString(52814), IsExported.ToString(), "");
				AddField(record, GetString(52854), IsExpanded.ToString(), "");
				AddField(record, GetString(52898), IsFocused.ToString(), "");
				AddField(record, GetString(52936), IsUploaded.ToString(), "");
				AddField(record, GetString(53010), IsLocked.ToString(), "");
				AddField(record, GetString(53060), IsHidden.ToString(), "");
				AddField(record, GetString(53098), IsReadOnly.ToString(), "");
				AddField(record, GetString(53144), IsChecked.ToString(), "");
				AddField(record, GetString(53180), IsRequired.ToString(), "");
				AddField(record, GetString(53218), IsShared.ToString(), "");
				AddField(record, GetString(53264), IsPinned.ToString(), "");
				AddField(record, GetString(53302), IsSorted.ToString(), "");
				AddField(record, GetString(53338), IsFiltered.ToString(), "");
				AddField(record, GetString(53380), IsMarked.ToString(), "");
				AddField(record, GetString(53418), IsVerified.ToString(), "");
				AddField(record, GetString(53462), IsSaved.ToString(), "");
				AddField(record, GetString(53494), IsRunning.ToString(), "");
				AddField(record, GetString(53526), IsPaused.ToString(), "");
				AddField(record, GetString(53602), IsImported.ToString(), "");
				AddField(record, GetString(53666), IsStopped.ToString(), "");
				AddField(record, GetString(53716), IsLoaded.ToString(), "");
				AddField(record, GetString(53780), IsValid.ToString(), "");
				AddField(record, GetString(53844), IsSigned.ToString(), "");
				AddField(record, GetString(53914), IsArchived.ToString(), "");
				AddField(record, GetString(53972), IsResumed.ToString(), "");
				AddField(record, GetString(54018), IsCollapsed.ToString(), "");
				AddField(record, GetString(54086), Level.ToString(), "");
				AddField(record, GetString(54166), IsTimedOut.ToString(), "");
				AddField(record, GetString(54262), compressed.ToString(), "");
				AddField(record, GetString(54348), IsBackedUp.ToString(), "");
				AddField(record, GetString(54400), IsVisible.ToString(), "");
				AddField(record, GetString(54452), IsOnline.ToString(), "");
				AddField(record, GetString(54658), IsSynced.ToString(), "");
				AddField(record, GetString(54750), Tooltip, "");
				AddField(record, GetString(54820), Suffix, "");
				AddField(record, GetString(54900), Description, "");
				AddField(record, GetString(54940), Notes, "");
				AddField(record, GetString(54874), Separator, "");
				AddField(record, GetString(55336), Remarks, "");
				AddField(record, GetString(55364), Hint, "");
				AddField(record, GetString(55398), Tag, "");
				AddField(record, GetString(54980), Title, "");
				AddField(record, GetString(55048), FileName, "");
				AddField(record, GetString(55098), Subtitle, "");
				AddField(record, GetString(55172), encrypted.ToString(), "");
				AddField(record, GetString(55232), IsMirrored.ToString(), "");
				AddField(record, GetString(55294), Prefix, "");
				string entries = "";
				IDictionaryEnumerator entry = (IDictionaryEnumerator)GetDictionaryEnumerator(Cache);
				while (MoveNextEntry(entry))
				{
					entries = string.Concat(entries, Escape(GetEntryKey(entry).ToString()), "|", Escape(GetEntryValue(entry).ToString()), "|");
				}
				AddField(record, GetString(55468), entries, "");
				AddField(record, GetString(55526), IsHeld.ToString(), "");
				AddRecord(GetRecords(report), record);
				record = new LicenseRecord((string)GetString(55590));
				AddField(record, GetString(57108), IsBordered.ToString(), "");
				AddField(record, GetString(57182), Code, "");
				AddField(record, GetString(55620), IsGrouped.ToString(), "");
				AddField(record, GetString(55824), IsBold.ToString(), "");
				AddField(record, GetString(55954), IsGlowing.ToString(), "");
				AddField(record, GetString(55670), IsAligned.ToString(), "");
				AddField(record, GetString(56018), IsShadowed.ToString(), "");
				AddField(record, GetString(55886), IsBlinking.ToString(), "");
				AddField(record, GetString(56084), IsItalic.ToString(), "");
				AddField(record, GetString(55720), IsAscending.ToString(), "");
				AddField(record, GetString(55772), IsDescending.ToString(), "");
				AddField(record, GetString(56428), IsUnderlined.ToString(), "");
				AddField(record, GetString(56170), IsUnderlined.ToString(), "");
				AddField(record, GetString(57482), IsLifetime.ToString(), "");
				AddField(record, GetString(57686), IsActivated.ToString(), "");
				AddField(record, GetString(57532), IsActive.ToString(), "");
				AddField(record, GetString(57586), Kind.ToString(), "");
				AddField(record, GetString(56530), IsTransparent.ToString(), "");
				AddField(record, GetString(56272), IsEnabled.ToString(), "");
				AddField(record, GetString(56310), IsMovable.ToString(), "");
				AddField(record, GetString(56348), CanUpgrade.ToString(), "");
				AddField(record, GetString(56390), IsDroppable.ToString(), "");
				AddField(record, GetString(56578), IsWrapped.ToString(), "");
				AddField(record, GetString(56634), IsTruncated.ToString(), "");
				AddField(record, GetString(57268), IsEmbedded.ToString(), "");
				AddField(record, GetString(57330), IsSticky.ToString(), "");
				AddField(record, GetString(57402), IsTrial.ToString(), "");
				AddField(record, GetString(56708), Alignment == Licensing.LicenseLimitKind.Trial_Days ? GetString(58670) : Alignment.ToString(), "");
				AddField(record, GetString(56752), LeftMargin.ToString(), "");
				AddField(record, GetString(57636), Duration.ToString(), "");
				AddField(record, GetString(56796), TopMargin.ToString(), "");
				AddField(record, GetString(56838), Width.ToString(), "");
				AddField(record, GetString(56890), Height.ToString(), "");
				AddField(record, GetString(56958), RightMargin.ToString(), "");
				AddField(record, GetString(57006), BottomMargin.ToString(), "");
				AddField(record, GetString(57064), ConcatThree(CreatedAt.Year.ToString((string)GetString(4010)), CreatedAt.Month.ToString((string)GetString(4018)), CreatedAt.Day.ToString((string)GetString(4018))), "");
				AddField(record, GetString(57750), ConcatThree(ExpiryDate.Year.ToString((string)GetString(4010)), ExpiryDate.Month.ToString((string)GetString(4018)), ExpiryDate.Day.ToString((string)GetString(4018))), "");
				AddRecord(GetRecords(report), record);
				record = new LicenseRecord((string)GetString(57800));
				AddField(record, GetString(57818), Font, "");
				AddField(record, GetString(58386), Data, "");
				AddField(record, GetString(57852), Alias, "");
				AddField(record, GetString(57894), Icon, "");
				AddField(record, GetString(57944), Thumbnail, "");
				AddField(record, GetString(57984), Avatar, "");
				AddField(record, GetString(58106), Logo, "");
				AddField(record, GetString(58158), Banner, "");
				AddField(record, GetString(58206), Watermark, "");
				AddField(record, GetString(58270), BclWrappers.ToHex(ForeColor), "");
				AddField(record, GetString(58330), BclWrappers.ToHex(BackColor), "");
				AddRecord(GetRecords(report), record);
				return report;
			}

			// The cache text as LoadLicense splits and unescapes it.
			private static string Escape(string text)
			{
				return (string)ReplaceText(ReplaceText(text, GetString(48902), GetString(55452)), GetString(46868), GetString(55436));
			}

			// A value of a record: `missing` when the name is absent, `failed` when it does not
			// convert or the record is missing.
			private static T ReadValue<T>(Func<int, string> value, int id, Func<string, T> convert, T missing, T failed)
			{
				try
				{
					return value(id) != null ? convert(value(id)) : missing;
				}
				catch
				{
					return failed;
				}
			}

			private static bool ReadFlag(Func<int, string> value, int id, bool missing) => ReadValue(value, id, Convert.ToBoolean, missing, missing);
			private static int ReadNumber(Func<int, string> value, int id, int missing) => ReadValue(value, id, Convert.ToInt32, missing, missing);
			private static object ReadText(Func<int, string> value, int id, object missing) => ReadValue(value, id, text => (object)text, missing, missing);

			// Four digits of year, then two of month and two of day; a bad date keeps the old one.
			private static DateTime ReadDate(Func<int, string> value, int id, DateTime keep) => ReadValue(value, id, text => new DateTime(Convert.ToInt32(text.Substring(0, 4)), Convert.ToInt32(text.Substring(4, 2)), Convert.ToInt32(text.Substring(6, 2))), keep, keep);

			// Only a non-empty value replaces the old one; a missing value gives `failed`.
			private static object ReadFilled(Func<int, string> value, int id, object keep, object failed) => ReadValue(value, id, text => text.Length > 0 ? text : keep, failed, failed);
		}

		internal sealed partial class DictionaryStub
		{
			// The obfuscator's hook run by the constructor; nothing is left for it to do.
			internal static void a9x1JbmN7BrPKfT1ovv(object instance)
			{
			}
		}
	}
}
