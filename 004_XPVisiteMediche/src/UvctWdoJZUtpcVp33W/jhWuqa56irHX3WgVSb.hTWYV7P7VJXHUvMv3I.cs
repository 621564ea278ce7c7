/*
 * Builds formatted codes from four flags and converts colours to and from fixed-width text.
 * BuildCodeA, BuildCodeB and BuildCodeC share one pipeline. A helper chosen per method turns the
 * flags into a source string, and two byte arrays are derived from it. The bytes are formatted and
 * concatenated, cut to twenty characters and split into five four-character blocks joined by a
 * separator taken from the stored string table. BuildCodeD, BuildCodeE and BuildCodeF return
 * another helper's result unchanged.
 */
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System.Management;

namespace UvctWdoJZUtpcVp33W
{
	internal sealed partial class jhWuqa56irHX3WgVSb
	{
		internal partial class hTWYV7P7VJXHUvMv3I
		{
			internal static object FfUi5vpvys;
			internal static bool G5Miov8yNS;
			internal static bool L6iiPZVe3O;
			internal static bool YtBiWqwA6g;
			internal static bool MRgiNYXTVM;
			private static object GGKiRNhlac;
			private static object Q9uiy6QLGK;
			private static object CiLiXxvhRi;
			private static object BBEiSLy6vx;
			private static bool G56iTDr1HZ;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetStoredText()
			{
				return (string)WAoWY9AWeiC2mlvMGOdN(75478);
			}

			/// <summary>
			/// Builds a code of five four-character blocks joined by a separator.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeA(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				// Only this helper differs between BuildCodeA, B and C; every later step is
				// identical.
				string source = (string)oa2TqKAWYOSB4sMLJ3TR(flag1, flag2, flag3, flag4);
				byte[] firstBytes = (byte[])XJqOSDAWywk9qMnUvInA(source);
				dev9F0AW9p1610bB9W4E();
				byte[] secondBytes = (byte[])FcOGZPAWkNKnZimkfvyf(source);
				// The second array is written before the first, and every byte uses the same
				// format string; each pass builds a new string.
				string text = "";
				for (int index = 0; index < secondBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, secondBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				for (int index = 0; index < firstBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, firstBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				// The formatted bytes must total at least 20 characters, or Substring throws
				// ArgumentOutOfRangeException; any characters past the twentieth are dropped.
				text = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 20);

				// Even slots hold blocks at offsets 0, 4, 8, 12 and 16, odd slots the separator;
				// writing the separator as S, "ABCDEFGHIJKLMNOPQRST" becomes
				// "ABCDSEFGHSIJKLSMNOPSQRST".
				string[] parts = new string[9];
				parts[0] = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 4);
				parts[1] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[2] = (string)CC60cgAWMfn2xUK6YPbA(text, 4, 4);
				parts[3] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[4] = (string)CC60cgAWMfn2xUK6YPbA(text, 8, 4);
				parts[5] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[6] = (string)CC60cgAWMfn2xUK6YPbA(text, 12, 4);
				parts[7] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[8] = (string)CC60cgAWMfn2xUK6YPbA(text, 16, 4);
				return (string)y2DpqBAWSSlVdomucCaY(parts);
			}

			/// <summary>
			/// Builds a code of five four-character blocks joined by a separator.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeB(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				// Same steps as BuildCodeA, with the source string taken from a different helper.
				string source = (string)cnYNfXAWFLRE01sDJt9N(flag1, flag2, flag3, flag4);
				byte[] firstBytes = (byte[])XJqOSDAWywk9qMnUvInA(source);
				dev9F0AW9p1610bB9W4E();
				byte[] secondBytes = (byte[])FcOGZPAWkNKnZimkfvyf(source);
				string text = "";
				for (int index = 0; index < secondBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, secondBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				for (int index = 0; index < firstBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, firstBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				text = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 20);

				string[] parts = new string[9];
				parts[0] = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 4);
				parts[1] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[2] = (string)CC60cgAWMfn2xUK6YPbA(text, 4, 4);
				parts[3] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[4] = (string)CC60cgAWMfn2xUK6YPbA(text, 8, 4);
				parts[5] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[6] = (string)CC60cgAWMfn2xUK6YPbA(text, 12, 4);
				parts[7] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[8] = (string)CC60cgAWMfn2xUK6YPbA(text, 16, 4);
				return (string)y2DpqBAWSSlVdomucCaY(parts);
			}

