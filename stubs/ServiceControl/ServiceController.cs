// Stand-in for System.ServiceProcess.ServiceController, which Mono does not implement (ServiceName, Status, Stop and
// Start throw NotImplementedException). Programs reference it instead of System.ServiceProcess on non-Windows builds.
// A service is the one recorded for mono-service in <Folder>/<ServiceName>.service ("key=value" lines: assembly,
// directory, lockfile, as the ManagedInstallerClass stand-in writes them). It runs while the process whose id
// mono-service wrote into the lock file is alive; Stop ends it as "kill `cat <lock file>`" does, and Start runs the
// assembly under mono-service again; WaitForStatus polls Status until the service is in the state asked for.
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController : Component
    {
        public static string Folder = "/etc/mono-service";

        public string ServiceName { get; set; }

        public ServiceControllerStatus Status
        {
            get { return Pid(Record()) > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Stop()
        {
            int pid = Pid(Record());
            if (pid == 0)
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ": it is not started");
            Process.Start("kill", pid.ToString()).WaitForExit();
        }

        public void Start()
        {
            Dictionary<string, string> record = Record();
            if (Pid(record) > 0)
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running");
            // mono-service.exe sits beside the framework assemblies; it runs detached, with no input or output.
            string monoService = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe");
            string args = Quote(monoService) + Quote("-l:" + record["lockfile"]) + Quote("-d:" + record["directory"])
                + Quote("-n:" + ServiceName) + Quote(record["assembly"]);
            Process.Start("/bin/sh", "-c \"exec mono \\\"$@\\\" </dev/null >/dev/null 2>&1 &\" sh" + args).WaitForExit();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                System.Threading.Thread.Sleep(100);
        }

        private static string Quote(string arg)
        {
            return " \"" + arg + "\"";
        }

        // The id in the lock file while that process lives, else 0.
        private static int Pid(Dictionary<string, string> record)
        {
            int pid;
            string lockFile = record["lockfile"];
            if (!File.Exists(lockFile) || !int.TryParse(File.ReadAllText(lockFile).Trim(), out pid))
                return 0;
            try
            {
                return Process.GetProcessById(pid).HasExited ? 0 : pid;
            }
            catch (ArgumentException)
            {
                return 0;
            }
        }

        private Dictionary<string, string> Record()
        {
            string file = Path.Combine(Folder, ServiceName + ".service");
            if (!File.Exists(file))
                throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'");
            Dictionary<string, string> record = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    record[line.Substring(0, i)] = line.Substring(i + 1);
            }
            return record;
        }
    }
}
