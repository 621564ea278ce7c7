/*
 * Gathers machine identity data through WMI and converts bytes and dates to and from text. Two
 * cached getters compute a value once and keep it in shared static flag and text pairs. Two query
 * methods return the first non-empty value of a named property across the instances of one WMI
 * class. BuildHardwareReport copies properties from the first instance of each of three WMI
 * classes into LicenseRecord entries and registers them on a new CipherStream. The date helpers
 * pack a date into four bytes for HashToText, and rebuild a date from three-character groups after
 * running them through TransformStream.
 */
using System;
using System.IO;

namespace Licensing2 {
    internal sealed partial class CipherHelper {

        /// <summary>
        /// Lazily computes GetHostValue on the first call and sets StateFlag13, so later calls
        /// return the stored text without calling it again.
        /// </summary>
        private static string GetCachedPrimaryId() {
            if (!StateFlag13) {
                StateText13 = GetHostValue();
                StateFlag13 = true;
            }
            return (string)StateText13;
        }

        /// <summary>
        /// Walks every instance of the WMI class: a missing property or null value moves on to the
        /// next instance, as does an empty string, and the first non-empty value ends the loop. An
        /// exception from one instance is ignored and the loop continues. A failure creating the
        /// class or enumerating it returns "".
        /// </summary>
        private static string QueryFirstProperty() {
            try {
                string tmpStr = string.Empty;
                System.Management.ManagementClass mc = new System.Management.ManagementClass((string)ResolveIndexedValue(3218));
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc) {
                    try {
                        if (string.Equals(tmpStr, string.Empty)) {
                            System.Management.PropertyData property = mo.Properties[(string)ResolveIndexedValue(3134)];
                            if (property == null || property.Value == null)
                                continue;

                            tmpStr = property.Value.ToString();
                            if (tmpStr.Length != 0)
                                break;

                            tmpStr = string.Empty;
                        }
                    } catch {
                    }
                }

                if (string.Equals(tmpStr, string.Empty))
                    tmpStr = "";
                return tmpStr;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Same lazy pattern as GetCachedPrimaryId, but it stores GetRootValue in StateText14 and
        /// StateFlag14.
        /// </summary>
        private static string GetCachedSecondaryId() {
            if (!StateFlag14) {
                StateText14 = GetRootValue();
                StateFlag14 = true;
            }
            return (string)StateText14;
        }

        /// <summary>
        /// Queries the same WMI class as QueryFirstProperty with the same first-non-empty rule, but
        /// reads a different property.
        /// </summary>
        private static string QueryFirstPropertyAlternate() {
            try {
                string tmpStr = string.Empty;
                System.Management.ManagementClass mc = new System.Management.ManagementClass((string)ResolveIndexedValue(3218));
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc) {
                    try {
                        if (string.Equals(tmpStr, string.Empty)) {
                            System.Management.PropertyData property = mo.Properties[(string)ResolveIndexedValue(3678)];
                            if (property == null || property.Value == null)
                                continue;

                            tmpStr = property.Value.ToString();
                            if (tmpStr.Length != 0)
                                break;

                            tmpStr = string.Empty;
                        }
                    } catch {
                    }
                }

                if (string.Equals(tmpStr, string.Empty))
                    tmpStr = "";
                return tmpStr;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// A null property value is stored as an empty string, so the setting is always written.
        /// The third argument to ApplySetting is always "". An exception from the property lookup
        /// is not caught here and reaches the caller.
        /// </summary>
        private static void ApplyPropertyValue(LicenseRecord record, System.Management.ManagementObject mo, int nameIndex) {
            object value = mo.Properties[(string)ResolveIndexedValue(nameIndex)].Value;
            if (value == null)
                ApplySetting(record, ResolveIndexedValue(nameIndex), "", "");
            else
                ApplySetting(record, ResolveIndexedValue(nameIndex), value.ToString(), "");
        }

        /// <summary>
        /// Each of the three WMI sections has its own try block, so a failure drops only that
        /// section's record. The report therefore holds between zero and three records.
        /// </summary>
        internal static CipherStream BuildHardwareReport() {
            CipherStream report = new CipherStream();
            System.Management.ManagementClass mc = null;
            System.Management.ManagementObjectCollection moc = null;

            try {
                mc = new System.Management.ManagementClass((string)ResolveIndexedValue(3098));
                moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc) {
                    LicenseRecord record = new LicenseRecord((string)ResolveIndexedValue(3122));
                    ApplyPropertyValue(record, mo, 3134);
                    ApplyPropertyValue(record, mo, 3162);
                    ApplyPropertyValue(record, mo, 3180);
                    RegisterHandler(GetPendingResult(report), record);
                    // Only the first instance is used, so each class adds at most one record.
                    break;
                }
            } catch {
            }

            try {
                // This is the same WMI class that QueryFirstProperty and
                // QueryFirstPropertyAlternate read.
                mc = new System.Management.ManagementClass((string)ResolveIndexedValue(3218));
                moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc) {
                    LicenseRecord record = new LicenseRecord((string)ResolveIndexedValue(3252));
                    ApplyPropertyValue(record, mo, 3134);
                    RegisterHandler(GetPendingResult(report), record);
                    break;
                }
            } catch {
            }

            try {
                mc = new System.Management.ManagementClass((string)ResolveIndexedValue(3266));
                moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc) {
                    LicenseRecord record = new LicenseRecord((string)ResolveIndexedValue(3300));
                    ApplyPropertyValue(record, mo, 3134);
                    ApplyPropertyValue(record, mo, 3322);
                    ApplyPropertyValue(record, mo, 3334);
                    RegisterHandler(GetPendingResult(report), record);
                    break;
                }
            } catch {
            }