			/// <summary>
			/// Builds a code of five four-character blocks joined by a separator.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeC(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				// Same steps as BuildCodeA, with the source string taken from a different helper.
				string source = (string)BiYyWOAW8KHJUvOrWKxl(flag1, flag2, flag3, flag4);
				byte[] firstBytes = (byte[])XJqOSDAWywk9qMnUvInA(source);
				dev9F0AW9p1610bB9W4E();
				byte[] secondBytes = (byte[])FcOGZPAWkNKnZimkfvyf(source);
				string text = "";
				for (int index = 0; index < secondBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, secondBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				for (int index = 0; index < firstBytes.Length; index++)
					text = (string)b5550HAW3GpnZJbkBNBJ(text, firstBytes[index].ToString((string)WAoWY9AWeiC2mlvMGOdN(74818)));
				text = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 20);

				string[] parts = new string[9];
				parts[0] = (string)CC60cgAWMfn2xUK6YPbA(text, 0, 4);
				parts[1] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[2] = (string)CC60cgAWMfn2xUK6YPbA(text, 4, 4);
				parts[3] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[4] = (string)CC60cgAWMfn2xUK6YPbA(text, 8, 4);
				parts[5] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[6] = (string)CC60cgAWMfn2xUK6YPbA(text, 12, 4);
				parts[7] = (string)WAoWY9AWeiC2mlvMGOdN(74812);
				parts[8] = (string)CC60cgAWMfn2xUK6YPbA(text, 16, 4);
				return (string)y2DpqBAWSSlVdomucCaY(parts);
			}

			/// <summary>
			/// BuildCodeD, E and F add no formatting of their own and return the helper's string as
			/// is.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeD(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				return (string)RXG8Z8AWcsVU1URcVX1i(flag1, flag2, flag3, flag4);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeE(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				return (string)fl9O1XAWw2qgehgtcY8S(flag1, flag2, flag3, flag4);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildCodeF(bool flag1, bool flag2, bool flag3, bool flag4)
			{
				return (string)eeHagGAWP8b5sKEIU04m(flag1, flag2, flag3, flag4);
			}

			/// <summary>
			/// Private, so instances can be created only inside this class; the second call
			/// receives the new instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private hTWYV7P7VJXHUvMv3I()
			{
				u96e17AWR7m9gdtRhlKF();
				gSVFwqAWt0Jbl1Dk9era(this);
			}

			/// <summary>
			/// Writes the red, green and blue parts of a colour as one string.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string ColorToText(Color color)
			{
				// Alpha is not written. ColorFromText reads back fixed three-character fields, so
				// the format must yield exactly three characters per channel for a round trip, for
				// example 255, 0 and 128 as "255000128".
				byte red = color.R;
				return (string)g4MtipAWlImbEP42TGwa(red.ToString((string)WAoWY9AWeiC2mlvMGOdN(75454)), color.G.ToString((string)WAoWY9AWeiC2mlvMGOdN(75454)), color.B.ToString((string)WAoWY9AWeiC2mlvMGOdN(75454)));
			}

			/// <summary>
			/// Reads a colour from three three-character parts.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Color ColorFromText(object text)
			{
				// Reads the characters at offsets 0, 3 and 6, three at a time, as red, green and
				// blue; text shorter than nine characters makes Substring throw, and anything
				// after the ninth character is ignored.
				return eRLkbcAWWXwZ60ffpm6P(m7sqw5AWIrVvMgV8wMIm(CC60cgAWMfn2xUK6YPbA(text, 0, 3)), m7sqw5AWIrVvMgV8wMIm(CC60cgAWMfn2xUK6YPbA(text, 3, 3)), m7sqw5AWIrVvMgV8wMIm(CC60cgAWMfn2xUK6YPbA(text, 6, 3)));
			}
		}
	}
} // namespace UvctWdoJZUtpcVp33W
