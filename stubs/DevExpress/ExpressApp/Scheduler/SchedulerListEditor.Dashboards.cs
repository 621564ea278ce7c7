// Stand-in for the scheduler list editor's start date (DevExpress.ExpressApp.Scheduler.Win.SchedulerListEditor.Start).
// A stand-in written from the program's calls: the first date its scheduler shows, today before the scheduler exists.
using System;

namespace DevExpress.ExpressApp.Scheduler.Win
{
    public partial class SchedulerListEditor
    {
        public DateTime Start { get { return SchedulerControl?.Start ?? DateTime.Today; } }
    }
}
