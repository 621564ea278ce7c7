/*
 * Holds process-wide licensing state in static fields, each reached through a Read/Write method
 * pair, and hands license bytes, stored license text and license comparisons on to
 * AppLicenseProvider. The static constructor calls the bootstrapper first, then fills the key and
 * hardware-id fields from lookup index 8132, sets every flag false, the counters to zero or one,
 * the edition to Trial_Days and the install date to the current local time. ProcessLicenseState
 * later puts the same defaults back, except for licenseKey and installDate. License bytes arrive
 * either from a caller or from LoadLicenseFile, which reads a whole file first, and null or empty
 * input becomes a single zero byte before it is passed on.
 */
using System;
using System.Management;
using System.Security.Cryptography;

namespace TrialLicensing
{
    class LicenseManager2
    {
        static LicenseManager2()
        {
            // Prime runs before any field is set, so the lookup below happens after the
            // bootstrapper has started.
            InitializeLicenseSubsystem();
            // Both fields take the result of the same lookup index. The value is stored untyped
            // and only cast to string in ReadLicenseKey and ReadHardwareId, so a result that is
            // not a string fails there with InvalidCastException, not here.
            licenseKey = FetchHardwareRecord(8132);
            hardwareId = FetchHardwareRecord(8132);
            failureCount = 0;
            retryCount = 0;

            activated = false;
            licenseChecked = false;
            firstRun = false;
            timerRunning = false;
            expired = false;
            trialActive = false;

            // DateTime.Now gives local time, so installDate follows the machine's clock and time
            // zone.
            installDate = GetCurrentTime();

            activationLog = new System.Collections.SortedList();
            // An empty array rather than null, so ReadLicenseData returns a usable zero-length
            // array before any write.
            licenseData = new byte[] { };

            stateCode = 1;

            trialDaysLeft = 1;
            attemptCount = 0;

            licenseEdition = Licensing.LicenseLimitKind.Trial_Days;
        }

