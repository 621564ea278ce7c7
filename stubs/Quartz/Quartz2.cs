// Stand-in for the Quartz.NET 2.x synchronous API the program calls (Quartz, Quartz.Impl): jobs,
// job and trigger builders with a simple schedule, the scheduler and its factory. A stand-in: every
// call is handed on to Quartz 3.0.7 (extern alias Q3), whose scheduler runs the program's jobs
// through an adapter job.
extern alias Q3;
using System;
using System.Threading.Tasks;

namespace Quartz
{
    public interface IJob
    {
        void Execute(IJobExecutionContext context);
    }

    /// <summary>
    /// It has no members here, so a job cannot read its detail, trigger or data from the context,
    /// unlike Quartz.NET 2.x.
    /// </summary>
    public interface IJobExecutionContext { }

    public class JobExecutionException : Exception
    {
        public JobExecutionException(Exception cause) : base(cause == null ? null : cause.Message, cause) { }
    }

    public interface IJobDetail { }

    public interface ITrigger { }

    public interface ISchedulerFactory
    {
        IScheduler GetScheduler();
    }

    public interface IScheduler
    {
        DateTimeOffset ScheduleJob(IJobDetail jobDetail, ITrigger trigger);
        void Start();
        void Shutdown(bool waitForJobsToComplete);
    }

    class JobDetail : IJobDetail { internal Q3::Quartz.IJobDetail Inner; }

    class Trigger : ITrigger { internal Q3::Quartz.ITrigger Inner; }

    /// <summary>The 3.x job the scheduler runs: creates the 2.x job named in its data and runs it.</summary>
    class JobAdapter : Q3::Quartz.IJob
    {
        internal const string TypeKey = "Quartz2.JobType";

        class Context : IJobExecutionContext { }

        public Task Execute(Q3::Quartz.IJobExecutionContext context)
        {
            var job = (IJob)Activator.CreateInstance(Type.GetType(context.JobDetail.JobDataMap.GetString(TypeKey), true));
            try { job.Execute(new Context()); }
            catch (JobExecutionException ex) { throw new Q3::Quartz.JobExecutionException(ex.InnerException ?? ex); }
            return Task.CompletedTask;
        }
    }

    public class JobBuilder
    {
        readonly Q3::Quartz.JobBuilder inner;
        JobBuilder(Q3::Quartz.JobBuilder inner) { this.inner = inner; }

        public static JobBuilder Create<T>() where T : IJob
        {
            return new JobBuilder(Q3::Quartz.JobBuilder.Create<JobAdapter>().UsingJobData(JobAdapter.TypeKey, typeof(T).AssemblyQualifiedName));
        }

        public JobBuilder WithIdentity(string name, string group) { inner.WithIdentity(name, group); return this; }
        public IJobDetail Build() { return new JobDetail { Inner = inner.Build() }; }
    }

    public class SimpleScheduleBuilder
    {
        internal readonly Q3::Quartz.SimpleScheduleBuilder Inner;
        internal SimpleScheduleBuilder(Q3::Quartz.SimpleScheduleBuilder inner) { Inner = inner; }

        public SimpleScheduleBuilder WithIntervalInMinutes(int minutes) { Inner.WithIntervalInMinutes(minutes); return this; }
        public SimpleScheduleBuilder RepeatForever() { Inner.RepeatForever(); return this; }
    }

    public class TriggerBuilder
    {
        readonly Q3::Quartz.TriggerBuilder inner = Q3::Quartz.TriggerBuilder.Create();

        public static TriggerBuilder Create() { return new TriggerBuilder(); }
        public TriggerBuilder WithIdentity(string name, string group) { inner.WithIdentity(name, group); return this; }
        public TriggerBuilder StartAt(DateTimeOffset startTimeUtc) { inner.StartAt(startTimeUtc); return this; }

        public TriggerBuilder WithSimpleSchedule(Action<SimpleScheduleBuilder> action)
        {
            Q3::Quartz.SimpleScheduleTriggerBuilderExtensions.WithSimpleSchedule(inner, x => action(new SimpleScheduleBuilder(x)));
            return this;
        }

        public ITrigger Build() { return new Trigger { Inner = inner.Build() }; }
    }

    class Scheduler : IScheduler
    {
        readonly Q3::Quartz.IScheduler inner;
        internal Scheduler(Q3::Quartz.IScheduler inner) { this.inner = inner; }

        // The 3.x calls run on the thread pool so a caller on the UI thread cannot deadlock on them.
        internal static T Wait<T>(Func<Task<T>> call) { return Task.Run(call).GetAwaiter().GetResult(); }

        public DateTimeOffset ScheduleJob(IJobDetail jobDetail, ITrigger trigger)
        {
            return Wait(() => inner.ScheduleJob(((JobDetail)jobDetail).Inner, ((Trigger)trigger).Inner));
        }

        public void Start() { Task.Run(() => inner.Start()).GetAwaiter().GetResult(); }
        public void Shutdown(bool waitForJobsToComplete) { Task.Run(() => inner.Shutdown(waitForJobsToComplete)).GetAwaiter().GetResult(); }
    }
}

namespace Quartz.Impl
{
    public class StdSchedulerFactory : ISchedulerFactory
    {
        readonly Q3::Quartz.Impl.StdSchedulerFactory inner = new Q3::Quartz.Impl.StdSchedulerFactory();

        public IScheduler GetScheduler() { return new Scheduler(Scheduler.Wait(() => inner.GetScheduler())); }
    }
}
