/*
 * Enumerates an ArrayList whose items are DictionaryEntry values and holds the defaults for a
 * large settings object, FileWriter. ArrayListDictionaryEnumerator keeps only a position and the
 * list, and reads count and items through its static helpers. FileWriter's constructor calls
 * dMZkqdmeno6nU3s00JV before it sets a default in most of its fields. ReleaseHandle passes the
 * value got from Algorithm to SfWHssmXnbgZfnVqOe4 only when that value is present.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		internal sealed partial class DictionaryStub : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Only forwards to Startup.Bootstrapper.Prime, like TriggerStaticInit below.
			/// </summary>
			internal static void RunPreInit()
			{
				Startup.Bootstrapper.Prime();
			}
		}

		internal sealed class ArrayListDictionaryEnumerator : IDictionaryEnumerator, IEnumerator
		{
			/// <summary>
			/// Starts at -1, before the first item, so Current and Entry throw until MoveNext has
			/// been called.
			/// </summary>
			private int position;
			/// <summary>
			/// Stored as object and cast back to ArrayList by GetItemCount and GetItemAt on each
			/// access.
			/// </summary>
			private object items;

			internal ArrayListDictionaryEnumerator(ArrayList e)
			{
				// Runs the shared startup hook before any field of the enumerator is set.
				TriggerStaticInit();
				position = -1;
				items = e;
			}

			object IEnumerator.Current
			{
				get
				{
					// For a list of 2 items, only positions 0 and 1 pass this check, and -1 or 2
					// throws InvalidOperationException.
					if (position < 0 || position >= GetItemCount(items))
					{
						throw new InvalidOperationException();
					}
					return GetItemAt(items, position);
				}
			}

			/// <summary>
			/// Uses the same bounds check as Current, then casts the item, so an item that is not a
			/// DictionaryEntry throws InvalidCastException.
			/// </summary>
			public DictionaryEntry GetCurrentEntry()
			{
				if (position < 0 || position >= GetItemCount(items))
				{
					throw new InvalidOperationException();
				}
				return (DictionaryEntry)GetItemAt(items, position);
			}

			public DictionaryEntry Entry
			{
				get { return GetCurrentEntry(); }
			}

			/// <summary>
			/// Key and Value each call GetCurrentEntry again, so both repeat its bounds check and
			/// cast.
			/// </summary>
			public object Key
			{
				get { return Entry.Key; }
			}

			public object Value
			{
				get { return Entry.Value; }
			}

			/// <summary>
			/// With 2 items, starting from -1, calls return true at 0, true at 1 and false at 2.
			/// Later calls keep raising position while still returning false.
			/// </summary>
			public bool MoveNext()
			{
				// Count is read on every call, so an item added to the list during the loop is
				// still reached.
				position++;
				if (position >= GetItemCount(items))
				{
					return false;
				}
				return true;
			}

			public void Reset()
			{
				// Moves back before the first item, just as the constructor does.
				position = -1;
			}

			internal static void TriggerStaticInit()
			{
				Startup.Bootstrapper.Prime();
			}

			internal static int GetItemCount(object e)
			{
				return ((ArrayList)e).Count;
			}

			internal static object GetItemAt(object e, int index)
			{
				return ((ArrayList)e)[index];
			}
		}

		internal sealed partial class FileWriter
		{
			public bool CanOpen;
			public bool IsReady;
			public bool IsClosed;
			public bool IsInitialized;
			public bool IsEnabled2;
			public object Header;
			public object Footer;
			public object Caption;
			public object Message;
			public bool IsVisible;
			public object Tooltip;
			public bool IsExpanded;
			public bool IsFocused;
			public bool IsUploaded;
			public bool IsLocked;
			public bool IsHidden;
			public bool IsReadOnly;
			public bool IsChecked;
			public bool IsRequired;
			public bool IsShared;
			public bool IsPinned;
			public bool IsSorted;
			public bool IsFiltered;
			public bool IsMarked;
			public bool IsVerified;
			public bool IsSaved;
			public bool IsRunning;
			public bool IsPaused;
			public bool IsStopped;
			public bool IsLoaded;
			public bool IsValid;
			public bool IsSigned;
			public bool IsArchived;
			public bool IsResumed;
			public bool IsCollapsed;
			public int Level;
			public bool IsTimedOut;
			public bool IsOnline;
			public object Title;
			public object Subtitle;
			public object FileName;
			public bool IsPrinted;
			public bool IsExported;
			public bool IsImported;
			public bool IsEncrypted;
			public bool IsCompressed;
			public bool IsBackedUp;
			public bool IsSynced;
			public bool IsMirrored;
			internal object Algorithm;
			public object Prefix;
			public object Suffix;
			public object Separator;
			public object Description;
			public object Notes;
			public object Remarks;
			public object Hint;
			public object Tag;
			public bool IsAscending;
			public bool IsDescending;
			public bool IsGrouped;
			public bool IsAligned;
			public bool IsBold;
			public bool IsItalic;
			public bool IsUnderlined;
			public DateTime CreatedAt;
			public object Code;
			public bool IsEditable;
			public bool IsEnabled;
			public bool IsMovable;
			public bool CanUpgrade;
			public bool IsDroppable;
			public bool IsWrapped;
			public bool IsTruncated;
			public int Width;
			public int Height;
			public bool IsTransparent;
			public Licensing.LicenseLimitKind Alignment;
			public int LeftMargin;
			public int TopMargin;
			public int RightMargin;
			public int BottomMargin;
			public bool IsBordered;
			public object Font;
			public object Alias;
			public bool IsBlinking;
			public bool IsGlowing;
			public bool IsShadowed;
			public object Icon;
			public object Thumbnail;
			public object Avatar;
			public object Logo;
			public object Banner;
			public object Watermark;
			public Color ForeColor;
			public Color BackColor;
			public bool IsEmbedded;
			public bool IsSticky;
			public object Payload;
			public bool IsTrial;
			public bool IsLifetime;
			public object Options;
			public object Data;
			public bool IsActivated;
			public DateTime ExpiryDate;
			public bool IsActive;
			public Licensing.LicenseLimitKind Kind;
			public int Duration;
			public object Cache;
			public bool IsHeld;
			internal object Buffer;

			public FileWriter()
			{
				// Called before any field is given its value.
				dMZkqdmeno6nU3s00JV();
				IsReady = true;
				IsInitialized = true;
				// Text fields start as empty strings rather than null.
				Header = "";
				Footer = "";
				Caption = "";
				Message = "";
				IsVisible = true;
				Tooltip = "";
				IsLocked = true;
				IsReadOnly = true;
				IsRequired = true;
				IsRunning = true;
				IsPaused = true;
				IsResumed = true;
				Level = 9;
				IsOnline = true;
				Title = "";
				Subtitle = "";
				FileName = dF3SkcmSjKtqwNfA65l(5800);
				IsBackedUp = true;
				IsSynced = true;
				IsMirrored = true;
				// Each instance gets its own AlgorithmHolder, which ReleaseHandle later reads.
				Algorithm = new AlgorithmHolder();
				Prefix = "";
				Suffix = "";
				Separator = "";
				Description = "";
				Notes = "";
				Remarks = "";
				Hint = dF3SkcmSjKtqwNfA65l(5922);
				Tag = dF3SkcmSjKtqwNfA65l(6026);
				IsAscending = true;
				IsDescending = true;
				IsAligned = true;
				IsBold = true;
				IsItalic = true;
				// CreatedAt and ExpiryDate each come from a separate call to b7B7XfmbBLq5uuq0SwU.
				CreatedAt = b7B7XfmbBLq5uuq0SwU();
				Code = "";
				IsMovable = true;
				CanUpgrade = true;
				IsDroppable = true;
				Width = 5;
				// Height is the only margin or size field that starts negative.
				Height = -1;
				LeftMargin = 14;
				TopMargin = 10;
				RightMargin = 10;
				BottomMargin = 5;
				IsBordered = true;
				Font = dF3SkcmSjKtqwNfA65l(6096);
				Alias = "";
				IsBlinking = true;
				IsGlowing = true;
				IsShadowed = true;
				Icon = dF3SkcmSjKtqwNfA65l(6122);
				Thumbnail = dF3SkcmSjKtqwNfA65l(6306);
				Avatar = dF3SkcmSjKtqwNfA65l(6950);
				Logo = dF3SkcmSjKtqwNfA65l(7220);
				Banner = dF3SkcmSjKtqwNfA65l(7564);
				Watermark = dF3SkcmSjKtqwNfA65l(7958);
				ForeColor = Ar2iJYmoDTOyGVgLGK1();
				BackColor = vay7TQm0Z8jA6Es6al8(157, 211, 252);
				IsSticky = true;
				// Payload and Buffer start as empty arrays, never null.
				Payload = new byte[0];
				Options = new CipherStream();
				Data = dF3SkcmSjKtqwNfA65l(8132);
				ExpiryDate = b7B7XfmbBLq5uuq0SwU();
				Duration = 1;
				// Each instance gets its own Hashtable, so no cache is shared between instances.
				Cache = new Hashtable();
				Buffer = new byte[0];
			}

			internal void ReleaseHandle()
			{
				// Checks Algorithm for null before reading from it, then checks the value read, so
				// SfWHssmXnbgZfnVqOe4 is never called with null.
				if (Algorithm != null && FlfYXoma0gy6Jt1dArT(Algorithm) != null)
				{
					// Calls FlfYXoma0gy6Jt1dArT a second time to get the value it passes on.
					SfWHssmXnbgZfnVqOe4(FlfYXoma0gy6Jt1dArT(Algorithm));
				}
			}
		}
	}
}