        static internal object FetchHardwareRecord(int index)
        {
            // The index is passed through unchanged, and the caller casts the result to whatever
            // type it needs.
            return ObjectHelpers.LocalizedStrings.ol99ukmDA(index);
        }
        static internal System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }
        static internal bool ConfirmTrue()
        {
            return true;
        }
        static internal bool ConfirmFalse()
        {
            return false;
        }
        /// <summary>
        /// Both arguments must be delegates or null, otherwise the cast throws. Delegate.Combine
        /// returns the other argument when one is null, and null when both are.
        /// </summary>
        static internal object CombineHandlers(object source, object value)
        {
            return System.Delegate.Combine((System.Delegate)source, (System.Delegate)value);
        }
        static internal object RemoveHandler(object source, object value)
        {
            // Removes the last occurrence of value's invocation list from source. The result is
            // null when nothing remains.
            return System.Delegate.Remove((System.Delegate)source, (System.Delegate)value);
        }
        static internal object ReadLicenseFromStore()
        {
            return sBfdEd01py3mQ0EETQn.AppLicenseProvider.mnXVjhLkuzfP();
        }
        static internal bool CompareLicenseObjects(object first, object second)
        {
            return sBfdEd01py3mQ0EETQn.AppLicenseProvider.ZrRNvHlikiwq(first, second);
        }
        static internal bool CheckLicenseObject(object value)
        {
            return sBfdEd01py3mQ0EETQn.AppLicenseProvider.goi348hf283zrnAR(value);
        }
        static internal long GetStreamLength(object stream)
        {
            return ((System.IO.Stream)stream).Length;
        }
        static internal int ReadStreamBytes(object stream, object buffer, int offset, int count)
        {
            // Stream.Read may return fewer bytes than count, so the return value is the number
            // actually copied into buffer.
            return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
        }
        static internal void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }
        static internal void ApplyLicenseBytes(object license)
        {
            ProcessLicenseBytes(license);
        }
        static internal object CheckActivationFlags(bool first, bool second, bool third, bool fourth)
        {
            // The flags reach ComposeHashTextReversed in exactly the order given.
            // BuildLicenseString is the method that reorders them.
            return Licensing2.CipherHelper.ComposeHashTextReversed(first, second, third, fourth);
        }
        static internal void InitializeLicenseSubsystem()
        {
            Startup.Bootstrapper.Prime();
        }

        /// <summary>
        /// The Read/Write pairs below do no checks. Any caller can overwrite the state, and the new
        /// value lasts for the life of the process.
        /// </summary>
        private static bool activated;
        public static bool ReadActivated()
        {
            return activated;
        }
        public static void WriteActivated(bool value)
        {
            activated = value;
        }
        private static bool licenseChecked;
        public static bool ReadLicenseChecked()
        {
            return licenseChecked;
        }
        public static void WriteLicenseChecked(bool value)
        {
            licenseChecked = value;
        }
        private static bool firstRun;
        public static bool ReadFirstRun()
        {
            return firstRun;
        }
        public static void WriteFirstRun(bool value)
        {
            firstRun = value;
        }
        private static bool timerRunning;
        public static bool ReadTimerRunning()
        {
            return timerRunning;
        }
        public static void WriteTimerRunning(bool value)
        {
            timerRunning = value;
        }
        private static bool expired;
        public static bool ReadExpired()
        {
            return expired;
        }
        public static void WriteExpired(bool value)
        {
            expired = value;
        }
        private static bool trialActive;
        public static bool ReadTrialActive()
        {
            return trialActive;
        }
        public static void WriteTrialActive(bool value)
        {
            trialActive = value;
        }
        private static int failureCount;
        public static int ReadFailureCount()
        {
            return failureCount;
        }
        public static void WriteFailureCount(int value)
        {
            failureCount = value;
        }
        private static int retryCount;
        public static int ReadRetryCount()
        {
            return retryCount;
        }
        public static void WriteRetryCount(int value)
        {
            retryCount = value;
        }
        private static int stateCode;
        public static int ReadStateCode()
        {
            return stateCode;
        }
        public static void WriteStateCode(int value)
        {
            stateCode = value;
        }
        private static int trialDaysLeft;
        public static int ReadTrialDaysLeft()
        {
            return trialDaysLeft;
        }
        public static void WriteTrialDaysLeft(int value)
        {
            trialDaysLeft = value;
        }
        private static int attemptCount;
        public static int ReadAttemptCount()
        {
            return attemptCount;
        }
        public static void WriteAttemptCount(int value)
        {
            attemptCount = value;
        }
        private static Licensing.LicenseLimitKind licenseEdition;
        public static Licensing.LicenseLimitKind ReadLicenseEdition()
        {
            return licenseEdition;
        }
        public static void WriteLicenseEdition(Licensing.LicenseLimitKind value)
        {
            licenseEdition = value;
        }

        private static System.DateTime installDate;
        /// <summary>
        /// These three are typed as object, so a Write method accepts anything. The matching Read
        /// method then throws InvalidCastException if the stored value is not a SortedList, byte[]
        /// or string.
        /// </summary>
        private static object activationLog;
        private static object licenseData;

        private static object licenseKey;
        private static object hardwareId;

        public static byte[] ReadLicenseData()
        {
            return (byte[])licenseData;
        }
        public static void WriteLicenseData(object value)
        {
            licenseData = value;
        }
        public static System.DateTime ReadInstallDate()
        {
            return installDate;
        }
        public static void WriteInstallDate(System.DateTime value)
        {
            installDate = value;
        }
        public static System.Collections.SortedList ReadActivationLog()
        {
            return (System.Collections.SortedList)activationLog;
        }
        public static void WriteActivationLog(object value)
        {
            activationLog = value;
        }
        public static string ReadLicenseKey()
        {
            return (string)licenseKey;
        }
        public static void WriteLicenseKey(object value)
        {
            licenseKey = value;
        }
        public static string ReadHardwareId()
        {
            return (string)hardwareId;
        }
        public static void WriteHardwareId(object value)
        {
            hardwareId = value;
        }

        /// <summary>
        /// Restores the constructor's defaults without calling the bootstrapper again. The hardware
        /// id is fetched again, but licenseKey and installDate keep their current values.
        /// </summary>
        internal static void ProcessLicenseState()
        {
            activated = false;
            licenseChecked = false;
            firstRun = false;
            timerRunning = false;
            expired = false;
            trialActive = false;

            failureCount = 0;
            retryCount = 0;
            hardwareId = FetchHardwareRecord(8132);

            trialDaysLeft = 1;
            attemptCount = 0;
            stateCode = 1;

            licenseEdition = Licensing.LicenseLimitKind.Trial_Days;

            // The returned time is not stored, so installDate stays at its earlier value.
            GetCurrentTime();

            activationLog = new System.Collections.SortedList();
            licenseData = new byte[0];
        }
        public static string ReadLicenseText()
        {
            return (string)ReadLicenseFromStore();
        }
        public static bool MatchLicenseKeys(object first, object second)
        {
            return CompareLicenseObjects(first, second);
        }
        public static void ProcessLicenseBytes(object license)
        {
            // The cast runs before the null check. A null argument casts to null without error,
            // but an argument that is not a byte[] throws here.
            byte[] regCodeBytes = (byte[])license;

            // Null or zero-length input is replaced by new byte[1], so the provider always gets at
            // least one byte. For example, an empty file from LoadLicenseFile arrives as a single
            // 0x00.
            if (null == license || ((System.Array)license).Length == 0)
                regCodeBytes = new byte[1];

            // A new AppLicenseProvider instance is created on every call, so nothing from an
            // earlier call carries over through this method.
            new sBfdEd01py3mQ0EETQn.AppLicenseProvider().agtEz2iKlq(regCodeBytes);
        }
        public static bool IsLicenseObject(object value)
        {
            return CheckLicenseObject(value);
        }
        public static void LoadLicenseFile(object path)
        {
            byte[] buff = null;
            // FileMode.Open requires the file to exist and throws FileNotFoundException if it does
            // not.
            System.IO.FileStream fsRead = new System.IO.FileStream((string)path, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            // The file length sizes the buffer. Casting it to int limits this to files under 2 GB.
            int fileSize = (int)fsRead.Length;
            buff = new byte[fileSize];

            // A single Read call fills the buffer, and the count it returns is not checked.
            fsRead.Read(buff, 0, buff.Length);

            fsRead.Close();

            // The stream is already closed here, so the file is released before the bytes are
            // handed on.
            ApplyLicenseBytes(buff);
        }
        public static string BuildLicenseString(bool first, bool second, bool third, bool fourth)
        {
            // The flags are reordered before the call: (a, b, c, d) becomes (b, d, a, c). For
            // example, BuildLicenseString(true, false, false, false) passes (false, false, true,
            // false).
            return (string)CheckActivationFlags(second, fourth, first, third);
        }

        /// <summary>
        /// The constructor is private, so only code in this class can create an instance. Each new
        /// instance calls the bootstrapper again, on top of the call made by the static
        /// constructor.
        /// </summary>
        private LicenseManager2()
        {
            InitializeLicenseSubsystem();
        }

        /// <summary>
        /// Callback signatures: one checks a hardware id together with a confirmation code, one
        /// checks a single code, one supplies a hardware id, and one accepts license bytes.
        /// </summary>
        public delegate bool VerifyCodeHandler(string harwareID, string confirmationCode);
        public delegate bool CheckCodeHandler(string code);
        public delegate string HardwareIdProvider();
        public delegate void LicenseWriter(byte[] license);
    }
}
