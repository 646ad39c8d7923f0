/*
 * Each call first sends the description to the trace listeners, with the source as the category,
 * and then writes it to the Windows event log under the source and log name given at construction.
 * The error, information and warning methods differ only in the entry type they record. Each
 * method sets Log and Source before writing and closes the EventLog afterwards, so one instance
 * can serve repeated calls.
 */
using System.Diagnostics;

namespace DALTETEC.ExceptionHandling
{
   public class EventViewerLog
   {
      // Instance Variables
      private EventLog   eventLog;
      private string     strSource = "";
      private string     strLogType = "";

      /////////////////////////////////////////////////
      // Functions
      public EventViewerLog(string source, string logType)
      {
         eventLog = new EventLog();
         strSource = source;
         strLogType = logType;
      }    // public EventViewerLog(string source, string logType)...

      // Error 
      public void MakeEventViewerLogEntryForError(string description)
      {
         // DALTETECTraceListener receives this through WriteLine(message, category), so it records
         // even error entries as Information.
         Trace.WriteLine(description, strSource);

         eventLog.Log = strLogType;
         eventLog.Source = strSource;
         eventLog.WriteEntry(description, EventLogEntryType.Error);

         eventLog.Close();
      }    // public void MakeEventViewerLogEntryForError(string description)...

      public void MakeEventViewerLogEntryForInformation(string description)
      {
         Trace.WriteLine(description, strSource);

         eventLog.Log = strLogType;
         eventLog.Source = strSource;
         eventLog.WriteEntry(description, EventLogEntryType.Information);

         eventLog.Close();
      }    // public void MakeEventViewerLogEntryForInformation(string description)...

      public void MakeEventViewerLogEntryForWarning(string description)
      {
         Trace.WriteLine(description, strSource);

         eventLog.Log = strLogType;
         eventLog.Source = strSource;
         eventLog.WriteEntry(description, EventLogEntryType.Warning);

         // Close releases the event log handle. The next call opens it again when it writes.
         eventLog.Close();
      }    // public void MakeEventViewerLogEntryForWarning(string description)...
   }    // public class EventViewerLog...
}    // namespace DALTETEC.ExceptionHandling...
