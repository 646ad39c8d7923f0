using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GarbeVelServices;
using JalreVel;
using PrirorioStandIn;
using ServiceLocator;

namespace BackEnd.Tests
{
    /// <summary>
    /// The PRIRORIO stand-in started in-process on a free port, and a fresh config root whose registry is the shipped
    /// config/Services.xml with the endpoint pointed at it. Handlers come from the locator, as the client library gets them.
    /// </summary>
    public sealed class PrirorioFixture : IDisposable
    {
        public readonly PrirorioServer Server;
        public readonly string Endpoint;
        readonly ConfigRoot root = new ConfigRoot();

        public PrirorioFixture()
        {
            Server = PrirorioServer.Start(FreePort(), null);
            Endpoint = "127.0.0.1:" + Server.Port;
            root.Write("usercfg/PQGarbeVelRegistry.xml", File.ReadAllText(RepoFile("config/Services.xml")).Replace("endpoint=\"127.0.0.1\"", "endpoint=\"" + Endpoint + "\""));
            Locator.GetInstance().RefreshRegistry(true);
        }

        /// <summary>The adapter the locator builds for the category, with the Group header set as the client library sets it.</summary>
        public PRIRORIOIntgService Adapter(CategoryEnum category, string group = "MAIN")
        {
            var service = (PRIRORIOIntgService)Locator.GetInstance().GetServices(category)[0].Handler;
            service.groupHeader = new PRIRORIOGroupHeader { Group = group };
            return service;
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static string RepoFile(string relative)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, relative))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, relative);
        }

        public void Dispose()
        {
            Server.Dispose();
            root.Dispose();
            Locator.GetInstance().RefreshRegistry(true);
        }
    }
}
