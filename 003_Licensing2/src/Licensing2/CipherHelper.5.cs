/*
 * Reads machine values from WMI through System.Management, taking class names, queries and
 * property names from ResolveIndexedValue by index. Most methods pair a StateFlagN field with a
 * StateTextN field: the first call computes the value and sets the flag, and later calls return
 * the stored text without querying WMI again. Two methods build their result by joining other
 * cached getters with one shared separator. ReadFirstNonEmptyWmiProperty stores nothing and
 * queries on every call. WMI failures are swallowed, so callers get an empty or earlier stored
 * string rather than an exception.
 */
using System;
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;

namespace Licensing2
{
	internal sealed partial class CipherHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string FindFirstWmiValue()
		{
			// Once the flag is set, later calls return StateText5 as it stands, even if the
			// earlier search found nothing.
			if (StateFlag5)
			{
				return (string)StateText5;
			}
			// The flag is set before the search, so a failing or empty search is not retried on
			// later calls.
			StateFlag5 = true;
			try
			{
				// Collects one value from each instance of the first query that passes the filters
				// below, in enumeration order.
				ArrayList arrayList = new ArrayList();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = new ManagementObjectSearcher((string)ResolveIndexedValue(3562)).Get().GetEnumerator())
				{
					while (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						if (managementObject[(string)ResolveIndexedValue(3624)] == null)
						{
							continue;
						}
						if (managementObject[(string)ResolveIndexedValue(3510)] == null)
						{
							continue;
						}
						// An instance is kept only when StringNotEquals returns true against both
						// resolved values checked here and on the next test.
						if (!StringNotEquals(managementObject[(string)ResolveIndexedValue(3510)].ToString(), ResolveIndexedValue(3540)))
						{
							continue;
						}
						if (!StringNotEquals(managementObject[(string)ResolveIndexedValue(3510)].ToString(), ResolveIndexedValue(3550)))
						{
							continue;
						}
						arrayList.Add(managementObject[(string)ResolveIndexedValue(3624)].ToString());
					}
				}
				// The second query's collection is enumerated again for each collected value, so
				// matches are tried in the order of the first query.
				ManagementObjectCollection managementObjectCollection = new ManagementObjectSearcher((string)ResolveIndexedValue(3706)).Get();
				foreach (string text in arrayList)
				{
					using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ManagementObject managementObject2 = (ManagementObject)enumerator.Current;
							if (managementObject2[(string)ResolveIndexedValue(3776)] == null)
							{
								continue;
							}
							if (!(managementObject2[(string)ResolveIndexedValue(3776)].ToString() == text))
							{
								continue;
							}
							if (managementObject2[(string)ResolveIndexedValue(3678)] == null)
							{
								continue;
							}
							object obj = managementObject2[(string)ResolveIndexedValue(3678)];
							// An empty value, or one whose first character has code 31, ends the
							// scan for the current collected value only; the outer loop moves on
							// to the next one.
							if (obj.ToString() == string.Empty || obj.ToString()[0] == Convert.ToChar(31))
							{
								break;
							}
							// The first acceptable value is trimmed, stored and returned at once;
							// when nothing matches, "" is returned and StateText5 is not assigned.
							StateText5 = obj.ToString().Trim();
							return (string)StateText5;
						}
					}
				}
			}
			catch
			{
				// An exception anywhere in either query stores "" so that later calls return it.
				StateText5 = "";
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadFirstManagementProperty()
		{
			if (!StateFlag6)
			{
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)ResolveIndexedValue(3266));
					using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementClass.GetInstances().GetEnumerator())
					{
						while (managementObjectEnumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
							// Stops at the first instance with a non-empty property value; an
							// instance whose property lookup throws is skipped by the inner catch.
							if (text == string.Empty)
							{
								try
								{
									text = managementObject.Properties[(string)ResolveIndexedValue(3334)].Value.ToString();
									if (text.Length != 0)
									{
										break;
									}
									text = string.Empty;
								}
								catch
								{
								}
							}
						}
					}
					// Not reached when the WMI class lookup throws, so StateText6 keeps its
					// earlier content in that case.
					StateText6 = text;
				}
				catch
				{
				}
				// Set after the attempt whether it succeeded or not, so the query runs at most
				// once.
				StateFlag6 = true;
			}
			if ((string)StateText6 == string.Empty)
			{
				StateText6 = "";
			}
			return (string)StateText6;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ScanManagementClassValue()
		{
			if (!StateFlag7)
			{
				string text = string.Empty;
				try
				{
					// text was just set to empty, so this test always passes.
					if (text == string.Empty)
					{
						ManagementClass managementClass = new ManagementClass((string)ResolveIndexedValue(3820));
						using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementClass.GetInstances().GetEnumerator())
						{
							while (managementObjectEnumerator.MoveNext())
							{
								ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
								if (text == string.Empty)
								{
									try
									{
										string text2 = managementObject.Properties[(string)ResolveIndexedValue(3678)].Value.ToString();
										text = text2;
										if (text.Length != 0)
										{
											break;
										}
										text = string.Empty;
									}
									catch
									{
									}
								}
							}
						}
					}
				}
				catch
				{
				}
				// Unlike the neighbouring methods, the result is stored even when the query threw,
				// since text is assigned outside the try.
				StateText7 = text;
				StateFlag7 = true;
			}
			if ((string)StateText7 == string.Empty)
			{
				StateText7 = "";
			}
			return (string)StateText7;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadWmiValueWithReplace()
		{
			if (!StateFlag8)
			{
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)ResolveIndexedValue(3862));
					using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementClass.GetInstances().GetEnumerator())
					{
						while (managementObjectEnumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
							// Ends the scan at the first instance that produced a non-empty value.
							if (!(text == string.Empty))
							{
								break;
							}
							try
							{
								if (managementObject[(string)ResolveIndexedValue(3932)] != null)
								{
									// The property must be a boolean set to true; if it holds
									// another type the cast throws and the inner catch skips that
									// instance.
									if ((bool)managementObject[(string)ResolveIndexedValue(3932)])
									{
										if (managementObject[(string)ResolveIndexedValue(3954)] != null)
										{
											text = managementObject[(string)ResolveIndexedValue(3954)].ToString();
											// Removes every occurrence of the resolved string; if
											// that leaves the text empty, the scan goes on to the
											// next instance.
											text = text.Replace((string)ResolveIndexedValue(3978), "");
										}
									}
								}
							}
							catch
							{
							}
						}
					}
					StateText8 = text;
				}
				catch
				{
				}
				StateFlag8 = true;
			}
			if ((string)StateText8 == string.Empty)
			{
				StateText8 = "";
			}
			return (string)StateText8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadWmiValueFallback()
		{
			if (!StateFlag9)
			{
				try
				{
					// The WMI scan runs only when GetAlternateValue returns an empty string; a
					// null from it throws on Length, the outer catch swallows it and StateText9
					// keeps its earlier content.
					string text = (string)GetAlternateValue();
					if (text.Length == 0)
					{
						text = string.Empty;
						// Queries the same class and properties as ReadWmiValueWithReplace, but
						// skips empty values and uppercases before removing the resolved string.
						ManagementClass managementClass = new ManagementClass((string)ResolveIndexedValue(3862));
						ManagementObjectCollection instances = managementClass.GetInstances();
						using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = instances.GetEnumerator())
						{
							while (managementObjectEnumerator.MoveNext())
							{
								ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
								if (!(text == string.Empty))
								{
									break;
								}
								try
								{
									if (managementObject[(string)ResolveIndexedValue(3932)] != null)
									{
										if ((bool)managementObject[(string)ResolveIndexedValue(3932)])
										{
											if (managementObject[(string)ResolveIndexedValue(3954)] != null)
											{
												if (managementObject[(string)ResolveIndexedValue(3954)].ToString().Length > 0)
												{
													text = managementObject[(string)ResolveIndexedValue(3954)].ToString().ToUpper();
													text = text.Replace((string)ResolveIndexedValue(3978), "");
												}
											}
										}
									}
								}
								catch
								{
								}
							}
						}
					}
					StateText9 = text;
				}
				catch
				{
				}
				StateFlag9 = true;
			}
			if ((string)StateText9 == string.Empty)
			{
				StateText9 = "";
			}
			return (string)StateText9;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadSystemInfoValue()
		{
			if (!StateFlag10)
			{
				try
				{
					// Joins GetCachedValue, the resolved separator and GetPrimaryValue; for
					// example "A" and "B" give "A", separator, "B". A throw from either getter
					// leaves StateText10 unchanged.
					StateText10 = string.Concat(GetCachedValue(), ResolveIndexedValue(3360), GetPrimaryValue());
				}
				catch
				{
				}
				StateFlag10 = true;
			}
			if ((string)StateText10 == string.Empty)
			{
				StateText10 = "";
			}
			return (string)StateText10;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildCombinedIdentifier()
		{
			if (!StateFlag11)
			{
				try
				{
					// Same layout with GetDefaultValue added as a third part, giving first part,
					// separator, second part, separator, third part.
					StateText11 = string.Concat(new string[]
					{
						(string)GetCachedValue(),
						(string)ResolveIndexedValue(3360),
						(string)GetPrimaryValue(),
						(string)ResolveIndexedValue(3360),
						(string)GetDefaultValue()
					});
				}
				catch
				{
				}
				StateFlag11 = true;
			}
			if ((string)StateText11 == string.Empty)
			{
				StateText11 = "";
			}
			return (string)StateText11;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string LoadCachedValue()
		{
			if (!StateFlag12)
			{
				// There is no try here, so an exception from GetFallbackValue reaches the caller
				// with StateFlag12 still unset, and the next call tries again.
				StateText12 = (string)GetFallbackValue();
				StateFlag12 = true;
			}
			return (string)StateText12;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadFirstNonEmptyWmiProperty()
		{
			// No cached field is used, so each call performs a new WMI query.
			string result;
			try
			{
				string text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)ResolveIndexedValue(3218));
				ManagementObjectCollection instances = managementClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = instances.GetEnumerator())
				{
					while (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						try
						{
							if (managementObject.Properties[(string)ResolveIndexedValue(3984)] != null)
							{
								// Takes the first instance whose property exists and holds a value
								// with a non-empty string form; an empty one is reset and the scan
								// continues.
								if (managementObject.Properties[(string)ResolveIndexedValue(3984)].Value != null && text == string.Empty)
								{
									text = managementObject.Properties[(string)ResolveIndexedValue(3984)].Value.ToString();
									if (text.Length != 0)
									{
										break;
									}
									text = string.Empty;
								}
							}
						}
						catch
						{
						}
					}
				}
				if (text == string.Empty)
				{
					text = "";
				}
				result = text;
			}
			catch
			{
				// Any failure opening the class or enumerating its instances yields "" instead of
				// an exception.
				result = "";
			}
			return result;
		}
	}
}
