/*
 * Computes identifier strings from local machine data and stores them in this nested class's
 * static fields. bWniwOdfWt runs its body once, guarded by G56iTDr1HZ. It fills GGKiRNhlac and
 * Q9uiy6QLGK, adds entries from a stored key and WMI instances to CiLiXxvhRi, and adds entries
 * from three helper values and two WMI queries to BBEiSLy6vx. Every source value is reduced the
 * same way: it is turned into a byte array, bytes 3 and 11 are formatted and concatenated, and the
 * result is transformed. sfyiZ4Naq9 separately builds a five-group string and caches it in
 * FfUi5vpvys. The static constructor creates the empty lists these methods rely on.
 */
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;

namespace UvctWdoJZUtpcVp33W {
	internal sealed partial class jhWuqa56irHX3WgVSb {
		internal partial class hTWYV7P7VJXHUvMv3I {
			/// <summary>
			/// Fills the identifier fields and lists on the first call; later calls return at once.
			/// The flag is set before any work is done, so if the unguarded steps for the two
			/// scalar fields throw, the method will not run again. Each later source sits in its
			/// own try block, so a failing source is skipped while earlier results are kept.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void bWniwOdfWt() {
				if (G56iTDr1HZ) {
					return;
				}
				G56iTDr1HZ = true;
				// The array needs at least 12 elements for indexes 3 and 11. With the format from
				// id 47456, two bytes become a short string; for example, bytes at indexes 3 and
				// 11 give two formatted parts that are joined in that order.
				byte[] firstHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), qYeDGDYnqNc3kL5CAxUk()));
				GGKiRNhlac = firstHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
				GGKiRNhlac = RSmdy7Yn5VJmP1BS9vfn(GGKiRNhlac, firstHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
				GGKiRNhlac = jpkLX1YnUQNFAPOnt9OG(GGKiRNhlac);
				byte[] secondHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), w7TQLkYnhFtuIM86er2H()));
				Q9uiy6QLGK = secondHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
				Q9uiy6QLGK = RSmdy7Yn5VJmP1BS9vfn(Q9uiy6QLGK, secondHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
				Q9uiy6QLGK = jpkLX1YnUQNFAPOnt9OG(Q9uiy6QLGK);

				try {
					string storedKey = (string)DHob82Ynw5HINpTVdapQ();
					// A stored key is used only when it is non-null, exactly 12 characters long
					// and passes the check against string 48170. Any other key is ignored without
					// an error.
					if (storedKey != null && DWs5XXYnW6lHMIvI3Gda(storedKey) == 12 && CD2JQEYnfs76kQAE224G(storedKey, sZ0qcKYnobf25DgliamG(48170))) {
						byte[] storedHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), storedKey));
						string entry = storedHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
						entry = (string)RSmdy7Yn5VJmP1BS9vfn(entry, storedHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
						entry = (string)jpkLX1YnUQNFAPOnt9OG(entry);
						// An entry is appended only when this check on the list returns false, so
						// the list is not extended when the check reports the entry as present.
						if (!gTKayhYnGVrkxZ8wjO2P(CiLiXxvhRi, entry)) {
							OMaYWJYn37GGfhOHpteR(CiLiXxvhRi, entry);
						}
					}
				} catch {
				}

				try {
					ManagementClass managementClass = new ManagementClass((string)sZ0qcKYnobf25DgliamG(47952));
					// Any failure in reading the instances of this class is swallowed by the outer
					// catch, leaving CiLiXxvhRi with whatever it already holds.
					ManagementObjectCollection instances = (ManagementObjectCollection)kZKoZBYnyDc1yVXyU5VV(managementClass);
					ManagementObjectCollection.ManagementObjectEnumerator instanceEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)dGxfwQYnkHQTNLRuHZkB(instances);
					try {
						while (zVYm74YnuR7JkT2KSb47(instanceEnumerator)) {
							ManagementObject managementObject = (ManagementObject)Mgsb1oYn8AiF7eyOawgN(instanceEnumerator);
							try {
								// Each instance is read inside its own try block, so one bad
								// object does not end the loop over the remaining objects.
								if (QF5pjXYnIqg8LxGPCFKr(managementObject, sZ0qcKYnobf25DgliamG(48044)) != null) {
									// The property value is transformed first, and then every
									// occurrence of string 48068 is replaced with an empty string.
									// After that, the same 12-character rule used for the stored
									// key applies.
									string serial = (string)KxiiYTYnBjRiGdSdxhiZ(jpkLX1YnUQNFAPOnt9OG(QF5pjXYnIqg8LxGPCFKr(managementObject, sZ0qcKYnobf25DgliamG(48044)).ToString()), sZ0qcKYnobf25DgliamG(48068), "");
									if (DWs5XXYnW6lHMIvI3Gda(serial) == 12 && CD2JQEYnfs76kQAE224G(serial, sZ0qcKYnobf25DgliamG(48170))) {
										byte[] serialHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), serial));
										string entry = serialHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
										entry = (string)RSmdy7Yn5VJmP1BS9vfn(entry, serialHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
										entry = (string)jpkLX1YnUQNFAPOnt9OG(entry);
										if (!gTKayhYnGVrkxZ8wjO2P(CiLiXxvhRi, entry)) {
											OMaYWJYn37GGfhOHpteR(CiLiXxvhRi, entry);
										}
									}
								}
							} catch {
							}
						}
					} finally {
						// The enumerator is released in the finally block even when iterating or
						// reading a property throws.
						if (instanceEnumerator != null) {
							h8ylIqYnEksHGQaLCtln(instanceEnumerator);
						}
					}
				} catch {
				}

				try {
					// Three helper values go through the byte-3 and byte-11 reduction and are
					// added to BBEiSLy6vx. A failure in any of them skips the remaining helpers
					// and both WMI queries, because they all share this try block.
					byte[] array4 = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), MCIoJJYn9shYvyy95I7X()));
					string s = array4[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
					s = (string)RSmdy7Yn5VJmP1BS9vfn(s, array4[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
					s = (string)jpkLX1YnUQNFAPOnt9OG(s);
					if (!gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, s)) {
						OMaYWJYn37GGfhOHpteR(BBEiSLy6vx, s);
					}
					byte[] array5 = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), wAj9EPYnpkysIpTHhMBu()));
					string text4 = array5[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
					text4 = (string)RSmdy7Yn5VJmP1BS9vfn(text4, array5[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
					text4 = (string)jpkLX1YnUQNFAPOnt9OG(text4);
					if (!gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, text4)) {
						OMaYWJYn37GGfhOHpteR(BBEiSLy6vx, text4);
					}
					byte[] array6 = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), iCCPsNYnHMM0Jrxyq9S3()));
					string text5 = array6[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
					text5 = (string)RSmdy7Yn5VJmP1BS9vfn(text5, array6[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
					text5 = (string)jpkLX1YnUQNFAPOnt9OG(text5);
					if (!gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, text5)) {
						OMaYWJYn37GGfhOHpteR(BBEiSLy6vx, text5);
					}
					try {
						ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)sZ0qcKYnobf25DgliamG(47652));
						ManagementObjectCollection.ManagementObjectEnumerator adapterEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)dGxfwQYnkHQTNLRuHZkB(QoMS99YnR1xOOuOR5Hgw(searcher));
						try {
							// An object contributes an entry only after every filter passes:
							// properties 47714 and 47600 are present, 47600 passes both checks,
							// 47556 does not match 47734, and 47768 has a non-empty transformed
							// value whose first character is not the one returned for 31.
							while (zVYm74YnuR7JkT2KSb47(adapterEnumerator)) {
								ManagementObject adapter = (ManagementObject)Mgsb1oYn8AiF7eyOawgN(adapterEnumerator);
								if (QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47714)) == null) {
									continue;
								}
								if (QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47600)) == null) {
									continue;
								}
								if (!CD2JQEYnfs76kQAE224G(QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47600)).ToString(), sZ0qcKYnobf25DgliamG(47630))) {
									continue;
								}
								if (!CD2JQEYnfs76kQAE224G(QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47600)).ToString(), sZ0qcKYnobf25DgliamG(47640))) {
									continue;
								}
								bool include = true;
								if (QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47556)) != null && e3RmNGYnXXcueqLW7p6L(QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47556)).ToString(), sZ0qcKYnobf25DgliamG(47734))) {
									include = false;
								}
								if (!include) {
									continue;
								}
								if (QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47768)) == null) {
									continue;
								}
								object address = QF5pjXYnIqg8LxGPCFKr(adapter, sZ0qcKYnobf25DgliamG(47768));
								if (address == null) {
									continue;
								}
								if (e3RmNGYnXXcueqLW7p6L(raqSBWYnMNaHeBlcw3dn(address.ToString()), string.Empty)) {
									continue;
								}
								// The first character is read at index 0. That is safe here only
								// because the empty case was rejected just before.
								if (cj04WWYnQM59kA49aKM6(address.ToString(), 0) == Rmd9bPYnmEcRMuk3NhJZ(31)) {
									continue;
								}
								// A value whose transformed form has length zero is skipped, so an
								// empty string never reaches the reduction.
								string entry = (string)raqSBWYnMNaHeBlcw3dn(address.ToString());
								if (DWs5XXYnW6lHMIvI3Gda(entry) <= 0) {
									continue;
								}
								byte[] addressHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), entry));
								entry = addressHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
								entry = (string)RSmdy7Yn5VJmP1BS9vfn(entry, addressHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
								entry = (string)jpkLX1YnUQNFAPOnt9OG(entry);
								if (gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, entry)) {
									continue;
								}
								OMaYWJYn37GGfhOHpteR(BBEiSLy6vx, entry);
							}
						} finally {
							if (adapterEnumerator != null) {
								h8ylIqYnEksHGQaLCtln(adapterEnumerator);
							}
						}
						// The second query reuses the searcher variable. It filters the same way
						// on property 47768, but it also removes every occurrence of string 45742
						// before the length check.
						searcher = new ManagementObjectSearcher((string)sZ0qcKYnobf25DgliamG(47796));
						ManagementObjectCollection results = (ManagementObjectCollection)QoMS99YnR1xOOuOR5Hgw(searcher);
						ManagementObjectCollection.ManagementObjectEnumerator resultEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)dGxfwQYnkHQTNLRuHZkB(results);
						try {
							while (zVYm74YnuR7JkT2KSb47(resultEnumerator)) {
								ManagementObject result = (ManagementObject)Mgsb1oYn8AiF7eyOawgN(resultEnumerator);
								if (QF5pjXYnIqg8LxGPCFKr(result, sZ0qcKYnobf25DgliamG(47768)) == null) {
									continue;
								}
								object address = QF5pjXYnIqg8LxGPCFKr(result, sZ0qcKYnobf25DgliamG(47768));
								if (address == null) {
									continue;
								}
								if (e3RmNGYnXXcueqLW7p6L(address.ToString(), string.Empty)) {
									continue;
								}
								if (cj04WWYnQM59kA49aKM6(address.ToString(), 0) == Rmd9bPYnmEcRMuk3NhJZ(31)) {
									continue;
								}
								// On this path, the empty test runs on the raw string before the
								// transform, while the removal happens after it.
								string entry = (string)KxiiYTYnBjRiGdSdxhiZ(raqSBWYnMNaHeBlcw3dn(address.ToString()), sZ0qcKYnobf25DgliamG(45742), "");
								if (DWs5XXYnW6lHMIvI3Gda(entry) <= 0) {
									continue;
								}
								byte[] addressHash = (byte[])MdaEk0YnSgqApW9gHtCc(ygUjqoYnvUioyy8tq0sg(MI5DgOYnieZYRqRLFPb3(), entry));
								entry = addressHash[3].ToString((string)sZ0qcKYnobf25DgliamG(47456));
								entry = (string)RSmdy7Yn5VJmP1BS9vfn(entry, addressHash[11].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
								entry = (string)jpkLX1YnUQNFAPOnt9OG(entry);
								if (gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, entry)) {
									continue;
								}
								OMaYWJYn37GGfhOHpteR(BBEiSLy6vx, entry);
							}
						} finally {
							if (resultEnumerator != null) {
								h8ylIqYnEksHGQaLCtln(resultEnumerator);
							}
						}
					} catch {
					}
				} catch {
				}
			}

			/// <summary>
			/// Returns the cached FfUi5vpvys when it is non-empty. Otherwise it builds the string
			/// once and caches it. A failure caches the fallback string 48198 instead, so that
			/// fallback is also returned on later calls without another attempt.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string sfyiZ4Naq9() {
				if (DWs5XXYnW6lHMIvI3Gda(FfUi5vpvys) > 0) {
					return (string)FfUi5vpvys;
				}
				try {
					string text = (string)fEUDGfYnZMmtgq5psSIS(true, true, true, false);
					byte[] array = (byte[])GK32yGYn0i9LeirCm7aV(text);
					DXIAhxYn6A4X6kacfv9r();
					// The helper call runs between the two conversions of the same text, so the
					// two byte arrays can be produced under different conditions.
					byte[] array2 = (byte[])NM5TYgYnAfGGBrXgLtq2(text);
					text = "";
					// The bytes of array2 are formatted and appended before the bytes of array, so
					// their order in the text is the reverse of the order in which they were
					// computed.
					for (int i = 0; i < array2.Length; i++) {
						text = (string)RSmdy7Yn5VJmP1BS9vfn(text, array2[i].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
					}
					for (int j = 0; j < array.Length; j++) {
						text = (string)RSmdy7Yn5VJmP1BS9vfn(text, array[j].ToString((string)sZ0qcKYnobf25DgliamG(47456)));
					}
					// The text is cut to 20 characters. If it is shorter, this call can throw, and
					// the catch stores the fallback.
					text = (string)VkbYoXYna2AnALbaCYJY(text, 0, 20);
					// The 20 characters are split into five groups of four, with separator 46186
					// placed between them. For example, characters 0-3, 4-7, 8-11, 12-15 and 16-19
					// become group separator group separator and so on.
					string[] value = new string[9];
					value[0] = (string)VkbYoXYna2AnALbaCYJY(text, 0, 4);
					value[1] = (string)sZ0qcKYnobf25DgliamG(46186);
					value[2] = (string)VkbYoXYna2AnALbaCYJY(text, 4, 4);
					value[3] = (string)sZ0qcKYnobf25DgliamG(46186);
					value[4] = (string)VkbYoXYna2AnALbaCYJY(text, 8, 4);
					value[5] = (string)sZ0qcKYnobf25DgliamG(46186);
					value[6] = (string)VkbYoXYna2AnALbaCYJY(text, 12, 4);
					value[7] = (string)sZ0qcKYnobf25DgliamG(46186);
					value[8] = (string)VkbYoXYna2AnALbaCYJY(text, 16, 4);
					text = (string)bw9bTfYnjtSjjTLTulrh(value);
					FfUi5vpvys = text;
				} catch {
					FfUi5vpvys = sZ0qcKYnobf25DgliamG(48198);
				}
				return (string)FfUi5vpvys;
			}

			/// <summary>
			/// Calls YeLJB1Yn2gBI6gBygrts before any field is set, then gives every field its
			/// starting value. G56iTDr1HZ starts as false so that the first bWniwOdfWt call does
			/// its work, and the two lists start empty.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static hTWYV7P7VJXHUvMv3I() {
				YeLJB1Yn2gBI6gBygrts();
				FfUi5vpvys = "";
				G5Miov8yNS = true;
				L6iiPZVe3O = true;
				YtBiWqwA6g = true;
				MRgiNYXTVM = false;
				GGKiRNhlac = "";
				Q9uiy6QLGK = "";
				CiLiXxvhRi = new ArrayList();
				BBEiSLy6vx = new ArrayList();
				G56iTDr1HZ = false;
			}

			/// <summary>
			/// Forwards an integer id to an outside lookup and returns its object result. Callers
			/// cast that result to string wherever text is needed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object sZ0qcKYnobf25DgliamG(int id) {
				return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
			}

			/// <summary>
			/// Passes the four flags to jhWuqa56irHX3WgVSb.hEdO3py3mQ unchanged and in the same
			/// order. sfyiZ4Naq9 calls it with the first three set to true and the fourth set to
			/// false.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object fEUDGfYnZMmtgq5psSIS(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
				return jhWuqa56irHX3WgVSb.hEdO3py3mQ(includeFirst, includeSecond, includeThird, includeFourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GK32yGYn0i9LeirCm7aV(object value) {
				return jhWuqa56irHX3WgVSb.K7FOiXPoMf(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DXIAhxYn6A4X6kacfv9r() {
				jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.BjEpauRafu();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object NM5TYgYnAfGGBrXgLtq2(object value) {
				return jhWuqa56irHX3WgVSb.a4RaXtjcNqgqhoxjoD.VXTpCVUoXC(value);
			}

			/// <summary>
			/// Both arguments are cast to string, so a non-string argument throws
			/// InvalidCastException. string.Concat treats a null string as empty.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RSmdy7Yn5VJmP1BS9vfn(object first, object second) {
				return string.Concat((string)first, (string)second);
			}
		}
	}
}
