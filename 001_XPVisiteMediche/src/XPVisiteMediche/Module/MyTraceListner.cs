/*
 * Writes messages to trace.log through the process-wide Trace listeners, flushing after every
 * message.
 */
namespace XPVisiteMediche.Module
{
    using System.Diagnostics;
    using System.IO;
    public class MyTraceListner
    {
        public MyTraceListner()
        {
            // File.Create truncates any existing trace.log.
            Trace.Listeners.Add(new TextWriterTraceListener(File.Create("trace.log")));
        }

        public void WriteLine(string message)
        {
            Trace.WriteLine(message);
            Trace.Flush();
        }
    }
}
