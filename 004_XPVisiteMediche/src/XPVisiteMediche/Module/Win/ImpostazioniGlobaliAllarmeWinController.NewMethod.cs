using Quartz;
using Quartz.Impl;

namespace XPVisiteMediche.Module.Win
{
    public partial class ImpostazioniGlobaliAllarmeWinController
    {
        /// <summary>Starts the alarm scheduler that deactivation shuts down (the code names no alarm job to put in it).</summary>
        void NewMethod()
        {
            sf = new StdSchedulerFactory();
            sched = sf.GetScheduler();
            sched.Start();
        }
    }
}
