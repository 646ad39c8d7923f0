// Stand-in for the Windows netsh tool's HTTP URL reservations (netsh http add/delete urlacl), which the service
// runs as "netsh.exe" on start and stop. Put this folder's bin/Debug on PATH. Reservations are kept, one
// "url sddl" line each, in urlacl.txt beside the program. Exit code 0 on success, 1 on failure, as netsh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

static class Netsh
{
    static int Main(string[] args)
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "urlacl.txt");
        Dictionary<string, string> options = args.Skip(3).Select(a => a.Split(new[] { '=' }, 2))
            .Where(p => p.Length == 2).ToDictionary(p => p[0].ToLowerInvariant(), p => p[1].Trim('"'));
        if (args.Length < 4 || args[0] != "http" || args[2] != "urlacl" || !options.ContainsKey("url"))
        {
            Console.WriteLine("Usage: netsh http add urlacl url=<url> [sddl=<sddl>] | netsh http delete urlacl url=<url>");
            return 1;
        }
        List<string> lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
        string url = options["url"];
        bool reserved = lines.Any(l => l.Split(' ')[0] == url);
        if (args[1] == "add" && !reserved)
        {
            lines.Add(url + " " + (options.ContainsKey("sddl") ? options["sddl"] : ""));
            Console.WriteLine("URL reservation successfully added");
        }
        else if (args[1] == "delete" && reserved)
        {
            lines.RemoveAll(l => l.Split(' ')[0] == url);
            Console.WriteLine("URL reservation successfully deleted");
        }
        else
        {
            Console.WriteLine("Url reservation " + args[1] + " failed, Error: " + (reserved ? "183" : "2"));
            return 1;
        }
        File.WriteAllLines(file, lines);
        return 0;
    }
}
