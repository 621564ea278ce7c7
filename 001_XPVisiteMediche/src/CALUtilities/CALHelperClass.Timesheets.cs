using System;

namespace CALUtilities
{
    public partial class CALHelperClass
    {
        /// <summary>The last day of the month (at midnight).</summary>
        public static DateTime CALLastDayOfMonth(int year, int month) { return new DateTime(year, month, DateTime.DaysInMonth(year, month)); }

        /// <summary>The Monday of the week the date falls in (at midnight).</summary>
        public static DateTime PrimoGiornoSettimanaLunedi(DateTime date) { return date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7)); }
    }
}
