/*
 * Each method works out a string once, stores it in a static field and sets a matching bool flag,
 * so later calls return the stored value without doing the work again. Most of them read
 * properties of instances from System.Management queries and keep the first non-empty value that
 * passes their checks. Errors are swallowed, and callers get an empty string. The last three
 * methods do not query anything themselves: they combine or return results from other helper
 * methods of the class.
 */
#pragma warning restore 
using System.Collections;
using System.Security;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.CompilerServices;
namespace UvctWdoJZUtpcVp33W {
    internal sealed partial class jhWuqa56irHX3WgVSb 
    {
        /// <summary>
        /// The flag eLwOrJqikr is set before the queries run, so a lookup that fails or finds
        /// nothing is not retried. On later calls the method returns whatever Db0OkUCpw9 holds at
        /// that point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    private static string fayOhSNBsp()
		{
			object moSerialNumber;
			string oReturn;

			if (eLwOrJqikr)
			{
				return (string)Db0OkUCpw9;
			}
			eLwOrJqikr = true;

            try
            {
                // First pass: collect one property value from each result of the first query. An
                // object is kept only if both properties are present and iAfMgAYjv47jyRHlomVY
                // returns true for both checks against the second property.
                ArrayList baseBoardList = new ArrayList();
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher((string)Grxcx8Yaqj5obwNat435(47652));
                foreach (ManagementObject share in searcher.Get())
                {
                    if (share[(string)Grxcx8Yaqj5obwNat435(47714)] == null) continue;
                    if (share[(string)Grxcx8Yaqj5obwNat435(47600)] == null) continue;
                    if (!iAfMgAYjv47jyRHlomVY(share[(string)Grxcx8Yaqj5obwNat435(47600)].ToString(), Grxcx8Yaqj5obwNat435(47630))) continue;
                    if (!iAfMgAYjv47jyRHlomVY(share[(string)Grxcx8Yaqj5obwNat435(47600)].ToString(), Grxcx8Yaqj5obwNat435(47640))) continue;
                    baseBoardList.Add(share[(string)Grxcx8Yaqj5obwNat435(47714)].ToString());
                }

                // The second query runs once, and its results are scanned again for every
                // collected value. The collected values are tried in the order they were found,
                // and the first accepted match is used.
                ManagementObjectCollection queryCollection = new ManagementObjectSearcher((string)Grxcx8Yaqj5obwNat435(47796)).Get();
                foreach (string serial in baseBoardList)
                {
                    foreach (ManagementObject result in queryCollection)
                    {
                        if (result[(string)Grxcx8Yaqj5obwNat435(47866)] != null
                            && result[(string)Grxcx8Yaqj5obwNat435(47866)].ToString() == serial
                            && result[(string)Grxcx8Yaqj5obwNat435(47768)] != null)
                        {
                            moSerialNumber = result[(string)Grxcx8Yaqj5obwNat435(47768)];
                            // A matching object whose value is empty, or whose
                            // ktfZZSYaHduE0NX1GvaG result at index 0 equals
                            // N8UNBIYjhABsXHWRwN1I(31), ends only the inner loop. The scan then
                            // moves on to the next collected value.
                            if (moSerialNumber == null
                                || moSerialNumber.ToString() == string.Empty
                                || ktfZZSYaHduE0NX1GvaG(moSerialNumber.ToString(), 0) == N8UNBIYjhABsXHWRwN1I(31))
                            {
                                break;
                            }
                            // The accepted value is passed through n1MLY1YjSwhsIeM8376f before it
                            // is cached, so callers receive the transformed string.
                            Db0OkUCpw9 = n1MLY1YjSwhsIeM8376f(moSerialNumber.ToString());
                            oReturn = (string)Db0OkUCpw9;
                            return oReturn;
                        }
                    }
                }
            }
            catch
            {
				// An exception stores an empty string in the cache. If the loops end without a
				// match, the method returns an empty string and leaves Db0OkUCpw9 as it was.
				Db0OkUCpw9 = "";
            }
            return "";
        }

