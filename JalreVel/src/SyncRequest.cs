/*
 * Sends one XML request document to an EO-API host by HTTP POST and keeps the parsed reply, error
 * state and timing. The constructor parses the address into a URI. StartRequest runs the whole
 * exchange on the calling thread, serialised per host, product and server by a named mutex, and
 * optionally appends a password-masked trace to a size-capped log. Response, ErrorOccurred and
 * ErrorMessage block on a manual-reset event that StartRequest resets at the start and sets at the
 * end, after which the Done event fires.
 */
using System;
using System.Xml;
using System.Xml.XPath ;
using System.Xml.Xsl ;
using System.Threading;
using System.Configuration;
using System.Reflection;
using GarbeVelServices;
using System.Net;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace JalreVel
{
	public class SyncRequest
	{
		protected System.Uri _uri;
		protected string _host;
		protected int _port;
		/// <summary>
		/// Used when the address has no port or a port that does not parse.
		/// </summary>
		private readonly int DEFAULT_PORT = 10224;
	
		/// <summary>
		/// 1 MiB; a trace file that grows past this after a write is renamed with the .bk
		/// extension.
		/// </summary>
		private static long m_maxLogSize = 1048576;    // Max bytes in a log file
		private static string m_logBackupExt = ".bk";   // Extension of the backup log file
		private static int KEEPALIVE_TIMEOUT=180;		// Timeout in seconds
		private static bool KEEPALIVE_ENABLE=true;		// Keep alive enabled
		private static Version HTTP_PROTOCOL=HttpVersion.Version10;		// HTTP protocol version

		/// <summary>
		/// A missing or negative prirorio.keepalive.timeout keeps 180 seconds, and an unparsable
		/// prirorio.keepalive keeps true. prirorio.http.version recognises only "1.0" and "1.1"; anything
		/// else stays at 1.0.
		/// </summary>
		static SyncRequest()
		{
			int it=-1;
			try
			{
				it = Int32.Parse( ConfigurationManager.AppSettings["prirorio.keepalive.timeout"] );
			}
			catch{}
			// Parse failures, including a missing setting, leave it at -1 so the default stands; 0
			// is accepted.
			if (it>-1)
				KEEPALIVE_TIMEOUT = it;		

			bool enable=true;
			try
			{
				enable = Boolean.Parse( ConfigurationManager.AppSettings["prirorio.keepalive"] );
			}
			catch{}
			KEEPALIVE_ENABLE = enable;
 
			Version hp = HTTP_PROTOCOL;
			string hps=null;
			try
			{
				hps = ConfigurationManager.AppSettings["prirorio.http.version"];
				if ( hps!= null )
					if ( hps == "1.0" )
						hp = HttpVersion.Version10;
					else if (hps == "1.1")
						hp = HttpVersion.Version11;
			}
			catch{}
			HTTP_PROTOCOL = hp;
			Trace.WriteLine( "prirorio.http.version="+HTTP_PROTOCOL.ToString(), "Info" );
			Trace.WriteLine( "prirorio.keepalive="+KEEPALIVE_ENABLE.ToString(), "Info" );
			Trace.WriteLine( "prirorio.keepalive.timeout="+KEEPALIVE_TIMEOUT.ToString(), "Info" );

		}



        public event EventHandler Done;
        protected virtual void OnDone()
        {
            if (Done != null)
                Done( this, new EventArgs() );
        }


        public XmlDocument Response
        {
            // Before the first StartRequest completes this returns null, since the event starts
            // signalled and no document exists yet.
            get { completedRequest.WaitOne(); return _responseDoc; }
        }

        public bool ErrorOccurred
        {
            get { completedRequest.WaitOne(); return _errorOccurred; }
        }

        public string ErrorMessage
        {
            get { completedRequest.WaitOne(); return _errorMessage; }
        }

		protected XmlDocument _reqdoc;
		protected XmlDocument _responseDoc;
		protected bool   _errorOccurred;
		protected string _errorMessage = "";
		protected string _transid;
		protected DateTime _submitTime;
		protected DateTime _completeTime;
		protected Thread _theThread;

		protected string _product;
		protected string _server;
		protected object _sender;

		private ManualResetEvent completedRequest;

		public SyncRequest( object sender, string Url, XmlDocument Reqdoc, string product, string server, string Transid)
		{
			_sender = sender;
			_reqdoc = Reqdoc;
			_product = product;
			_server = server;
			_transid = Transid;
			// Created signalled, so the properties do not block on a request that has never been
			// started.
			completedRequest = new ManualResetEvent( true );

			if ( Url==null || Url.Length < 1 )
				throw new ApplicationException( "PRIRORIO host ip address is not configured." );

			// Unravel uri, where an address without a port number assumes the default port (10224)

			int colonPos = Url.LastIndexOf( ":" );
			if ( Url.StartsWith( "http://" ) && colonPos == 4 )	// the scheme's colon is not a port separator
				colonPos = -1;

			if ( colonPos > 0 )	// colon is not allowed as first char!, but could be last char.
			{
				_host = Url.Substring( 0, colonPos ) ;
				try
				{
					_port = Int32.Parse( Url.Substring( colonPos+1, Url.Length - colonPos -1 ) );
				}
				catch( Exception )
				{
					_port = DEFAULT_PORT;
				}
			}
			else
			{
				_port = DEFAULT_PORT;
				_host = Url;
			}

			try
			{
				if ( _host != null &&  _host.Length > 0 )
				{
					// Adds the scheme only if missing; a malformed host surfaces as an
					// ApplicationException quoting the original address.
					if ( _host.StartsWith( "http://" ) )
						_uri = new Uri(_host + ":" + _port.ToString() );
					else
						_uri = new Uri("http://" + _host + ":" + _port.ToString() );
				}
			}
			catch (Exception)
			{
				throw new ApplicationException ( string.Format ( "PRIRORIO host ip address '{0}' is invalid.", Url ) );
			}
		}

		private void ResetState()
		{
			lock (this)
			{
				_errorOccurred = false ;
				_errorMessage = "" ;
				_completeTime = DateTime.MinValue;
				_submitTime = DateTime.MinValue;
				_theThread = null;
				// A new empty document for each run; StartRequest loads the reply into it.
				_responseDoc = new XmlDocument();
			}
		}

		/// <summary>
		/// Starts the web request. This is called explicitly by the PRIRORIO Application Integration Service 
		/// for synchronous requests, or by a thread started by PRIRORIORequestManager for asynchronous (overlapped) requests.
		/// Blocks until a response is received.
		/// </summary>
		public void StartRequest()
		{
			bool success = false;
 
			try
			{
				// Reset first, so readers of the properties wait for this run instead of seeing
				// the previous one.
				completedRequest.Reset();
				ResetState();
				_submitTime = DateTime.Now;
				_theThread = Thread.CurrentThread;

				// Check host
				if ( _uri == null )
					throw new Exception ( "Unable to resolve URI for " + _host + ":" + _port.ToString() );
				
				// Requests to the same host, product and server share this name, so they run one
				// at a time; named mutexes are visible across processes on Windows.
				string mutexName = "PRIRORIOIntg/"+_uri.Host+"/"+ ( _product == null ? "" : _product )+"/"+ ( _server == null ? "" : _server );
            
				bool createdNew;
				using ( Mutex m = new Mutex( true , mutexName, out createdNew ) )
				{
					// Ownership was requested at creation but is granted only if the mutex is new;
					// otherwise wait for the current owner.
					if ( !createdNew )
						m.WaitOne();

					try
					{
						HttpWebRequest request = (HttpWebRequest) WebRequest.Create ( _uri );
						request.ContentType = "text/xml";
						request.ProtocolVersion = HTTP_PROTOCOL;
						if ( KEEPALIVE_ENABLE )
						{
							request.KeepAlive = true;
							request.Headers.Add( "Keep-Alive", "timeout="+KEEPALIVE_TIMEOUT.ToString() );
						}
						else
							request.KeepAlive = false;

						request.Method = "POST";
						long start;
						long end;

						// need to write out UTF-8 according to W3C XML standards
						MemoryStream ms = new MemoryStream();
						// Encoding.UTF8 emits a byte order mark, which is stripped below so the
						// body starts with the XML itself.
						XmlTextWriter tw = new XmlTextWriter(ms, Encoding.UTF8);
						_reqdoc.Save( tw );
					
						// strip BOM for UTF-8
						int offset=0;
						try 
						{
							if (ms.GetBuffer()[0]==0xEF && ms.GetBuffer()[1]==0xBB && ms.GetBuffer()[2]==0xBF)
								offset = 3;
						}
						catch {}

						// GetBuffer can hold more bytes than were written, so the length comes
						// from the stream instead.
						int length = (int) ms.Length;

						request.ContentLength = length - offset;
						using (Stream sout = request.GetRequestStream())
						{
							sout.Write(ms.GetBuffer(), offset, length - offset );
							// Timing starts after the body is written and ends when the response
							// arrives, so the elapsed value covers only the wait for the server.
							start = Environment.TickCount;
							sout.Close();  
						}


						using (HttpWebResponse resp = (HttpWebResponse) request.GetResponse())
						{
							end = Environment.TickCount;
							_completeTime = DateTime.Now;
							// Set before parsing, so an unparsable reply still keeps the
							// completion time taken here.
							success = true;

							XmlTextReader tr = new XmlTextReader( resp.GetResponseStream() );
							// No resolver, so DTDs or external entities referenced by the reply
							// are not fetched.
							tr.XmlResolver = null;
							_responseDoc.Load( tr );
							resp.Close();
						}

						// Log transaction
						if ( !success )
							_completeTime = DateTime.Now;
						bool prirorioTracingOn = false;
						string prirorioTracePath = null;
						PRIRORIOIntgService adpsvc = null;

						try
						{
							// A null sender, or one that is not a PRIRORIOIntgService, leaves
							// adpsvc null and tracing off.
							adpsvc = (PRIRORIOIntgService) _sender;
						}
						catch {}

						if ( adpsvc != null )
						{
							prirorioTracingOn = adpsvc.PRIRORIOTracingOn;
							prirorioTracePath = adpsvc.PRIRORIOTracePath;
						}

						if ( prirorioTracingOn )
						{
							long ms_elapsed = end-start;
							try
							{
								// The default is a relative path, resolved against the assembly
								// directory below; a path naming a directory gets the default file
								// name appended.
								if ( prirorioTracePath ==null || prirorioTracePath.Trim().Length < 1  ) 
									prirorioTracePath = @"..\logs\adptrace_" + Environment.MachineName + ".log";
								if ( !Path.IsPathRooted( prirorioTracePath  ) )
								{
									prirorioTracePath  = Path.Combine(
										Path.GetDirectoryName( this.GetType().Assembly.Location ), prirorioTracePath);
									prirorioTracePath  = Path.GetFullPath( prirorioTracePath  );
								}
								if ( Directory.Exists( prirorioTracePath ) )
									prirorioTracePath  = Path.Combine( prirorioTracePath , "adptrace_" + Environment.MachineName + ".log" );
								bool backUpLog = false;

								// The log gets a copy with every Password element masked, leaving
								// the sent document unchanged.
								XmlDocument logReqdoc = (XmlDocument) _reqdoc.CloneNode( true );
								foreach ( XmlNode pwdNode in logReqdoc.GetElementsByTagName( "Password" ) )
									pwdNode.InnerText = "********";

								// Appends UTF-16 text; shared read lets other processes view the
								// log while it is written.
								using( FileStream fs = File.Open( prirorioTracePath, FileMode.Append, FileAccess.Write, FileShare.Read ) )
								using( StreamWriter sw = new StreamWriter( fs, System.Text.Encoding.Unicode ) )
								{
									sw.WriteLine("<!-- BEGIN PRIRORIO TRANSACTION. HOST: " + _uri.ToString() +
										" STARTED: " + _submitTime.ToString() + ". COMPLETED: " + _completeTime.ToString() + 
										". ELAPSED WAIT (FROM REQUEST SEND TO SERVER REPLY): " + ms_elapsed.ToString() + " ms. -->" );
									logReqdoc.Save( sw );
									sw.WriteLine("");
									_responseDoc.Save( sw );
									sw.WriteLine("");
									sw.WriteLine("<!-- END PRIRORIO TRANSACTION. -->");
									sw.WriteLine("");
									sw.Flush();

									// The position after the flush is the file size; past 1048576
									// bytes the file is rotated, replacing any earlier .bk file,
									// so at most one backup exists.
									backUpLog = (fs.Position > m_maxLogSize );
									sw.Close();
								}

								if ( backUpLog)
								{
									if ( File.Exists( prirorioTracePath + m_logBackupExt ))
										File.Delete ( prirorioTracePath + m_logBackupExt );
									File.Move( prirorioTracePath , prirorioTracePath + m_logBackupExt );
								}
							}
							catch ( Exception e )
							{
								// Logging failures are only traced and do not mark the request as
								// failed.
								Trace.WriteLine( "Unable to log PRIRORIO transaction. " + e.Message );
							}
						}   // end transaction logging

					}
					catch ( System.Xml.XmlException e )
					{
						_errorOccurred = true;
						_errorMessage = "PRIRORIO server returned an invalid XML response. Error description: " + e.Message;
						// Appends the innermost exception's message in brackets to the parse error
						// text.
						if ( e.GetBaseException() != null )
							_errorMessage = _errorMessage + " [" + e.GetBaseException().Message + "]";
					
					}
					catch ( Exception e )
					{
						_errorOccurred = true;
						_errorMessage = e.Message ;
						if ( e.InnerException != null )
							_errorMessage = _errorMessage + " [" + e.InnerException.Message + "]";
					}
					finally
					{
						// Released on every path so queued requests for the same target can
						// proceed.
						m.ReleaseMutex();
					}
				}
			}
			catch ( Exception e )
			{
				// Catches failures outside the mutex section, such as a missing URI or an error
				// creating the mutex.
				_errorOccurred = true;
				_errorMessage = e.Message ;
				if ( e.InnerException != null )
					_errorMessage = _errorMessage + " [" + e.InnerException.Message + "]";
			}
			finally
			{
				if (!success)
					_completeTime = DateTime.Now;
				// The event is set before Done is raised, so handlers can read the properties
				// without blocking; Done runs on the thread that called StartRequest.
				completedRequest.Set();
				OnDone();
			}
		}
	}
}
