// Stand-in for the echo web service that ProxyConfigurator's Test calls through its web references
// (ProxyConfigurator.com.garvanor.echoHTTP and .echoHTTPS): a GET of the service URL answers 200, and the
// SOAP 1.1 call Echo(input) (namespace http://tempuri.org/, action http://tempuri.org/Echo) answers its input.
// Usage: mono EchoServer.exe [httpPort [httpsPort]] (defaults 10280 and 10281, on 127.0.0.1).
// HTTPS uses the certificate that setup-https.sh made (Mono's HttpListener reads <port>.cer/.pvk).
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace EchoServer
{
	public class EchoServer
	{
		private const string Ns = "http://tempuri.org/";
		private readonly HttpListener listener = new HttpListener();
		private string certificate;

		public EchoServer(int httpPort, int httpsPort)
		{
			listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
			if (httpsPort > 0)
			{
				// Mono's HttpListener takes the certificate of an https port from <port>.cer and <port>.pvk.
				string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono/httplistener");
				certificate = Path.Combine(dir, httpsPort.ToString());
				File.Copy(Path.Combine(dir, "echo.cer"), certificate + ".cer", true);
				File.Copy(Path.Combine(dir, "echo.pvk"), certificate + ".pvk", true);
				listener.Prefixes.Add("https://127.0.0.1:" + httpsPort + "/");
			}
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
			if (certificate != null)
			{
				File.Delete(certificate + ".cer");
				File.Delete(certificate + ".pvk");
			}
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(state => Answer(context));
			}
		}

		private static void Answer(HttpListenerContext context)
		{
			string body, type = "text/xml; charset=utf-8";
			int status = 200;
			if (context.Request.HttpMethod == "GET")
			{
				// A GET is answered with this one-line page, unlike an ASP.NET .asmx service,
				// which answers a GET of its URL with a generated help page that lists its
				// operations.
				body = "<html><body>EchoService: POST a SOAP Echo request here.</body></html>";
				type = "text/html; charset=utf-8";
			}
			else
			{
				try
				{
					XmlDocument request = new XmlDocument();
					request.Load(context.Request.InputStream);
					XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
					ns.AddNamespace("e", Ns);
					XmlNode input = request.SelectSingleNode("//e:Echo/e:input", ns);
					if (input == null)
						throw new InvalidOperationException("The request holds no Echo input.");
					body = Envelope("<EchoResponse xmlns=\"" + Ns + "\"><EchoResult>" + SecurityElement.Escape(input.InnerText) + "</EchoResult></EchoResponse>");
				}
				catch (Exception e)
				{
					status = 500;
					body = Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>");
				}
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = type;
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static string Envelope(string content)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ content + "</soap:Body></soap:Envelope>";
		}

		public static void Main(string[] args)
		{
			int httpPort = args.Length > 0 ? int.Parse(args[0]) : 10280;
			int httpsPort = args.Length > 1 ? int.Parse(args[1]) : 10281;
			new EchoServer(httpPort, httpsPort).Start();
			Console.WriteLine("EchoServer on http://127.0.0.1:{0}/ and https://127.0.0.1:{1}/", httpPort, httpsPort);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
