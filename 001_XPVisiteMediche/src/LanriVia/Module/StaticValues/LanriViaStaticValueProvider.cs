/*
 * Collects machine details through WMI into one HardwareInfo record, hashes strings, and joins
 * identifier strings into machine IDs. GetHardwareInfoData queries three WMI classes in turn, adds
 * a HardwareComponent for each returned instance to the component list of a single HardwareInfo,
 * then writes that record through a StreamWriter into a memory buffer and returns its bytes. The
 * four hash methods share one path: they encode the string with GetEncoding, get an algorithm from
 * CreateSha256 and hash the bytes. They differ only in an optional transform before hashing and in
 * how the digest is returned.
 */
using System.IO;
using System.Management;
using System.Security.Cryptography;

namespace LanriVia.Module.StaticValues
{
    internal sealed partial class LanriViaStaticValueProvider
    {
        public byte[] GetHardwareInfoData()
        {
            HardwareInfo info = new HardwareInfo();

            // Each of the three blocks reads every instance of one WMI class and records a fixed
            // set of properties on a new component. The first and third blocks read three
            // properties and the second reads one, with the GetString(47242) property read in all
            // three.
            ManagementClass managementClass = new ManagementClass(GetString(47206));
            ManagementObjectCollection instances = managementClass.GetInstances();
            foreach (ManagementObject managementObject in instances)
            {
                HardwareComponent component = new HardwareComponent(GetString(47230));
                AddPropertyValue(component, managementObject, GetString(47242));
                AddPropertyValue(component, managementObject, GetString(47270));
                AddPropertyValue(component, managementObject, GetString(47288));
                GetComponents(info).Add(component);
            }

            managementClass = new ManagementClass(GetString(47326));
            instances = managementClass.GetInstances();
            foreach (ManagementObject managementObject in instances)
            {
                HardwareComponent component = new HardwareComponent(GetString(47360));
                AddPropertyValue(component, managementObject, GetString(47242));
                GetComponents(info).Add(component);
            }

            managementClass = new ManagementClass(GetString(47374));
            instances = managementClass.GetInstances();
            foreach (ManagementObject managementObject in instances)
            {
                HardwareComponent component = new HardwareComponent(GetString(47408));
                AddPropertyValue(component, managementObject, GetString(47242));
                AddPropertyValue(component, managementObject, GetString(10800));
                AddPropertyValue(component, managementObject, GetString(47430));
                GetComponents(info).Add(component);
            }

            // WriteHardwareInfo fills the memory stream through the writer, and the caller
            // receives the stream's contents as a new byte array.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            WriteHardwareInfo(info, writer);
            return stream.ToArray();
        }

        private static void AddPropertyValue(HardwareComponent component, ManagementObject source, string propertyName)
        {
            // A null property value is stored as an empty string, so each requested property
            // appears on the component even when WMI reports no value. The last argument passed to
            // SetComponentValue is empty in both branches.
            object value = source.Properties[propertyName].Value;
            if (value == null)
                SetComponentValue(component, propertyName, "", "");
            else
                SetComponentValue(component, propertyName, value.ToString(), "");
        }

        /// <summary>
        /// If constructing the platform SHA-256 provider throws, the exception is swallowed and
        /// callers get whatever CreateFallbackHashAlgorithm returns.
        /// </summary>
        private static HashAlgorithm CreateSha256()
        {
            HashAlgorithm algorithm = null;
            try
            {
                algorithm = new SHA256CryptoServiceProvider();
            }
            catch
            {
                algorithm = CreateFallbackHashAlgorithm();
            }
            return algorithm;
        }

        /// <summary>
        /// The argument is cast to string, so any other type throws InvalidCastException. The
        /// digest is rendered by FormatHash, whereas ComputeHashText uses FormatHashText for the
        /// same digest.
        /// </summary>
        public static string ComputeHashString(object text)
        {
            byte[] bytes = GetEncoding().GetBytes((string)text);
            HashAlgorithm algorithm = CreateSha256();
            byte[] hash = algorithm.ComputeHash(bytes);
            return FormatHash(hash);
        }

        /// <summary>
        /// Returns the digest array unformatted.
        /// </summary>
        public static byte[] ComputeHash(object text)
        {
            byte[] bytes = GetEncoding().GetBytes((string)text);
            HashAlgorithm algorithm = CreateSha256();
            return algorithm.ComputeHash(bytes);
        }

        public static byte[] ComputeTransformedHash(object text)
        {
            byte[] bytes = GetEncoding().GetBytes((string)text);
            // TransformBytes receives the encoded array before hashing, so this digest differs
            // from ComputeHash on the same text whenever the transform changes the bytes.
            TransformBytes(bytes);
            HashAlgorithm algorithm = CreateSha256();
            return algorithm.ComputeHash(bytes);
        }

        public static string ComputeHashText(object text)
        {
            byte[] bytes = GetEncoding().GetBytes((string)text);
            HashAlgorithm algorithm = CreateSha256();
            byte[] hash = algorithm.ComputeHash(bytes);
            return FormatHashText(hash);
        }

        public static void SaveHardwareInfo(object path)
        {
            HardwareInfo info = CreateHardwareInfo();
            byte[] data = SerializeHardwareInfo(info);
            // FileMode.Create replaces any existing file at the path with the serialized record.
            FileStream stream = new FileStream((string)path, FileMode.Create, FileAccess.ReadWrite);
            stream.Write(data, 0, data.Length);
            stream.Close();
        }

        /// <summary>
        /// Appends the selected identifiers in the fixed order first, second, third, fourth. A
        /// GetString(46186) separator goes before each later piece only when the result so far is
        /// non-empty. Example: useFirst false with useSecond and useThird true gives second +
        /// separator + third. If all flags are false, the result is an empty string.
        /// </summary>
        internal static string BuildMachineId(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string result = "";
            if (useFirst)
                result = GetFirstIdentifier();
            if (useSecond)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetSecondIdentifier();
            }
            if (useThird)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetThirdIdentifier();
            }
            if (useFourth)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetFourthIdentifier();
            }
            return result;
        }

        /// <summary>
        /// Follows the same joining rules as BuildMachineId, except that the first piece comes from
        /// GetAlternateFirstIdentifier.
        /// </summary>
        internal static string BuildAlternateMachineId(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string result = "";
            if (useFirst)
                result = GetAlternateFirstIdentifier();
            if (useSecond)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetSecondIdentifier();
            }
            if (useThird)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetThirdIdentifier();
            }
            if (useFourth)
            {
                if (result.Length > 0)
                    result += GetString(46186);
                result += GetFourthIdentifier();
            }
            return result;
        }
    }
}
