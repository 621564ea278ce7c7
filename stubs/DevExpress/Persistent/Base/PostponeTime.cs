// Stand-in for the application framework's reminder lead-time choices (DevExpress.Persistent.Base.PostponeTime).
// A stand-in: the default list of lead times, and sorting by lead time.
using System;
using System.Collections.Generic;

namespace DevExpress.Persistent.Base
{
    /// <summary>A choice of reminder lead time; a null lead time means "at the start".</summary>
    public class PostponeTime
    {
        public PostponeTime(string id, TimeSpan? remindIn, string caption) { Id = id; RemindIn = remindIn; Caption = caption; }
        public string Id { get; }
        public TimeSpan? RemindIn { get; }
        public string Caption { get; }
        public override string ToString() { return Caption; }

        public static IList<PostponeTime> CreateDefaultPostponeTimesList()
        {
            var list = new List<PostponeTime>();
            foreach (int m in new[] { 5, 10, 15, 30 }) list.Add(new PostponeTime(m + "Minutes", TimeSpan.FromMinutes(m), m + " minutes"));
            foreach (int h in new[] { 1, 2, 4 }) list.Add(new PostponeTime(h + "Hours", TimeSpan.FromHours(h), h + (h == 1 ? " hour" : " hours")));
            list.Add(new PostponeTime("1Day", TimeSpan.FromDays(1), "1 day"));
            list.Add(new PostponeTime("1Week", TimeSpan.FromDays(7), "1 week"));
            return list;
        }

        /// <summary>Sorts by lead time; entries without one come first.</summary>
        public static void SortPostponeTimesList(IList<PostponeTime> list)
        {
            var sorted = new List<PostponeTime>(list);
            sorted.Sort((a, b) => Nullable.Compare(a.RemindIn, b.RemindIn));
            for (int i = 0; i < sorted.Count; i++) list[i] = sorted[i];
        }
    }
}
