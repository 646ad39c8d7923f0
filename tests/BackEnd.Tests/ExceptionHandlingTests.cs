/*
 * Checks two logging helpers. DALTETECTraceListener appends Trace output to a file, one line per
 * message with parts separated by " : ". EventViewerLog writes entries to the Application event
 * log and also echoes them to Trace. Each test adds its own listener to the process-wide
 * Trace.Listeners and removes it in finally, so output does not leak into other tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DALTETEC.ExceptionHandling;
using Xunit;

namespace BackEnd.Tests
{
    public class ExceptionHandlingTests
    {
        [Fact]
        public void TraceListenerWritesTheLogFile()
        {
            string log = Path.GetTempFileName();
            var listener = new DALTETECTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                // Written with a category, the line ends "Information : OnStart : starting";
                // without one, only the message follows the separator.
                Trace.WriteLine("starting", "OnStart");
                Trace.WriteLine("plain line");
                // Flushes before reading so that buffered lines reach the file.
                Trace.Flush();
                string[] lines = File.ReadAllLines(log);
                Assert.EndsWith(" : Information : OnStart : starting", lines[0]);
                Assert.EndsWith(" : plain line", lines[1]);

                // Disposed as a plain TraceListener, the file is flushed and closed too.
                Trace.WriteLine("last line");
                ((TraceListener)listener).Dispose();
                // Appending only succeeds if Dispose released the file handle, and the third line
                // must still read "last line".
                File.AppendAllText(log, "appended\n");
                Assert.EndsWith(" : last line", File.ReadAllLines(log)[2]);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                // Runs even when an assertion fails, releasing the file before it is deleted.
                listener.Close();
                File.Delete(log);
            }
        }

        [Fact]
        public void EventViewerLogEntriesReachTheEventLogAndTrace()
        {
            // A fresh source name on each run keeps this test's entries apart from those of
            // earlier runs.
            string source = "BackEndTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                var log = new EventViewerLog(source, "Application");
                log.MakeEventViewerLogEntryForError("disk full");
                log.MakeEventViewerLogEntryForWarning("disk low");
                log.MakeEventViewerLogEntryForInformation("disk fine");

                // Filters on this run's source; the entries come back in the order they were
                // written.
                var entries = new EventLog("Application").Entries.Cast<EventLogEntry>().Where(e => e.Source == source).ToList();
                Assert.Equal(new[] { "disk full", "disk low", "disk fine" }, entries.Select(e => e.Message));
                Assert.Equal(new[] { "Error", "Warning", "Information" }, entries.Select(e => e.EntryType.ToString()));
                Assert.Contains(source + ": disk full", trace.ToString());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                // Deletes the event source the log created, so repeated runs do not leave new
                // sources behind.
                if (EventLog.SourceExists(source)) EventLog.DeleteEventSource(source);
            }
        }
    }
}
