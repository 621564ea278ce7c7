/*
 * Reads settings-style text from a file path or a TextReader, one record per ReadRecord call, with
 * ';' as the field delimiter, '=' as the pair delimiter and quoting enabled by default. ReadRecord
 * calls ParseField, which empties the three builders, looks at the next character and picks a
 * branch: end of input, skipped whitespace, newline, '[', a uLLBCTaALo match handled by
 * ReadQuotedField, or a pair handled by ReadPair. readerState records what the last record was,
 * and ReadRow and ReadValue repeat ReadRecord until it reaches End or Pair.
 */
using System;
using System.IO;
using System.Text;

namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		internal partial class CsvReader : IDisposable
		{
			/// <summary>
			/// Sets the same defaults as the TextReader constructor, so a change to either
			/// constructor must be copied to the other.
			/// </summary>
			public CsvReader(string path)
			{
				isStarted = 1;
				pendingCount = 1;
				readerState = ReaderState.Other;
				cellBuilder = new StringBuilder();
				lineBuilder = new StringBuilder();
				quotedBuilder = new StringBuilder();
				parseStep = ParseStep.Ready;
				quoteEnabled = true;
				fieldDelimiters = new char[] { ';' };
				pairDelimiters = new char[] { '=' };
				reader = new StreamReader(path);
			}

			public CsvReader(TextReader textReader)
			{
				isStarted = 1;
				pendingCount = 1;
				readerState = ReaderState.Other;
				cellBuilder = new StringBuilder();
				lineBuilder = new StringBuilder();
				quotedBuilder = new StringBuilder();
				parseStep = ParseStep.Ready;
				quoteEnabled = true;
				fieldDelimiters = new char[] { ';' };
				pairDelimiters = new char[] { '=' };
				reader = textReader;
			}

			/// <summary>
			/// Marks the step as Reading before each parse.
			/// </summary>
			public bool ReadRecord()
			{
				parseStep = ParseStep.Reading;
				return ParseField();
			}

			public bool ReadRow()
			{
				bool result;
				do
				{
					result = ReadRecord();
				}
				while (readerState != ReaderState.End && result);
				return result;
			}

			/// <summary>
			/// Returns false once End is reached even if that ReadRecord call returned true.
			/// </summary>
			public bool ReadValue()
			{
				bool result;
				do
				{
					result = ReadRecord();
					if (readerState == ReaderState.End)
					{
						return false;
					}
				}
				while (readerState != ReaderState.Pair && result);
				return result;
			}

			public void CloseReader()
			{
				FlushBuilders();
				parseStep = ParseStep.Closed;
				if (reader != null)
				{
					((TextReader)reader).Close();
				}
			}

			public void Dispose()
			{
				Dispose(true);
			}

			public char[] EmptyBuffer()
			{
				return new char[0];
			}

			public void ClearBuffer(char[] buffer)
			{
			}

			/// <summary>
			/// Returns a new array, so callers cannot change the delimiters in use.
			/// </summary>
			public char[] CopyPairDelimiters()
			{
				char[] array = new char[((Array)pairDelimiters).Length];
				Array.Copy((Array)pairDelimiters, 0, array, 0, ((Array)pairDelimiters).Length);
				return array;
			}

			/// <summary>
			/// Stores the caller's array without copying it; an empty array throws and null throws
			/// at Length.
			/// </summary>
			public void SetPairDelimiters(char[] delimiters)
			{
				if (delimiters.Length < 1)
				{
					throw new ArgumentException((string)i88e65Vhbwn6cwVfUya(5270));
				}
				pairDelimiters = delimiters;
			}

			/// <summary>
			/// The disposed flag makes repeat calls do nothing.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposed)
				{
					return;
				}
				((TextReader)reader).Close();
				disposed = true;
				if (disposing)
				{
					GC.SuppressFinalize(this);
				}
			}

			/// <summary>
			/// Runs before every parse so text from the previous record cannot carry into the next.
			/// </summary>
			private void FlushBuilders()
			{
				((StringBuilder)cellBuilder).Remove(0, ((StringBuilder)cellBuilder).Length);
				((StringBuilder)lineBuilder).Remove(0, ((StringBuilder)lineBuilder).Length);
				((StringBuilder)quotedBuilder).Remove(0, ((StringBuilder)quotedBuilder).Length);
				readerState = ReaderState.Other;
				fieldPending = false;
			}

			private bool ParseField()
			{
				int next = DWXBjc21Kk();
				FlushBuilders();
				if (uLLBCTaALo(next))
				{
					readerState = ReaderState.Other;
					wS2Bamnl0T();
					ReadQuotedField();
					return true;
				}
				switch (next)
				{
				// -1 ends the input; the false result stops ReadRow and ReadValue.
				case -1:
					parseStep = ParseStep.EndOfStream;
					return false;
				// Tab, CR and space are passed to rV5BJyxZTF, then parsing starts again; this call
				// returns true whatever the nested call returns.
				case '\t':
				case '\r':
				case ' ':
					rV5BJyxZTF();
					ParseField();
					return true;
				case '\n':
					wS2Bamnl0T();
					return true;
				case '[':
					yjfBcyYlEw();
					return true;
				default:
					ReadPair();
					return true;
				}
			}

			/// <summary>
			/// The character that satisfies o8dBHuo8GZ is appended before the loop stops, so it
			/// stays in the value until trimmed.
			/// </summary>
			private void ReadQuotedField()
			{
				rV5BJyxZTF();
				fieldPending = true;
				int c;
				do
				{
					c = wS2Bamnl0T();
					((StringBuilder)quotedBuilder).Append((char)c);
				}
				while (!o8dBHuo8GZ(c));
				CommitValue((StringBuilder)quotedBuilder);
			}

			/// <summary>
			/// Trim(null) strips whitespace at both ends, so "  abc \t" becomes "abc".
			/// </summary>
			private void CommitValue(StringBuilder builder)
			{
				string value = builder.ToString();
				builder.Remove(0, builder.Length);
				builder.Append(value.Trim(null));
			}

			/// <summary>
			/// Key characters build up in cellBuilder, the value goes through ReadEscapedText into
			/// lineBuilder, and the key is trimmed last.
			/// </summary>
			private void ReadPair()
			{
				readerState = ReaderState.Pair;
				int next = DWXBjc21Kk();
				while (!HD7BvWAqLI(next))
				{
					if (o8dBHuo8GZ(next))
					{
						throw new ParseException(this, string.Format((string)i88e65Vhbwn6cwVfUya(5342), ((char[])pairDelimiters)[0]));
					}
					((StringBuilder)cellBuilder).Append((char)wS2Bamnl0T());
					next = DWXBjc21Kk();
				}
				wS2Bamnl0T();
				ReadEscapedText();
				r3rBeqwref();
				CommitValue((StringBuilder)cellBuilder);
			}

			/// <summary>
			/// count tracks characters that fail ck5BV5Noml, so a '"' opens quoting only as the
			/// first of these; for "abc" the first quote sets inQuotes and the second ends the
			/// loop.
			/// </summary>
			private void ReadEscapedText()
			{
				bool inQuotes = false;
				int count = 0;
				rV5BJyxZTF();
				while (true)
				{
					int c = DWXBjc21Kk();
					if (!ck5BV5Noml(c))
					{
						count++;
					}
					if (c == '"')
					{
						wS2Bamnl0T();
						if (inQuotes || count != 1)
						{
							break;
						}
						inQuotes = true;
						continue;
					}
					if (inQuotes && o8dBHuo8GZ(c))
					{
						throw new ParseException(this, (string)i88e65Vhbwn6cwVfUya(5414));
					}
					// After a backslash, '\r' is dropped and an immediate newline is consumed as a
					// line continuation; otherwise the gathered text goes into lineBuilder.
					if (XZN3FLouyZ && c == '\\')
					{
						StringBuilder pending = new StringBuilder();
						pending.Append((char)wS2Bamnl0T());
						while (DWXBjc21Kk() != '\n' && ck5BV5Noml(DWXBjc21Kk()))
						{
							if (DWXBjc21Kk() == '\r')
							{
								wS2Bamnl0T();
							}
							else
							{
								pending.Append((char)wS2Bamnl0T());
							}
						}
						if (DWXBjc21Kk() == '\n')
						{
							wS2Bamnl0T();
							continue;
						}
						((StringBuilder)lineBuilder).Append(pending.ToString());
					}
					if ((quoteEnabled && uLLBCTaALo(c)) || o8dBHuo8GZ(c))
					{
						break;
					}
					((StringBuilder)lineBuilder).Append((char)wS2Bamnl0T());
				}
				// Quoted text is left untrimmed, so its inner spaces stay.
				if (!inQuotes)
				{
					CommitValue((StringBuilder)lineBuilder);
				}
			}
		}
	}
}
