using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace DALTETEC.ExceptionHandling
{
   /// <summary>
   /// Sends trace output either to a file appended in place or to a text box, depending on the
   /// constructor used.
   /// </summary>
   public class DALTETECTraceListener : TraceListener
   {
      /////////////////////////////////////////////
      // Delegates

      // Needed for delegate call in multithreaded debug environment
      protected delegate void WriteDelegate(string message);

      ////////////////////////////////////////////
      // Variables 
      private TextBox     txtBox;
      private StreamWriter   streamWriter;


      //////////////////////////////////////////
      // Functions
      public DALTETECTraceListener(string logTarget)
      {
         // true appends to an existing file instead of overwriting it.
         streamWriter = new StreamWriter(logTarget, true);
      }     // public DALTETECTraceListener(string logTarget)...

      public DALTETECTraceListener(TextBox textBox)
      {
         txtBox = textBox;
      }     // public DALTETECTraceListener(TextBox textBox)...

      public override void Write(string text)
      {
         // Controls may only be touched on their owning thread, so calls from other threads are
         // posted back asynchronously and return at once.
         if (txtBox != null && txtBox.InvokeRequired)
         {
            WriteDelegate d = new WriteDelegate(Write);
            // BeginInvoke causes the delegate to be executed on the thread that owns txtBox
            txtBox.BeginInvoke(d, new object[] { text });
         }
         else
         {
            if (streamWriter != null)
            {
               streamWriter.WriteLine(DateTime.Now.TimeOfDay + " : " + text);
            }

            if (txtBox != null)
            {
               // New text goes on top, so the newest entry stays visible; the whole box text is
               // rebuilt each time, growing with every message.
               txtBox.Text = "*** " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + " *** " + text + "\r\n" + txtBox.Text;
            }
         }
      }    // public override void Write(string text)...

      public override void WriteLine(string text)
      {
         if (txtBox != null && txtBox.InvokeRequired)
         {
            WriteDelegate d = new WriteDelegate(WriteLine);
            // BeginInvoke causes the delegate to be executed on the thread that owns txtBox
            txtBox.BeginInvoke(d, new object[] { text });
         }
         else
         {
            if (streamWriter != null)
            {
               // Unlike WriteElement this does not flush, so these lines can sit in the buffer
               // until a flush or close.
               streamWriter.WriteLine(DateTime.Now.TimeOfDay + " : " + text);
            }

            if (txtBox != null)
            {
               txtBox.Text = "*** " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + " *** " + text + "\r\n" + txtBox.Text;
            }
         }
      }    // public override void WriteLine(string text)...

      /// <summary>
      /// Category overloads write only to the file; a text-box listener ignores them.
      /// </summary>
      public override void Write(string message, string location)
      {
         WriteElement(message, "Information", location);
      }    // public override void Write(string message, string location)...

      public override void WriteLine(string message, string location)
      {
         WriteElement(message, "Information", location);
      }    // public override void WriteLine(string message, string location)...

      public override void Fail(string message, string location)
      {
         WriteElement(message, "Exception", location);
      }    // public override void Fail(string message, string location)...

      private void WriteElement(string message, string type, string location)
      {
         if (streamWriter == null)
         {
            return;
         }

         // Example line: date, time, then "Information", location and message, joined by " : ".
         streamWriter.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " : " + type + " : " + location + " : " + message);

         // Flushed at once so the entry lands on disk even if the process ends suddenly.
         streamWriter.Flush();
      }    // private void WriteElement(string message, string type, string location)...

      public override void Flush()
      {
         if (streamWriter != null)
         {
            streamWriter.Flush();
         }
      }    // public override void Flush()...

      public override void Close()
      {
         Dispose();
      }    // public override void Close()...

      /// <summary>
      /// Overrides the base Dispose, so Close, Dispose and IDisposable all close the file.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);

         if (streamWriter != null)
         {
            streamWriter.Close();
            streamWriter = null;
         }
      }    // protected override void Dispose(bool disposing)...
   }    // public class DALTETECTraceListener : TraceListener...
}    // namespace DALTETEC.ExceptionHandling...
