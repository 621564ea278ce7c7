/*
 * Gathers property values from WMI into one shared object and serializes it to bytes, or writes
 * that serialized form to a file. Four static methods convert an input object to bytes through the
 * same helper and hash them with SHA-256, falling back to a helper-supplied algorithm when the
 * SHA-256 provider can't be created. They differ only in an extra buffer step and in the form of
 * the result. Two more methods join up to four helper-supplied strings, putting a separator only
 * between parts.
 */
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W {
    internal sealed partial class jhWuqa56irHX3WgVSb {
        /// <summary>
        /// Fills one collector object from three WMI classes, in a fixed order, then serializes it.
        /// Each class contributes at most one entry, because the enumerator is advanced once and
        /// never looped. A class with no instances adds nothing, so the output can hold zero to
        /// three entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] B3RO0Z0PQw() {
            // Shared collector; every block below adds its entry to the list this object exposes,
            // so entry order follows block order.
            b3o82sI3xO4N4RHOHn hardwareInfo = new b3o82sI3xO4N4RHOHn();

            ManagementClass managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74562));
            ManagementObjectCollection instances = (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
            ManagementObjectCollection.ManagementObjectEnumerator firstEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)KwIqiHAITY8EDCafRdPI(instances);
            try {
                // The guard on the enumerator decides whether an object exists; only the first
                // instance is read even if WMI returns several.
                if (TUOyuxAInVEMFmhgOmEQ(firstEnumerator)) {
                    ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(firstEnumerator);
                    // Each entry is labelled with its own table string, so the three blocks'
                    // entries can be told apart after serialization.
                    sqdQKCkX48PiOv9LrC entry = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74586));

                    // A null property value is stored as an empty string rather than skipped, so
                    // every entry always carries the same property names. Example: a missing value
                    // yields (name, "", "") instead of no record at all.
                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");

                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74626))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74626), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74626), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74626))).ToString(), "");

                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74644))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74644), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74644), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74644))).ToString(), "");

                    // Appends the finished entry to the collector's list. It is only reached when
                    // an instance was found.
                    IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(hardwareInfo), entry);
                }
            }
            finally {
                // Releases the enumerator even if reading a property throws, so the WMI query
                // resources are not held until finalization.
                if (firstEnumerator != null)
                    cMjtgyAIJT1ELP1wagIn(firstEnumerator);
            }

            // Reuses the same locals for the second class. The previous enumerator is already
            // disposed by its finally block.
            managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74682));
            instances = (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
            ManagementObjectCollection.ManagementObjectEnumerator secondEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)KwIqiHAITY8EDCafRdPI(instances);
            try {
                if (TUOyuxAInVEMFmhgOmEQ(secondEnumerator)) {
                    ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(secondEnumerator);
                    sqdQKCkX48PiOv9LrC entry = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74716));

                    // This class contributes a single property, looked up by the same name key
                    // used first in the opening block.
                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");

                    IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(hardwareInfo), entry);
                }
            }
            finally {
                if (secondEnumerator != null)
                    cMjtgyAIJT1ELP1wagIn(secondEnumerator);
            }

            // The third class reads three properties. The first key is shared with the other
            // blocks.
            managementClass = new ManagementClass((string)gtAYF7AliUSCemwL2Al1(74730));
            instances = (ManagementObjectCollection)YRjIW0AI7dYYMNMUe5dG(managementClass);
            ManagementObjectCollection.ManagementObjectEnumerator thirdEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)KwIqiHAITY8EDCafRdPI(instances);
            try {
                if (TUOyuxAInVEMFmhgOmEQ(thirdEnumerator)) {
                    ManagementObject managementObject = (ManagementObject)kSpoCkAI4ZugcBy050kr(thirdEnumerator);
                    sqdQKCkX48PiOv9LrC entry = new sqdQKCkX48PiOv9LrC((string)gtAYF7AliUSCemwL2Al1(74764));

                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74598), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74598))).ToString(), "");

                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(788))) == null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(788), "", "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(788), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(788))).ToString(), "");

                    // The condition is inverted compared with the other checks, but the outcome
                    // matches: value text when present, empty string when null.
                    if (efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74786))) != null)
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74786), efqEIgAIE8vBSrovC8OI(iDx8RZAIDJOwx2FtOU9G(uTnyQKAImM41He2l3DC4(managementObject), gtAYF7AliUSCemwL2Al1(74786))).ToString(), "");
                    else
                        hrAqmGAIbUvVpP2JUYhh(entry, gtAYF7AliUSCemwL2Al1(74786), "", "");

                    IfbekpAIuSrY47oEV0Pu(PiIyJZAIjj0Q2vx315jp(hardwareInfo), entry);
                }
            }
            finally {
                if (thirdEnumerator != null)
                    cMjtgyAIJT1ELP1wagIn(thirdEnumerator);
            }

            // Serialization goes through a writer over an in-memory stream, and the stream's
            // contents become the returned byte array.
            MemoryStream memoryStream = new MemoryStream();
            StreamWriter streamWriter = new StreamWriter((Stream)memoryStream);
            NJ6G9FAIeVmKoZDK080f(hardwareInfo, streamWriter);
            return (byte[])aSnYU4AIKlCZ1fy5uTIn(memoryStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Ce6OOHgeoU(object obj) {
            // The input is turned into bytes by a helper, so the accepted object types depend on
            // that helper. Every hashing method below starts the same way.
            byte[] buffer = (byte[])KpT5ydAIGoZyLNfYYv0c(BtskC3AI2qmqNGPnnX2m(), obj);
            HashAlgorithm hashAlgorithm = null;
            try {
                // Creating the provider can throw on some systems. Any exception is swallowed and
                // the helper's algorithm is used instead, so hashing still proceeds.
                hashAlgorithm = new SHA256CryptoServiceProvider();
            }
            catch {
                hashAlgorithm = (HashAlgorithm)iKmpgrAIYAl3su1tnLrC();
            }

            byte[] bytes = (byte[])V28myVAIycbet14KdBTh(hashAlgorithm, buffer);
            // Returns the digest as text through a helper. y0fOpUerpV does the same hashing but
            // formats the digest with a different helper.
            return (string)GNhXTfAI90l3rKaMNSFT(bytes);
        }

        /// <summary>
        /// Same pipeline as Ce6OOHgeoU but returns the raw digest bytes, 32 when SHA-256 is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] K7FOiXPoMf(object obj) {
            byte[] buffer = (byte[])KpT5ydAIGoZyLNfYYv0c(BtskC3AI2qmqNGPnnX2m(), obj);
            HashAlgorithm hashAlgorithm = null;
            try {
                hashAlgorithm = new SHA256CryptoServiceProvider();
            }
            catch {
                hashAlgorithm = (HashAlgorithm)iKmpgrAIYAl3su1tnLrC();
            }

            return (byte[])V28myVAIycbet14KdBTh(hashAlgorithm, buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] YGkO7jqeVP(object obj) {
            byte[] buffer = (byte[])KpT5ydAIGoZyLNfYYv0c(BtskC3AI2qmqNGPnnX2m(), obj);
            // The buffer goes through a helper before hashing and the helper's result is
            // discarded, so any in-place change it makes becomes part of the hashed input. Only
            // this method adds that step.
            zyFbEoAIk3uFaN5yv52w(buffer);
            HashAlgorithm hashAlgorithm = null;
            try {
                hashAlgorithm = new SHA256CryptoServiceProvider();
            }
            catch {
                hashAlgorithm = (HashAlgorithm)iKmpgrAIYAl3su1tnLrC();
            }

            return (byte[])V28myVAIycbet14KdBTh(hashAlgorithm, buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string y0fOpUerpV(object obj) {
            byte[] buffer = (byte[])KpT5ydAIGoZyLNfYYv0c(BtskC3AI2qmqNGPnnX2m(), obj);
            HashAlgorithm hashAlgorithm = null;
            try {
                hashAlgorithm = new SHA256CryptoServiceProvider();
            }
            catch {
                hashAlgorithm = (HashAlgorithm)iKmpgrAIYAl3su1tnLrC();
            }

            byte[] bytes = (byte[])V28myVAIycbet14KdBTh(hashAlgorithm, buffer);
            return (string)wE7NdoAI38weTQLorr42(bytes);
        }

        /// <summary>
        /// The argument is cast to string and used as a file path, so a non-string input throws an
        /// InvalidCastException before any file is opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void mb3OBl8nBf(object obj) {
            b3o82sI3xO4N4RHOHn hardwareInfo = (b3o82sI3xO4N4RHOHn)botVk8AIMpPo2oxBhj7f();
            byte[] buffer = (byte[])Ipioy9AISqcVnCrADGdA(hardwareInfo);
            // FileMode.Create makes a new file or truncates an existing one, so earlier contents
            // are replaced rather than appended.
            FileStream fileStream = new FileStream((string)obj, FileMode.Create, FileAccess.ReadWrite);
            // Writes the whole buffer from offset zero in one call, then the stream is closed
            // through a helper.
            nnZWjbAIxTOcbqFFFtFB(fileStream, buffer, 0, buffer.Length);
            CABR1fAIhiWIhvVWG43f(fileStream);
        }

        /// <summary>
        /// Concatenates the selected parts in fixed order: first, second, third, fourth. With all
        /// flags false the result is the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string hEdO3py3mQ(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            if (includeFirst)
                text = (string)FCr7HiAIFbXbXIjWSks4();

            if (includeSecond) {
                // A separator is added only when text already has content, so the first non-empty
                // part never gets a leading separator. Example: flags false,true,true,false give
                // second + separator + third. If a selected part is empty, the next one gets no
                // separator either.
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, LGduaKAI8vNR0F8FDUUj());
            }

            if (includeThird) {
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, eDsWcuAIcNqip3TWLfQR());
            }

            if (includeFourth) {
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, OplrZFAIwG2LI70LwyGG());
            }

            return text;
        }

        /// <summary>
        /// Identical joining logic to hEdO3py3mQ. Only the source of the first part differs, and
        /// the second to fourth parts come from the same helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string bEEO2TQnoK(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            if (includeFirst)
                text = (string)rOeweSAIPRTKVv8kNotI();

            if (includeSecond) {
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, LGduaKAI8vNR0F8FDUUj());
            }

            if (includeThird) {
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, eDsWcuAIcNqip3TWLfQR());
            }

            if (includeFourth) {
                if (RhT7fDAlfZ5L9u7Ix3VI(text) > 0)
                    text = (string)i9cADqAlz16U6Q4uoJJe(text, gtAYF7AliUSCemwL2Al1(74812));
                text = (string)i9cADqAlz16U6Q4uoJJe(text, OplrZFAIwG2LI70LwyGG());
            }

            return text;
        }
    }
}
