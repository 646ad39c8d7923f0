// Stand-in for the online licence server (OnlineLicenseManager SOAP 1.1 service) that the licensing
// library's LicensingService client calls. It grants nothing: every SynchronizeLicenses and
// ValidateLicense request is answered with a SOAP fault naming what was asked for.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicensingServer
{
	public class Server
	{
		public const int DEFAULT_PORT = 10225;
		private const string ACTION_BASE = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0/";
		private HttpListener listener;

		/// <summary>Listens on http://127.0.0.1:port/ on a background thread.</summary>
		public void Start(int port)
		{
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e.Message);
				}
			}
		}

		private static void Answer(HttpListenerContext context)
		{
			string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
			string code = "soap:Client", text;
			XmlDocument request = new XmlDocument();
			try
			{
				request.Load(context.Request.InputStream);
			}
			catch (XmlException)
			{
				request = null;
			}
			if (request == null || !action.StartsWith(ACTION_BASE))
				text = "Not a licensing request: " + action;
			else
			{
				string op = action.Substring(ACTION_BASE.Length);
				// The client's action for SynchronizeLicenses is spelt "SyncronizeLicenses".
				if (op == "SyncronizeLicenses" || op == "SynchronizeLicenses" || op == "ValidateLicense")
				{
					code = "soap:Server";
					text = String.Format("Licence refused: no licence is granted for application [{0}], dealer [{1}]{2}",
						Field(request, "ApplicationID"), Field(request, "DealerID"),
						op == "ValidateLicense" ? ", machine [" + Field(request, "MachineID") + "]" : "");
				}
				else
					text = "Unknown operation: " + op;
			}
			string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>"
				+ code + "</faultcode><faultstring>" + SecurityElement.Escape(text) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = 500;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static string Field(XmlDocument request, string name)
		{
			XmlNodeList nodes = request.GetElementsByTagName(name, "http://www.licensing.example/Licensing/DataTypes/1.0");
			return nodes.Count > 0 ? nodes[0].InnerText : "";
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? Int32.Parse(args[0]) : DEFAULT_PORT;
			Server server = new Server();
			server.Start(port);
			Console.WriteLine("LicensingServer listening on http://127.0.0.1:" + port + "/ (refuses every request); Ctrl+C stops it");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
