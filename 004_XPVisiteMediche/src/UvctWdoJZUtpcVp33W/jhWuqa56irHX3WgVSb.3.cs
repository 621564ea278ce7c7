using System;
using System.Collections;
using System.Management;

namespace UvctWdoJZUtpcVp33W {
	internal sealed partial class jhWuqa56irHX3WgVSb {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static string GetProcessorId() {
			// The flag is set before the query, so an exception still marks the value as computed;
			// the catch stores "", so later calls return empty instead of retrying.
			if (!GOKOINfBvY) {
				GOKOINfBvY = true;
				try {
					string processorId = string.Empty;
					System.Management.ManagementClass processorClass = new System.Management.ManagementClass(
						("Select * from Win32_Pro" + "cessor"));
					System.Management.ManagementObjectCollection processors = processorClass.GetInstances();
					foreach (System.Management.ManagementObject processor in processors) {
						try {
							// Only the first acceptable id is kept. Once processorId is non-empty,
							// later instances are skipped, but an id blanked by the filters below
							// lets the next processor be tried.
							if (processorId == string.Empty) {
								if (processor.Properties["ProcessorId"] == null || processor.Properties["ProcessorId"].Value == null) {
									continue;
								}
								processorId = processor.Properties["ProcessorId"].Value.ToString();
								if (processorId.Length > 0 && processorId.IndexOf("BFEBFBFF000006FB") >= 0) {
									processorId = "";
								}
								if (processor.Properties["Version"] != null && processor.Properties["Version"].Value != null
									&& processor.Properties["Version"].Value.ToString().ToUpper().IndexOf("5.1.0.0") >= 0) {
									processorId = "";
								}
								if (processor.Properties["Manufacturer"] != null && processor.Properties["Manufacturer"].Value != null) {
									if (processor.Properties["Manufacturer"].Value.ToString() == "/12") {
										processorId = "";
									}
									if (processor.Properties["Manufacturer"].Value.ToString() == "12") {
										processorId = "";
									}
								}
							}
						} catch {
						}
					}
					if (processorId == string.Empty) {
						processorId = "";
					}
					vLyOvdCbHv = processorId;
					if (((string)vLyOvdCbHv).Length > 0) {
						// Keeps only the text after the last backslash, e.g. "A\B" becomes "B"; an
						// id without a backslash is unchanged.
						string[] parts = ((string)vLyOvdCbHv).Split('\\');
						vLyOvdCbHv = parts[parts.Length - 1];
					}
				} catch {
					vLyOvdCbHv = "";
				}
			}
			return (string)vLyOvdCbHv;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static string GetProcessorIdAlternate() {
			if (!gIjOJ5unCy) {
				gIjOJ5unCy = true;
				try {
					string processorId = string.Empty;
					System.Management.ManagementClass processorClass = new System.Management.ManagementClass(
						("Select * from Win32_Pro" + "cessor"));
					System.Management.ManagementObjectCollection processors = processorClass.GetInstances();
					foreach (System.Management.ManagementObject processor in processors) {
						try {
							if (processorId == string.Empty) {
								if (processor.Properties["ProcessorId"] == null || processor.Properties["ProcessorId"].Value == null) {
									continue;
								}
								processorId = processor.Properties["ProcessorId"].Value.ToString();
								// These are the same filters as in GetProcessorId but with no
								// Version check, so a processor rejected there only for its
								// Version is accepted here.
								if (processorId.Length > 0 && processorId.IndexOf("BFEBFBFF000006FB") >= 0) {
									processorId = "";
								}
								if (processor.Properties["Manufacturer"] != null && processor.Properties["Manufacturer"].Value != null) {
									if (processor.Properties["Manufacturer"].Value.ToString() == "/12") {
										processorId = "";
									}
									if (processor.Properties["Manufacturer"].Value.ToString() == "12") {
										processorId = "";
									}
								}
							}
						} catch {
						}
					}
					if (processorId == string.Empty) {
						processorId = "";
					}
					ADoOVkRtQu = processorId;
					if (((string)ADoOVkRtQu).Length > 0) {
						string[] parts = ((string)ADoOVkRtQu).Split('\\');
						ADoOVkRtQu = parts[parts.Length - 1];
					}
				} catch {
					ADoOVkRtQu = "";
				}
			}
			return (string)ADoOVkRtQu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static string GetBoardSerial() {
			// On a cached call the field is returned directly, while the first call's fall-through
			// paths return "" without storing it.
			if (bGROqPPEi3) {
				return (string)pkpOHTuy50;
			}
			bGROqPPEi3 = true;
			try {
				System.Collections.ArrayList products = new System.Collections.ArrayList();
				System.Management.ManagementObjectSearcher searcher
					= new System.Management.ManagementObjectSearcher(("SELECT * FROM Win" + "32_BaseBo" + "ard"));
				foreach (System.Management.ManagementObject board in searcher.Get()) {
					// A board is skipped entirely if it has no Product or Manufacturer, if its
					// Manufacturer is "12" or "/12", or if its Version is "Not Applicable".
					if (board["Product"] == null) {
						continue;
					}
					if (board["Manufacturer"] == null) {
						continue;
					}
					if (board["Manufacturer"].ToString() == "/12") {
						continue;
					}
					if (board["Manufacturer"].ToString() == "12") {
						continue;
					}
					if (board["Version"] != null && board["Version"].ToString() == "Not Applicable") {
						continue;
					}
					object serial = board["SerialNumber"];
					// A board whose serial is missing, blank, or starts with char 31 only
					// contributes its Product name to the fallback lookup. The first board with a
					// usable serial wins, and that serial is stored trimmed.
					if (serial == null || serial.ToString().Trim() == string.Empty || serial.ToString()[0] == (char)31) {
						products.Add(board["Product"].ToString());
						continue;
					}
					pkpOHTuy50 = serial.ToString().Trim();
					return (string)pkpOHTuy50;
				}
				searcher = new System.Management.ManagementObjectSearcher(("SELECT " + '*' + " FROM Win32_ComputerSyste" + "m"));
				System.Management.ManagementObjectCollection systems = searcher.Get();
				// For each saved Product, a computer-system entry whose Manufacturer equals it
				// supplies the serial with all spaces removed, e.g. " AB 12 " becomes "AB12".
				foreach (string product in products) {
					foreach (System.Management.ManagementObject system in systems) {
						if (system["Manufacturer"] == null) {
							continue;
						}
						string manufacturer = system["Manufacturer"].ToString();
						if (manufacturer != product) {
							continue;
						}
						object serial = system["SerialNumber"];
						// A null serial moves on to the next entry, while an empty serial or one
						// starting with char 31 ends the search for that product.
						if (serial == null) {
							continue;
						}
						if (serial.ToString() == string.Empty) {
							break;
						}
						if (serial.ToString()[0] == (char)31) {
							break;
						}
						pkpOHTuy50 = serial.ToString().Trim().Replace(" ", "");
						return (string)pkpOHTuy50;
					}
				}
			} catch {
				pkpOHTuy50 = "";
			}
			return "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static string GetCachedIdentifier() {
			// nWHoRVAW2ycMPm5ToRj3 runs only once; its result, or "" if it throws, is returned on
			// every later call.
			if (!V91OK7PPer) {
				V91OK7PPer = true;
				try {
					ejROQsWVmA = nWHoRVAW2ycMPm5ToRj3();
				} catch {
					ejROQsWVmA = "";
				}
			}
			return (string)ejROQsWVmA;
		}
	}
}
