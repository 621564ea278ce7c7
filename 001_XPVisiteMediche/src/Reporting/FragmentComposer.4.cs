/*
 * Loads license settings from a configuration entry into the builder's properties, and turns a
 * byte array into a result object. LoadLicense gets a writer from the given result and looks up
 * each entry by key. Each entry is parsed into a flag, date, count or enum, falling back to a
 * per-field default when the entry is absent or parsing throws. It also rebuilds an embedded
 * stream from three-character groups and refills SettingsMap from a pipe-separated list. Compress
 * passes the input bytes through a new FragmentComposer, copies the output into a fresh stream and
 * hands a result built on it to qQ52sLqGxN.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
namespace Reporting
{
	internal sealed partial class FragmentComposer
	{
		internal sealed partial class ReportBuilder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void LoadLicense(FragmentComposer.ReportResult a)
			{
				FragmentComposer.ReportWriter b = default;
				string c = default, d = default, e = default, f = default;
				byte[] i = default;
				int j = default;
				string m = default;
				MemoryStream o = default;
				string p = default;
				string[] r = default;
				int s = default;
				// Every later FindEntry call reads from b. This lookup and cast sit outside any
				// try, so if they throw, no property is set.
				b = (FragmentComposer.ReportWriter)LookupValue(BuildConfigNode(a), KxgJXVYekfGMXQhk0Am6(58430));
				try
				{
					// HasValidDate is set only when the entry exists and is non-empty. Otherwise
					// it keeps its previous value, unlike the later fields, which reset to a
					// default.
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56428)) != null)
					{
						if (GetStringLength(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56428))) > 0)
						{
							HasValidDate = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56428)));
						}
					}
				}
				catch
				{
					HasValidDate = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56470)) != null)
					{
						// The entry is cut at fixed positions: year from characters 0-3, month
						// from 4-5, day from 6-7. A short or invalid value throws into the empty
						// catch, leaving ExpiryDate unchanged.
						c = (string)SubstringRange(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56470)), 0, 4);
						d = (string)SubstringRange(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56470)), 4, 2);
						e = (string)SubstringRange(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56470)), 6, 2);
						ExpiryDate = new DateTime(ParseInt(c), ParseInt(d), ParseInt(e));
					}
				}
				catch
				{
				}
				// This call is not guarded, so a failure here aborts the rest of the loading.
				AppendToRegistry(Holder, FindEntry(b, KxgJXVYekfGMXQhk0Am6(55272)));
				try
				{
					// A missing key and a parse error give the same default. The defaults differ:
					// IsSubscribed, AllowExport, AllowSync and IsOffline become false, while
					// AllowPrint, AllowSave, AllowEdit and IsActivated become true.
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57482)) != null)
					{
						IsSubscribed = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57482)));
					}
					else
					{
						IsSubscribed = false;
					}
				}
				catch
				{
					IsSubscribed = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56272)) != null)
					{
						AllowExport = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56272)));
					}
					else
					{
						AllowExport = false;
					}
				}
				catch
				{
					AllowExport = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56310)) != null)
					{
						AllowPrint = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56310)));
					}
					else
					{
						AllowPrint = true;
					}
				}
				catch
				{
					AllowPrint = true;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56348)) != null)
					{
						AllowSave = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56348)));
					}
					else
					{
						AllowSave = true;
					}
				}
				catch
				{
					AllowSave = true;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56390)) != null)
					{
						AllowEdit = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56390)));
					}
					else
					{
						AllowEdit = true;
					}
				}
				catch
				{
					AllowEdit = true;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57532)) != null)
					{
						AllowSync = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57532)));
					}
					else
					{
						AllowSync = false;
					}
				}
				catch
				{
					AllowSync = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57586)) != null)
					{
						// Any missing or unparsable value falls back to Trial_Days.
						LicenseType = (LicenseModels.LicenseKind)ParseEnumValue(TypeFromHandle(typeof(LicenseModels.LicenseKind).TypeHandle), FindEntry(b, KxgJXVYekfGMXQhk0Am6(57586)));
					}
					else
					{
						LicenseType = LicenseModels.LicenseKind.Trial_Days;
					}
				}
				catch
				{
					LicenseType = LicenseModels.LicenseKind.Trial_Days;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57636)) != null)
					{
						// SeatCount and MaxUsers default to 1, and MaxProjects to 5, on a missing
						// or unparsable entry.
						SeatCount = ParseInt(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57636)));
					}
					else
					{
						SeatCount = 1;
					}
				}
				catch
				{
					SeatCount = 1;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57268)) != null)
					{
						IsOffline = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57268)));
					}
					else
					{
						IsOffline = false;
					}
				}
				catch
				{
					IsOffline = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57330)) != null)
					{
						IsActivated = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57330)));
					}
					else
					{
						IsActivated = true;
					}
				}
				catch
				{
					IsActivated = true;
				}
				// IsActivated is true by default, so a missing entry takes the FeatureBuilder
				// branch. The other branch is unguarded, so a bad encoded entry throws out of the
				// method.
				if (IsActivated)
				{
					Features = new FragmentComposer.FeatureBuilder().tmapPgbym2();
				}
				else
				{
					Features = DecodeBase64(FindEntry(b, KxgJXVYekfGMXQhk0Am6(58466)));
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57402)) != null)
					{
						JKNEC4SXyS = ParseBool(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57402)));
					}
					else
					{
						JKNEC4SXyS = false;
					}
				}
				catch
				{
					JKNEC4SXyS = false;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(56958)) != null)
					{
						MaxUsers = ParseInt(FindEntry(b, KxgJXVYekfGMXQhk0Am6(56958)));
					}
					else
					{
						MaxUsers = 1;
					}
				}
				catch
				{
					MaxUsers = 1;
				}
				try
				{
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(57006)) != null)
					{
						MaxProjects = ParseInt(FindEntry(b, KxgJXVYekfGMXQhk0Am6(57006)));
					}
					else
					{
						MaxProjects = 5;
					}
				}
				catch
				{
					MaxProjects = 5;
				}
				try
				{
					// The fallback applies only when the lookup throws. A missing entry just
					// stores whatever FindEntry returns.
					Checksum = FindEntry(b, KxgJXVYekfGMXQhk0Am6(58386));
				}
				catch
				{
					Checksum = KxgJXVYekfGMXQhk0Am6(492450);
				}
				try
				{
					// Payload is cleared first, so any failure below leaves it null rather than
					// stale.
					Payload = null;
					if (FindEntry(b, KxgJXVYekfGMXQhk0Am6(58514)) != null)
					{
						f = (string)FindEntry(b, KxgJXVYekfGMXQhk0Am6(58514));
						// Each byte takes three characters. A 9-character string gives 3 bytes
						// read from positions 0-2, 3-5 and 6-8. Leftover trailing characters are
						// dropped by the integer division, and a group ParseByte rejects lands in
						// the empty catch.
						i = new byte[GetStringLength(f) / 3];
						for (j = 0; j < i.Length; j++)
						{
							m = (string)SubstringRange(f, j * 3, 3);
							i[j] = ParseByte(m);
						}
						o = new MemoryStream();
						WriteBytes(o, i, 0, i.Length);
						// The stream is rewound so the result reads from the first byte, not from
						// the end left by the write.
						SetStreamPosition(o, 0L);
						Payload = new FragmentComposer.ReportResult((Stream)o);
					}
				}
				catch
				{
				}
				try
				{
					// The map is emptied before refilling, so a failure partway through leaves it
					// partly filled.
					ClearHashEntries(SettingsMap);
					p = (string)FindEntry(b, KxgJXVYekfGMXQhk0Am6(55468));
					string hj = p;
					char[] t = new char[1]
					{
						'|'
					};
					r = (string[])SplitText(hj, t);
					// Items are taken as key/value pairs, and an odd final item is ignored. For
					// example, 5 items give 2 pairs: 0/1 and 2/3. Each key and value gets the same
					// two replacements, applied in order.
					for (s = 0; s < r.Length / 2; s++)
					{
						AddHashEntry(SettingsMap, TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(r[s * 2], KxgJXVYekfGMXQhk0Am6(55436), KxgJXVYekfGMXQhk0Am6(46868)), KxgJXVYekfGMXQhk0Am6(55452), KxgJXVYekfGMXQhk0Am6(48902)), TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(r[s * 2 + 1], KxgJXVYekfGMXQhk0Am6(55436), KxgJXVYekfGMXQhk0Am6(46868)), KxgJXVYekfGMXQhk0Am6(55452), KxgJXVYekfGMXQhk0Am6(48902)));
					}
				}
				catch
				{
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Compress(byte[] a)
			{
				MemoryStream b = default;
				FragmentComposer c = default;
				byte[] d = default;
				MemoryStream e = default;
				FragmentComposer.ReportResult f = default;
				b = new MemoryStream();
				WriteBytes(b, a, 0, a.Length);
				c = new FragmentComposer();
				d = (byte[])d4biXrYrqpIvTIwB9k6G(c, b, true);
				e = new MemoryStream(d.Length);
				SetStreamPosition(e, 0L);
				WriteBytes(e, d, 0, d.Length);
				// The rewind after writing lets the result read the copied bytes from the start.
				SetStreamPosition(e, 0L);
				f = new FragmentComposer.ReportResult((Stream)e);
				CloseStream(e);
				qQ52sLqGxN(f);
			}
		}
	}
}
