/*
 * Holds a large set of public flags, object references, counters, timestamps and colors as plain
 * mutable fields, with no logic of its own, so any code that can reach an instance reads or writes
 * them directly and in any order. Nothing here assigns a value, so each field starts at its type's
 * default: false, null, 0, DateTime.MinValue for the timestamps and Color.Empty for the colors.
 */
using System;
using System.Drawing;

namespace Configuration {
	internal sealed partial class ConfigParser {
		internal sealed partial class CallThunks {
			public bool IsOpen;

			public bool IsLocked;

			public bool IsDirty;

			public bool IsEnabled;

			public bool IsReadOnly2;

			/// <summary>
			/// Typed as object, so a value-type value stored here is boxed and must be cast back to
			/// its exact type when read.
			/// </summary>
			public object CachedValue;

			public object DefaultValue;

			public object SourceItem;

			public object TargetItem;

			public bool IsSelected;

			public object ActiveOwner;

			public bool IsExpanded;

			public bool IsChecked;

			public bool IsFocused;

			public bool IsPinned;

			public bool IsResizable;

			public bool IsMovable;

			public bool IsCollapsed;

			public bool IsAnimating;

			public bool IsHovered;

			public bool IsTopmost;

			public bool IsSnapping;

			public bool IsGridVisible;

			public bool IsDoubleBuffered;

			public bool IsWrapping;

			public bool IsTabStop;

			public bool IsAutoSize;

			public bool IsScrollable;

			public bool IsSelectable;

			public bool IsDraggable;

			public bool IsDropTarget;

			public bool IsMultiline;

			public bool IsEditable;

			public bool IsBold;

			public bool IsItalic;

			/// <summary>
			/// Starts at 0, which is also a valid first position, so a zero alone does not show
			/// whether the field was ever set.
			/// </summary>
			public int Index;

			public bool IsUnderlined;

			public bool IsStrikeout;

			public object HeaderText;

			public object FooterText;

			public object TitleText;

			public bool IsIconVisible;

			public bool IsStatusVisible;

			public bool IsToolbarVisible;

			public bool IsMenuVisible;

			public bool IsRulerVisible;

			public bool IsGuideVisible;

			public bool IsPreviewing;

			public bool IsPrinting;

			/// <summary>
			/// Internal rather than public, so only code in the same assembly can read or write it.
			/// </summary>
			internal object InternalHandle;

			public object Tag;

			public object Owner;

			public object Parent;

			public object Child;

			public object Icon;

			public object Cursor;

			public object Font;

			public object Brush;

			public bool IsSizeLocked;

			public bool IsCapturing;

			public bool IsDefault;

			public bool IsRightToLeft;

			public bool IsVerticalText;

			public bool IsCompact;

			public bool IsReadingMode;

			/// <summary>
			/// Defaults to DateTime.MinValue with Kind Unspecified until assigned.
			/// </summary>
			public System.DateTime CreatedAt;

			public object Payload;

			public bool IsSaved;

			public bool IsLoaded;

			public bool IsValid;

			public bool IsSelectionAnchored;

			public bool IsAutoHidden;

			public bool IsPinnedTop;

			public bool IsTransparent;

			/// <summary>
			/// No range check applies, so negative or zero minimums are stored as given.
			/// </summary>
			public int MinWidth;

			public int MinHeight;

			public bool IsFlipped;

			/// <summary>
			/// Holds a Licensing.LicenseLimitKind value; by default it is the enum's zero value,
			/// whether or not a named member has that value.
			/// </summary>
			public Licensing.LicenseLimitKind Anchor;

			public int OffsetX;

			public int OffsetY;

			public int Spacing;

			public int Padding;

			public bool IsInverted;

			public object Data;

			public object Label;

			public bool IsMirrored;

			public bool IsRotated;

			public bool IsGridSnapped;

			public object Model;

			public object Renderer;

			public object Scheme;

			public object Theme;

			public object Style;

			public object Layout;

			/// <summary>
			/// Defaults to Color.Empty, whose IsEmpty is true and which is distinct from any named
			/// or ARGB-built color.
			/// </summary>
			public Color ForeColor;

			public Color BackColor;

			public bool IsHighlighted;

			public bool IsGhosted;

			public object Shortcut;

			public bool IsPressed;

			public bool IsArmed;

			public object Tooltip;

			public object Caption;

			public bool IsBusy;

			public DateTime ModifiedAt;

			public bool IsReadOnlyView;

			public Licensing.LicenseLimitKind Margin;

			public int Priority;

			public object Context;

			public bool IsActive;

			/// <summary>
			/// Internal like InternalHandle, so it is hidden from code outside the assembly.
			/// </summary>
			internal object Registry;
		}
	}
}
