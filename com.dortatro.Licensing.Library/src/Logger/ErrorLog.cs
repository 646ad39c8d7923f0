/*
 * Appends plain-text entries and exception reports to a log file in the TEMP directory, keeping at
 * most one older generation beside it. ErrorRoutine and LogRoutine are the public entry points.
 * Both return false when IsLoggingEnabled is off; otherwise they go through CustomErrorRoutine,
 * which gets a rotated path from GetLogFilePath, makes sure the file exists and hands off to one
 * of the two writers. Writes are serialized on loggerLock, and each failure turns into a false
 * return rather than an exception.
 */
using System;
using System.IO;
using System.Globalization;

namespace com.dortatro.Licensing.Library.Logger
{
	/// <summary>
	/// Summary description for ErrorLog.
	/// </summary>
	public sealed class ErrorLog
	{
		/// <summary>
		/// Fixed en-US culture for the timestamp and thread ID in text entries, so the line layout
		/// does not follow the thread culture.
		/// </summary>
		private static CultureInfo enCulture = CultureInfo.CreateSpecificCulture("en-US");
		internal static bool IsLoggingEnabled = true;
		/// <summary>
		/// Rotation threshold in bytes: 1048576 = 1024 * 1024. It is checked before a write, so a
		/// file can run past it by the size of one entry.
		/// </summary>
		private static int LogFileSize = 1048576; // 1MB
        /// <summary>
        /// Identical string literals are interned, so this is the same monitor as the "lock" used
        /// by Storage and XmlLicenseManagersConfiguration. Monitor locks are re-entrant, so logging
        /// from inside those locks does not block its own thread.
        /// </summary>
        private static String loggerLock = "lock";
		/// <summary>
		/// Handles Exceptions
		/// </summary>
		/// <param name="exception"></param>
		/// <returns></returns>
		public static bool ErrorRoutine(Exception exception)
		{

			if(IsLoggingEnabled)
			{
				// Exception reports are logged at ERROR, and the text argument is empty on this
				// path.
				if(!CustomErrorRoutine(exception, LogType.ERROR, ""))
					return false;
				else
					return true;
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Logs a text message to a log-file
		/// </summary>
		/// <param name="text">The message</param>
		/// <returns></returns>
		public static bool LogRoutine(LogType logType, string text)
		{
			if(IsLoggingEnabled)
			{
				// A null exception is what routes CustomErrorRoutine to the plain-text writer; the
				// log type is passed on but does not appear in the written line.
				if(!CustomErrorRoutine(null, logType,text))
					return false;
				else
					return true;
			}
			else
			{
				return false;
			}

		}
		/// <summary>
		/// Logs Exceptions
		/// </summary>
		/// <param name="exception"></param>
		/// <returns></returns>
		private static bool CustomErrorRoutine(Exception exception, LogType logType, string text)
		{
			// GetLogFilePath returns an empty string on failure. CheckDirectory then finds no
			// backslash, Substring(0, -1) throws inside its try, and this method returns false
			// without writing.
			string tempLogPath = GetLogFilePath();

			// GetLogFilePath normally creates the file itself; this re-check covers the file being
			// removed in between.
			if (!File.Exists(tempLogPath))
			{
				if (!CheckDirectory(tempLogPath))
					return false;
                lock (loggerLock)
                {
                    FileStream fsCreatingFile = new FileStream(tempLogPath,FileMode.OpenOrCreate,FileAccess.ReadWrite);
                    fsCreatingFile.Close();			
                }
		}


			bool successfulWriting = true;

			if(exception != null)
			{
				if(!WriteErrorLog(tempLogPath, exception))
				{
					successfulWriting = false;
				}
			}
			else
			{
				if(!WriteLogInformation(tempLogPath, logType, text))
				{
					successfulWriting = false;
				}
			}

			return successfulWriting;
		}
		/// <summary>
		/// Writes Error Log to File
		/// </summary>
		/// <param name="strPathName"></param>
		/// <param name="objException"></param>
		/// <returns></returns>
		private static bool WriteErrorLog(string strPathName, Exception objException)
		{
			bool bReturnValue = false;
			string str = string.Empty;
            lock (loggerLock)
            {
                try
			{
                    StreamWriter streamWriter = new StreamWriter(strPathName, true);
				// Each report is a block of labelled lines closed by a separator line. Source,
				// TargetSite and StackTrace are dereferenced directly, so an exception that was
				// created but never thrown (null TargetSite and StackTrace) ends in the catch and
				// a false return.
				streamWriter.WriteLine ("Date\t\t: " + DateTime.Now.ToLongTimeString());
				streamWriter.WriteLine ("Time\t\t: " + DateTime.Now.ToShortDateString());
				streamWriter.WriteLine ("Source\t\t: " + objException.Source.ToString().Trim());
				streamWriter.WriteLine ("Method\t\t: " + objException.TargetSite.Name.ToString());
				streamWriter.WriteLine ("Error\t\t: "  + objException.Message.ToString().Trim());
				streamWriter.WriteLine ("Stack Trace\t: "  + objException.StackTrace.ToString().Trim());
				streamWriter.WriteLine ("^^-------------------------------------------------------------------^^");
				streamWriter.Flush ();
				streamWriter.Close ();
				
				bReturnValue = true;
			}
			catch(Exception ex)
			{
				bReturnValue = false;
			}
            }

			return bReturnValue;
		}

		private static bool WriteLogInformation(string strPathName, LogType logType, string text)
		{
			bool bReturnValue = false;
			string str = string.Empty;
            lock (loggerLock)
            {
                try
			{
                    StreamWriter streamWriter = new StreamWriter(strPathName, true);
				// Line layout: local timestamp in en-US, managed thread ID, then the text,
				// separated by " : ".
				streamWriter.WriteLine (DateTime.Now.ToString(enCulture)+ " : " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(enCulture) + " : " + text);
				streamWriter.Flush ();
				streamWriter.Close ();
				
				bReturnValue = true;
				// The success path and the failure path both set the thread culture to
				// Init.oldCulture.
				System.Threading.Thread.CurrentThread.CurrentCulture = Init.oldCulture;
			}
			catch(Exception ex)
			{
				
				System.Threading.Thread.CurrentThread.CurrentCulture = Init.oldCulture;
				bReturnValue = false;
			}
            }
			return bReturnValue;
		}
		/// <summary>
		/// Returns the log file path, moving the current log aside when it has grown too large
		/// </summary>
		/// <returns></returns>
		private static string GetLogFilePath()
		{
			try
			{
				// GetEnvironmentVariable returns null when TEMP is unset, and concatenation treats
				// null as empty, so the path then points at the root of the current drive.
				string tempLogPath = Environment.GetEnvironmentVariable("TEMP") + "\\SIPLicensing.log";
                if (File.Exists(tempLogPath))
				{

					FileInfo fileInfo = new FileInfo(tempLogPath);

					// Once the log reaches LogFileSize, any existing .prv file is deleted, the
					// current log is renamed to .prv and a new empty log is created, so at most
					// two files exist.
					if (fileInfo.Length >= LogFileSize)
					{
                        string previousLogPath = Environment.GetEnvironmentVariable("TEMP") + "\\SIPLicensing.log.prv";
                        if (File.Exists(previousLogPath))
                            File.Delete(previousLogPath);
                        File.Move(tempLogPath, previousLogPath);

                        if (!CheckDirectory(tempLogPath))
                            return string.Empty;
                        FileStream fsCreatingFile = new FileStream(tempLogPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        fsCreatingFile.Close();
                    }

                    return tempLogPath;
		}
				else
				{
                    if (!CheckDirectory(tempLogPath))
                        return string.Empty;

                        FileStream fsCreatingFile = new FileStream(tempLogPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        fsCreatingFile.Close();
                    return tempLogPath;

	}
			}
			catch (Exception ex)
			{
				// Any IO failure during rotation or creation is reported as an empty path rather
				// than thrown.
				return string.Empty;
			}
	}
	/// <summary>
		/// Checks Directory If Directory doesn't exist then create it
	/// </summary>
	/// <param name="strLogPath"></param>
	/// <returns></returns>
	private static bool CheckDirectory(string strLogPath)
	{
			try
			{
				// The directory is everything before the last backslash; for example,
				// C:\Temp\app.log gives C:\Temp. CreateDirectory also builds missing parent
				// folders.
				int iIndex = strLogPath.Trim().LastIndexOf("\\");

				string strDir = strLogPath.Trim().Substring (0, iIndex);

				if (!Directory.Exists(strDir))
					Directory.CreateDirectory(strDir);
				
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
        }


        public enum LogType
        {
            INFORMATION,
            WARN,
            ERROR
        }
	}
}
