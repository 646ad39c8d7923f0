// Stand-in for the PRIRORIO EO-API DMS server: an HTTP listener on 127.0.0.1 that answers the eoapi:Request documents
// POSTed to "/" with eoapi:Response documents computed by PrirorioHandler from its data file.
// Run: mono PrirorioServer.exe [port (10224)] [data file (PrirorioData.xml beside the exe)]
// In tests: using (var s = PrirorioServer.Start(port, null)) { ... endpoint "127.0.0.1:" + port ... }
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace PrirorioStandIn
{
    public sealed class PrirorioServer : IDisposable
    {
        public const int DefaultPort = 10224;
        readonly HttpListener listener = new HttpListener();
        Thread loop;

        public int Port { get; private set; }
        public PrirorioHandler Handler { get; private set; }

        public static string DefaultDataFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(PrirorioServer).Assembly.Location), "PrirorioData.xml"); }
        }

        /// <summary>Loads the data file (null: the one beside the assembly) and listens on 127.0.0.1:port.</summary>
        public static PrirorioServer Start(int port, string dataFile)
        {
            var server = new PrirorioServer { Port = port, Handler = new PrirorioHandler(dataFile ?? DefaultDataFile) };
            server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.listener.Start();
            server.loop = new Thread(server.Accept) { IsBackground = true, Name = "PrirorioServer" };
            server.loop.Start();
            return server;
        }

        void Accept()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }   // Stop() closes the listener
                ThreadPool.QueueUserWorkItem(Serve, ctx);
            }
        }

        void Serve(object state)
        {
            var ctx = (HttpListenerContext)state;
            int status = 200;
            string text;
            try
            {
                if (ctx.Request.HttpMethod != "POST") { status = 405; text = "POST eoapi:Request documents to /"; }
                else
                {
                    string body;
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                    text = Handler.Handle(body);
                }
            }
            catch (FormatException e) { status = 400; text = e.Message; }
            catch (System.Xml.XmlException e) { status = 400; text = e.Message; }
            catch (Exception e) { status = 500; text = e.ToString(); }
            try
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes(text);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = status == 200 ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }   // the client went away
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        public void Dispose() { Stop(); }

        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            string dataFile = args.Length > 1 ? args[1] : null;
            using (var server = Start(port, dataFile))
            {
                Console.WriteLine("PRIRORIO stand-in listening on 127.0.0.1:{0} with data {1}", port, dataFile ?? DefaultDataFile);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