            return report;
        }

        /// <summary>
        /// Formats each byte with the resolved format string and appends the results in order with
        /// no separator. An empty array gives "".
        /// </summary>
        public string ToHexString() {
            byte[] bytes = B3RO0Z0PQw();
            string text = "";

            for (int index = 0; index < bytes.Length; index++) {
                text = (string)ConcatStrings(text, bytes[index].ToString((string)ResolveIndexedValue(4002)));
            }

            return text;
        }

        /// <summary>
        /// The year is formatted once per byte. The first two characters become byte 0 and the next
        /// two become byte 1. Month and day are stored directly, so 7 July 9 gives bytes 7 and 9.
        /// </summary>
        public static string EncodeDateAsString(DateTime date) {
            byte[] dateBytes = new byte[4];

            dateBytes[0] = StringToByte(SubstringAt(date.Year.ToString((string)ResolveIndexedValue(4010)), 0, 2));

            dateBytes[1] = StringToByte(SubstringAt(date.Year.ToString((string)ResolveIndexedValue(4010)), 2, 2));

            dateBytes[2] = IntToByte(date.Month);

            dateBytes[3] = IntToByte(date.Day);

            return (string)HashToText(dateBytes);
        }

        /// <summary>
        /// Reads the input as consecutive three-character groups, each parsed to one byte. Any
        /// characters left after the last full group are ignored, so a 12-character input gives 4
        /// bytes and a 13-character input also gives 4.
        /// </summary>
        public static DateTime DecodeDate(object encoded) {
            byte[] dateBytes = new byte[GetLength(encoded) / 3];

            for (int index = 0; index < GetLength(encoded) / 3; index++) {
                dateBytes[index] = StringToByte(SubstringAt(encoded, index * 3, 3));
            }

            MemoryStream stream = new MemoryStream();

            WriteStream(stream, dateBytes, 0, dateBytes.Length);

            // The stream is rewound so TransformStream reads from the start of the bytes just
            // written.
            SetStreamPosition(stream, 0L);

            CipherHelper cipher = new CipherHelper();

            dateBytes = (byte[])TransformStream(cipher, stream, true);

            // The year is rebuilt by joining the formatted text of the first two transformed
            // bytes. An output shorter than four bytes throws, as does a month or day out of
            // range.
            return new DateTime(StringToInt(ConcatStrings(dateBytes[0].ToString((string)ResolveIndexedValue(4018)), dateBytes[1].ToString((string)ResolveIndexedValue(4018)))), (int)dateBytes[2], (int)dateBytes[3]);
        }

        public static string BytesToHexString(object bytes) {
            string text = "";

            // The object must be a byte array, because the indexing cast throws for any other
            // array type.
            for (int index = 0; index < ((Array)bytes).Length; index++) {
                text = (string)ConcatStrings(text, ((byte[])bytes)[index].ToString((string)ResolveIndexedValue(4002)));
            }

            return text;
        }

        public static string CompressToString(object bytes) {
            MemoryStream stream = new MemoryStream();

            // Copies every element of the array into the stream before it is rewound and
            // transformed.
            WriteStream(stream, bytes, 0, ((Array)bytes).Length);

            SetStreamPosition(stream, 0L);

            CipherHelper cipher = new CipherHelper();

            // Returns the GetDecodedValue result for what TransformStreamB produces from the whole
            // buffer.
            return (string)GetDecodedValue(TransformStreamB(cipher, stream, true));
        }
    }
}