        /// <summary>
        /// Reads one property from each instance of a management class and caches the first
        /// non-empty value in kWSOMuPZKS, guarded by NYEOUbYss2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string DBgOfj2y8C()
		{
			if (!NYEOUbYss2)
			{
				try
				{
					string sbSerial = string.Empty;
					ManagementClass mbs = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47374));
					ManagementObjectCollection queryCollection = mbs.GetInstances();

					foreach (ManagementObject mo in queryCollection)
					{
						if (sbSerial == string.Empty)
						{
							// The try around each instance means that a missing property or a null
							// Value, where ToString throws, skips only that instance.
							try
							{
								sbSerial = mo.Properties[(string)Grxcx8Yaqj5obwNat435(47430)].Value.ToString();
								if (sbSerial.Length != 0)
								{
									break;
								}
								sbSerial = string.Empty;
							}
							catch
							{
							}
						}
					}

					// If creating the class or listing its instances throws, this assignment is
					// skipped, but the flag below is still set.
					kWSOMuPZKS = sbSerial;
				}
				catch { }

				NYEOUbYss2 = true;
			}

			if ((string)kWSOMuPZKS == string.Empty)
			{
				kWSOMuPZKS = "";
			}
			return (string)kWSOMuPZKS;
		}

        /// <summary>
        /// Follows the same first-non-empty pattern, caching in MjYOYq16vP under sDOOsmiyUI. Here
        /// the assignment sits outside the try, so a failure still caches an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string J6JO6sHJxs()
		{
			if (!sDOOsmiyUI)
			{
				string sbCurrent = string.Empty;
				try
				{
					if (sbCurrent == string.Empty)
					{
						ManagementClass mbs = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47910));
						ManagementObjectCollection queryCollection = mbs.GetInstances();
						foreach (ManagementObject mo in queryCollection)
						{
							if (sbCurrent == string.Empty)
							{
								try
								{
									string sbSerial = mo.Properties[(string)Grxcx8Yaqj5obwNat435(47768)].Value.ToString();
									sbCurrent = sbSerial;
									if (sbCurrent.Length != 0)
									{
										break;
									}
									sbCurrent = string.Empty;
								}
								catch
								{
								}
							}
						}
					}
				}
				catch { }

				MjYOYq16vP = sbCurrent;
				sDOOsmiyUI = true;
			}

			if ((string)MjYOYq16vP == string.Empty)
			{
				MjYOYq16vP = "";
			}
			return (string)MjYOYq16vP;
		}

        /// <summary>
        /// Scans instances for one whose first property is non-null and true (cast to bool) and
        /// whose second property is non-null. The first match is cached in ko5OGn97SO under
        /// J2AOzYwnhZ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string BTHOnnPuCG()
		{
			if (!J2AOzYwnhZ)
			{
				try
				{
					string sbMacAddress = string.Empty;
					ManagementClass mc = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47952));
					ManagementObjectCollection queryCollection = mc.GetInstances();
					foreach (ManagementObject mo in queryCollection)
					{
						// The break is checked at the top of the next iteration, so the loop stops
						// as soon as a value is set.
						if (sbMacAddress != string.Empty)
						{
							break;
						}
						try
						{
							if (mo[(string)Grxcx8Yaqj5obwNat435(48022)] != null
								&& (bool)mo[(string)Grxcx8Yaqj5obwNat435(48022)]
								&& mo[(string)Grxcx8Yaqj5obwNat435(48044)] != null)
							{
								sbMacAddress = mo[(string)Grxcx8Yaqj5obwNat435(48044)].ToString();
								// The raw value is passed to pvLQaRYjkX5h2sKRPXyf together with
								// another string and an empty string.
								sbMacAddress = (string)pvLQaRYjkX5h2sKRPXyf(sbMacAddress, Grxcx8Yaqj5obwNat435(48068), "");
							}
						}
						catch
						{
						}
					}

					ko5OGn97SO = sbMacAddress;
				}
				catch { }

				J2AOzYwnhZ = true;
			}

			if ((string)ko5OGn97SO == string.Empty)
			{
				ko5OGn97SO = "";
			}
			return (string)ko5OGn97SO;
		}

        /// <summary>
        /// Prefers the result of f233vFYjEtf11M8fGIvp(). Only when that is empty does it fall back
        /// to the same instance scan as BTHOnnPuCG, and here the second property must also be
        /// non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string yNwOFRtbrf()
		{
			if (!RN9i0cTJvc)
			{
				try
				{
					string sbCurrent = (string)f233vFYjEtf11M8fGIvp();
					if (sbCurrent.Length == 0)
					{
						sbCurrent = string.Empty;
						ManagementClass mbs = new ManagementClass((string)Grxcx8Yaqj5obwNat435(47952));
						ManagementObjectCollection queryCollection = mbs.GetInstances();
						foreach (ManagementObject mo in queryCollection)
						{
							if (sbCurrent != string.Empty)
							{
								break;
							}
							try
							{
								if (mo[(string)Grxcx8Yaqj5obwNat435(48022)] != null
									&& (bool)mo[(string)Grxcx8Yaqj5obwNat435(48022)]
									&& mo[(string)Grxcx8Yaqj5obwNat435(48044)] != null
									&& mo[(string)Grxcx8Yaqj5obwNat435(48044)].ToString().Length > 0)
								{
									// Unlike BTHOnnPuCG, the value goes through
									// q2YTOiYjfCdQQsPK140h before the pvLQaRYjkX5h2sKRPXyf step.
									sbCurrent = (string)q2YTOiYjfCdQQsPK140h(mo[(string)Grxcx8Yaqj5obwNat435(48044)].ToString());
									sbCurrent = (string)pvLQaRYjkX5h2sKRPXyf(sbCurrent, Grxcx8Yaqj5obwNat435(48068), "");
								}
							}
							catch
							{
							}
						}
					}

					DnWi1ATGNY = sbCurrent;
				}
				catch { }

				RN9i0cTJvc = true;
			}

			if ((string)DnWi1ATGNY == string.Empty)
			{
				DnWi1ATGNY = "";
			}
			return (string)DnWi1ATGNY;
		}

        /// <summary>
        /// Passes the results of Ba4y1ZYj9FLTwKEKTZBk() and ot3PuyYjpuqLSYphb9ep() to
        /// qCv235Yjbu4wuwCycLL6, with the string at index 46186 as the middle argument, and caches
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string QnXOw88r21()
		{
			if (!qTliiAtVpE)
			{
				try
				{
					YoviO7e9iI = qCv235Yjbu4wuwCycLL6(Ba4y1ZYj9FLTwKEKTZBk(), Grxcx8Yaqj5obwNat435(46186), ot3PuyYjpuqLSYphb9ep());
				}
				catch { }

				qTliiAtVpE = true;
			}

			if ((string)YoviO7e9iI == string.Empty)
			{
				YoviO7e9iI = "";
			}
			return (string)YoviO7e9iI;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string Ey7OZHviZ2()
		{
			if (!r8HipuDBMB)
			{
				try
				{
					// The parts alternate value and separator. Values A, B and C with separator S
					// give [A, S, B, S, C], which is passed to o4V9EGYjRhiYgSbt5g8k.
					string[] parts = new string[5];
					parts[0] = (string)Ba4y1ZYj9FLTwKEKTZBk();
					parts[1] = (string)Grxcx8Yaqj5obwNat435(46186);
					parts[2] = (string)ot3PuyYjpuqLSYphb9ep();
					parts[3] = (string)Grxcx8Yaqj5obwNat435(46186);
					parts[4] = (string)a23sbTYjHyQZWCZPiB2n();

					zXWi76Ap6X = o4V9EGYjRhiYgSbt5g8k(parts);
				}
				catch { }

				r8HipuDBMB = true;
			}

			if ((string)zXWi76Ap6X == string.Empty)
			{
				zXWi76Ap6X = "";
			}
			return (string)zXWi76Ap6X;
		}

        /// <summary>
        /// This method has no try, so an exception from i9XYG6YjXl9NrLD9fPMp leaves ceei3PEO7C
        /// false and the next call tries again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string jQRO522xss()
		{
			if (!ceei3PEO7C)
			{
				acdiBm5M0Z = i9XYG6YjXl9NrLD9fPMp();
				ceei3PEO7C = true;
			}
			return (string)acdiBm5M0Z;
		}
		
    }
}
