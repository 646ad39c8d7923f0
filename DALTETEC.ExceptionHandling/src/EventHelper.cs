using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace DALTETEC.ExceptionHandling
{
   /// <summary>
   /// Reports through tracing at levels set by two static switches, so every instance shares one
   /// configuration; the per-instance overloads only supply the stored source.
   /// </summary>
   public class EventHelper
   {
      /// <summary>
      /// Static switches are read from the application configuration by display name, so renaming
      /// them changes which settings apply.
      /// </summary>
      public static BooleanSwitch DALTETECTraceSwitchShowMessageBox = new BooleanSwitch("DALTETEC Trace Switch Show Message Box", "DALTETEC Tracing Shows Message Boxes");
      public static TraceSwitch DALTETECTraceSwitch = new TraceSwitch("DALTETEC Trace Switch", "DALTETEC Tracing");
      public Hashtable setTraceLevel;

      private string strSource = "";

      /////////////////////////////////////////////////
      // Functions

      public EventHelper()
      {
         strSource = "";
      }    // public EventHelper()...

      public EventHelper(string source)
      {
         strSource = source;
      } // public EventHelper(string source)..


      public void HandleInformation(string location, string message)
      {
         HandleInformation(strSource, location, message);
      }    // public void HandleInformation(string location, string message)...

      public void HandleWarning(string location, string message)
      {
         HandleWarning(strSource, location, message);
      }    // public void HandleWarning(string location, string message)...

      public void HandleError(string location, string message)
      {
         HandleError(strSource, location, message);
      }    // public void HandleError(string location, string message)...

      // Error that essentially shuts down the program
      public void HandleCriticalError(string location, string message)
      {
         HandleCriticalError(strSource, location, message);
      }    // public void HandleCriticalError(string location, string message)...

      // Use this method to catch exceptions
      // No message box is shown if the exception is of type ThreadAbortException. 
      // This will allow breaks and Exits inside the threading code.
      public void HandleException(string location, string message, Exception ex)
      {
         HandleException(strSource, location, message, ex);
      }    // public void HandleException(string location, string message, Exception ex)...

      // Error that essentially shuts down the program
      public void HandleCriticalException(string location, string message, Exception ex)
      {
         HandleCriticalException(strSource, location, message, ex);
      }    // public void HandleCriticalException(string location, string message, Exception ex)...

      public void ShowStackTrace(string location, string message, Exception ex)
      {
         ShowStackTrace(strSource, location, message, ex);
      }    // public void ShowStackTrace(string location, string message, Exception ex)...


      ///////////////////////////////////////////////
      //Handlers
      public static void HandleInformation(string source, string location, string message)
      {
         // Info is the highest of the checked levels, so this traces only when the switch is at
         // Info or Verbose.
         if (DALTETECTraceSwitch.TraceInfo)
         {
            Trace.WriteLine(message, location);

            if (DALTETECTraceSwitchShowMessageBox.Enabled)
            {
               MessageBox.Show(message, source + " - " + location, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
         }
      }    // public static void HandleInformation(string source, string location, string message)...

      public static void HandleWarning(string source, string location, string message)
      {
         if (DALTETECTraceSwitch.TraceWarning)
         {
            Trace.WriteLine(message, location);

            if (DALTETECTraceSwitchShowMessageBox.Enabled)
            {
               MessageBox.Show(message, source + " - " + location, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
         }
      }    // public static void HandleWarning(string source, string location, string message)...

      public static void HandleError(string source, string location, string message)
      {
         if (DALTETECTraceSwitch.TraceError)
         {
            Trace.WriteLine(message, location);

            if (DALTETECTraceSwitchShowMessageBox.Enabled)
            {
               MessageBox.Show(message, source + " - " + location, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
         }
      }    // public static void HandleError(string source, string location, string message)...

      /// <summary>
      /// Traces and may show the box first, then always throws, so the caller's flow stops even
      /// when the error level is switched off.
      /// </summary>
      public static void HandleCriticalError(string source, string location, string message)
      {
         HandleError(source, location, message);

         // The new exception carries only the message text; source and location are not included
         // in it.
         throw (new Exception(message));
      }    // public static void HandleCriticalError(string source, string location, string message)...

      public static void HandleException(string source, string location, string message, Exception ex)
      {
         if (DALTETECTraceSwitch.TraceError)
         {
            // Trace.Fail reaches listeners through Fail, which DALTETECTraceListener records as
            // "Exception" rather than "Information".
            Trace.Fail(message, location);

            // A ThreadAbortException still gets traced but shows no box, so aborting a worker
            // thread does not block on a dialog.
            if (DALTETECTraceSwitchShowMessageBox.Enabled && !(ex is ThreadAbortException))
            {
               MessageBox.Show(message, source + " - " + location, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
         }
      }    // public static void HandleException(string source, string location, string message, Exception ex)...

      public static void HandleCriticalException(string source, string location, string message, Exception ex)
      {
         // Wraps the original as the inner exception so its stack trace survives the rethrow.
         HandleException(source, location, message, ex);

         throw (new Exception(message, ex));
      }    // public static void HandleCriticalException(string source, string location, string message, Exception ex)...

      public void ShowStackTrace(string source, string location, string message, Exception ex)
      {
         // With error tracing on, only a one-line summary is written; the stack is captured only
         // when error tracing is off.
         if (DALTETECTraceSwitch.TraceError)
         {
            Trace.WriteLine("Error! Source: " + source + ". Location: " + location + ". Message: " + message);
         }
         else
         {
            // Skipping one frame leaves this method out, so the trace starts at the caller; true
            // asks for file and line info where symbols exist.
            StackTrace stackTrace = new StackTrace(1, true);
            Trace.WriteLine(string.Format(" Stack trace: {0}", stackTrace.ToString()));
         }
      }    // public void ShowStackTrace(string source, string location, string message, Exception ex)...


      ////////////////////////////////
      // Properties

      public Hashtable SetTraceLevel
      {
         get
         {
            return setTraceLevel;
         }
         set
         {
            // Passing the same table instance again does nothing, so changed entries inside an
            // already assigned table are not reapplied.
            if (setTraceLevel != value)
            {
               setTraceLevel = value;

               // A missing key gives null, which Convert.ToInt16 turns into 0, switching the boxes
               // off; values outside 0 and 1 leave the switch unchanged.
               int key = Convert.ToInt16(setTraceLevel["DALTETEC Trace Switch Show Message Box"]);

               switch (key)
               {
                  case 0:
                     DALTETECTraceSwitchShowMessageBox.Enabled = false;
                     break;
                  case 1:
                     DALTETECTraceSwitchShowMessageBox.Enabled = true;
                     break;
               }

               // Maps 0 to 4 onto Off through Verbose; a missing key gives 0 and turns tracing
               // off, other numbers keep the current level.
               key = Convert.ToInt16(setTraceLevel["DALTETEC Trace Switch"]);

               switch (key)
               {
                  case 0:
                     DALTETECTraceSwitch.Level = TraceLevel.Off;
                     break;
                  case 1:
                     DALTETECTraceSwitch.Level = TraceLevel.Error;
                     break;
                  case 2:
                     DALTETECTraceSwitch.Level = TraceLevel.Warning;
                     break;
                  case 3:
                     DALTETECTraceSwitch.Level = TraceLevel.Info;
                     break;
                  case 4:
                     DALTETECTraceSwitch.Level = TraceLevel.Verbose;
                     break;
               }
            }
         }
      }    // public Hashtable SetTraceLevel...

      public string Source
      {
         get
         {
            return strSource;
         }
         set
         {
            if (strSource != value)
            {
               strSource = value;
            }

         }
      }    // public string Source...

   }    // public class EventHelper...
}    // namespace DALTETEC.ExceptionHandling...
