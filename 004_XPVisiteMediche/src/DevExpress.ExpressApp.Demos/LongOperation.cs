// Stand-in for the vendor's long-operation demo classes (DevExpress.ExpressApp.Demos: LongOperation,
// LongOperationController, ProgressForm), which the program compiled in. Kept in the program because
// their progress-control contract (IProgressControl) is the program's own type.
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using XPVisiteMediche.Module.Win;

namespace DevExpress.ExpressApp.Demos
{
    /// <summary>State of a long operation. The callers name the running state InProgress, Running or Active: one value.</summary>
    public enum LongOperationStatus { InProgress = 0, Running = 0, Active = 0, Cancelling = 1, Completed = 2 }

    /// <summary>
    /// One piece of work run off the UI thread. RaiseProgressChanged reports progress and, once a
    /// cancel is asked, ends the work by throwing LongOperationTerminateException.
    /// </summary>
    public class LongOperation : IDisposable
    {
        public LongOperationStatus Status { get; internal set; }
        public int Percent { get; private set; }
        public string Text { get; private set; }

        public void RaiseProgressChanged(int percent, string text)
        {
            if (Status == LongOperationStatus.Cancelling) throw new LongOperationTerminateException();
            Percent = percent;
            Text = text;
        }

        public void CancelAsync() { if (Status != LongOperationStatus.Completed) Status = LongOperationStatus.Cancelling; }
        public void Dispose() { }
    }

    /// <summary>
    /// A view controller whose work runs in DoWorkCore on a worker thread while its progress control
    /// shows; the calling thread keeps its window messages going and, when the work ends, runs
    /// OnOperationCompleted. An exception the work does not catch is thrown again there.
    /// </summary>
    public abstract class LongOperationController : ViewController
    {
        protected abstract void DoWorkCore(LongOperation longOperation);
        protected abstract IProgressControl CreateProgressControl();
        protected virtual void OnOperationCompleted() { }

        protected void StartLongOperation()
        {
            var operation = new LongOperation();
            Exception error = null;
            var worker = new Thread(() => { try { DoWorkCore(operation); } catch (Exception e) { error = e; } });
            using (IProgressControl progress = CreateProgressControl())
            {
                progress.ShowProgress(operation);
                worker.Start();
                while (!worker.Join(20)) System.Windows.Forms.Application.DoEvents();
                operation.Status = LongOperationStatus.Completed;
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            OnOperationCompleted();
        }
    }

    /// <summary>A small window with the operation's caption, a progress bar, its text and a Cancel button.</summary>
    public class ProgressForm : Form, IProgressControl
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top };
        readonly Label text = new Label { Dock = DockStyle.Top, AutoSize = false };
        readonly Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public ProgressForm(string caption, int minimum, int maximum)
        {
            Text = caption;
            Width = 400; Height = 130;
            bar.Minimum = minimum; bar.Maximum = maximum;
            Controls.Add(text); Controls.Add(bar); Controls.Add(cancel);
        }

        public void ShowProgress(LongOperation longOperation)
        {
            cancel.Click += (s, e) => longOperation.CancelAsync();
            timer.Tick += (s, e) => { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, longOperation.Percent)); text.Text = longOperation.Text; };
            timer.Start();
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
