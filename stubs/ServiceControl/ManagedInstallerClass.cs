// Stand-in for System.Configuration.Install.ManagedInstallerClass, whose InstallHelper Mono does not implement.
// Compiled into a service program on non-Windows builds (this source type wins over the framework's, warning
// CS0436). "InstallHelper([/u] [/LogFile=] <assembly>)" runs the assembly's [RunInstaller(true)] installers the way
// a service control manager would record them for mono-service: each ServiceInstaller's service gets a record
// <Folder>/<ServiceName>.service (assembly, working directory, mono-service lock file, start type, account);
// /u removes it. Installing an installed service or removing an unknown one throws InstallException.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.ServiceProcess;

namespace System.Configuration.Install
{
    public class ManagedInstallerClass
    {
        public static string Folder = "/etc/mono-service";

        public static void InstallHelper(string[] args)
        {
            bool uninstall = false;
            string assemblyPath = null;
            foreach (string arg in args)
            {
                if (string.Compare(arg, "/u", true) == 0 || string.Compare(arg, "-u", true) == 0)
                    uninstall = true;
                else if (File.Exists(arg))
                    assemblyPath = Path.GetFullPath(arg);
            }
            if (assemblyPath == null)
                throw new InstallException("No assembly to install was given");

            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            foreach (Type type in assembly.GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                    continue;
                List<Installer> installers = new List<Installer>();
                Collect((Installer)Activator.CreateInstance(type), installers);
                ServiceProcessInstaller process = (ServiceProcessInstaller)installers.Find(i => i is ServiceProcessInstaller);
                foreach (Installer installer in installers)
                {
                    ServiceInstaller service = installer as ServiceInstaller;
                    if (service == null)
                        continue;
                    string record = Path.Combine(Folder, service.ServiceName + ".service");
                    if (uninstall)
                    {
                        if (!File.Exists(record))
                            throw new InstallException("The service " + service.ServiceName + " does not exist");
                        File.Delete(record);
                        continue;
                    }
                    if (File.Exists(record))
                        throw new InstallException("The service " + service.ServiceName + " already exists");
                    Directory.CreateDirectory(Folder);
                    File.WriteAllLines(record, new string[] {
                        "name=" + service.ServiceName,
                        "assembly=" + assemblyPath,
                        "directory=" + Path.GetDirectoryName(assemblyPath),
                        "lockfile=" + "/tmp/" + Path.GetFileName(assemblyPath) + ".lock",
                        "start=" + service.StartType,
                        "account=" + (process != null ? process.Account.ToString() : "") });
                }
            }
        }

        private static void Collect(Installer installer, List<Installer> all)
        {
            all.Add(installer);
            foreach (Installer child in installer.Installers)
                Collect(child, all);
        }
    }
}
