// Stand-in for the antivirus products that the add-on manager (011_part) drives through its
// BitdefenderManager and WebrootManager: an installer, and a resident agent that answers one-line
// requests on a local pipe, scans a folder for files that hold a signature, keeps the threats it
// finds and cleans them up. It is no vendor's software; it is written from the managers' calls.
// It has no licence server, so it reports every licence as expired.
//
// Settings, in the appSettings of "<exe>.config" (each renamed copy has its own):
//   Pipe          the pipe name the agent answers on
//   Home          the product's folder: installed.txt, signatures.txt, history.txt, active.txt,
//                 agent.pid and quarantine/
//   ScanFolder    what scans look at: its files for a quick scan, its whole tree for a full or deep one
//   UpdateFolder  where updates come from: signatures.txt, one "ThreatName=text" line per signature
//
// "<exe> [--key KEY] [--group GROUP]" installs: it records the key and group, starts the agent and
// waits until the agent answers (exit code 0; 2 for an unknown argument, 3 when the agent does not
// answer). "<exe> agent" is the agent; it exits once it is uninstalled.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace AntivirusProduct
{
    internal static class Program
    {
        private static readonly string PipeName = ConfigurationManager.AppSettings["Pipe"];
        private static readonly string Home = ConfigurationManager.AppSettings["Home"];
        private static readonly string ScanFolder = ConfigurationManager.AppSettings["ScanFolder"];
        private static readonly string UpdateFolder = ConfigurationManager.AppSettings["UpdateFolder"];

        private static readonly object StateLock = new object();
        private static bool scanning;
        private static bool cleaning;

        private static string InstalledFile => Path.Combine(Home, "installed.txt");
        private static string SignaturesFile => Path.Combine(Home, "signatures.txt");
        private static string HistoryFile => Path.Combine(Home, "history.txt");
        private static string ActiveFile => Path.Combine(Home, "active.txt");

        private static int Main(string[] args)
        {
            Directory.CreateDirectory(Home);
            return args.Length == 1 && args[0] == "agent" ? RunAgent() : Install(args);
        }

        private static int Install(string[] args)
        {
            var options = new Dictionary<string, string> { ["key"] = "", ["group"] = "" };
            for (var i = 0; i < args.Length; i += 2)
            {
                var name = args[i].TrimStart('-');
                if (!args[i].StartsWith("--") || !options.ContainsKey(name) || i + 1 >= args.Length)
                {
                    Console.Error.WriteLine("Unknown argument: " + args[i]);
                    return 2;
                }
                options[name] = args[i + 1];
            }
            File.WriteAllLines(InstalledFile, options.Select(o => o.Key + "=" + o.Value));
            if (!Answers())
            {
                Process.Start(new ProcessStartInfo(Assembly.GetEntryAssembly().Location, "agent") { UseShellExecute = false });
            }
            for (var i = 0; i < 50 && !Answers(); i++)
            {
                Thread.Sleep(200);
            }
            return Answers() ? 0 : 3;
        }

        private static bool Answers()
        {
            try
            {
                using (var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
                {
                    pipe.Connect(200);
                    new StreamWriter(pipe) { AutoFlush = true }.WriteLine("ISINSTALLED");
                    return new StreamReader(pipe).ReadToEnd().StartsWith("OK");
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int RunAgent()
        {
            File.WriteAllText(Path.Combine(Home, "agent.pid"), Process.GetCurrentProcess().Id.ToString());
            var running = true;
            var next = new NamedPipeServerStream(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
            while (running)
            {
                // The next instance listens before this one closes, so callers never find the pipe gone.
                next.WaitForConnection();
                using (var pipe = next)
                {
                    next = new NamedPipeServerStream(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                    var request = (new StreamReader(pipe).ReadLine() ?? "").Split(new[] { ' ' }, 2);
                    string answer;
                    try
                    {
                        answer = string.Join(Environment.NewLine, new[] { "OK" }.Concat(Handle(request[0], request.Length > 1 ? request[1] : "")));
                        running = request[0] != "UNINSTALL";
                    }
                    catch (Exception exception)
                    {
                        answer = "ERROR " + exception.Message;
                    }
                    try
                    {
                        new StreamWriter(pipe) { AutoFlush = true }.WriteLine(answer);
                    }
                    catch (IOException)
                    {
                        // The caller has gone without reading the answer.
                    }
                }
            }
            return 0;
        }

        private static List<string> Handle(string command, string argument)
        {
            lock (StateLock)
            {
                switch (command)
                {
                    case "ISINSTALLED":
                        return Lines(File.Exists(InstalledFile));
                    case "UNINSTALL":
                        File.Delete(InstalledFile);
                        return Lines(true);
                    case "ISUPTODATE":
                        return Lines(File.Exists(SignaturesFile) && File.ReadAllText(SignaturesFile) == File.ReadAllText(Path.Combine(UpdateFolder, "signatures.txt")));
                    case "UPDATE":
                        File.Copy(Path.Combine(UpdateFolder, "signatures.txt"), SignaturesFile, true);
                        return new List<string>();
                    case "SCAN":
                        if (scanning)
                        {
                            throw new InvalidOperationException("A scan is already running.");
                        }
                        scanning = true;
                        RunInBackground(() => Scan(argument == "QUICK" ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories), () => scanning = false);
                        return new List<string>();
                    case "CLEANUP":
                        if (cleaning)
                        {
                            throw new InvalidOperationException("A cleanup is already running.");
                        }
                        cleaning = true;
                        RunInBackground(Cleanup, () => cleaning = false);
                        return new List<string>();
                    case "STATUS":
                        var group = File.ReadAllLines(InstalledFile).First(l => l.StartsWith("group=")).Substring(6);
                        return new List<string>
                        {
                            "Scanning=" + scanning, "Cleaning=" + cleaning, "Infected=" + ReadThreats(ActiveFile).Any(),
                            "Managed=" + (group.Length > 0), "LicenseExpired=" + true
                        };
                    case "THREATS":
                        return ReadThreats(argument == "ACTIVE" ? ActiveFile : HistoryFile);
                    default:
                        throw new InvalidOperationException("Unknown request: " + command);
                }
            }
        }

        private static List<string> Lines(bool value)
        {
            return new List<string> { value.ToString() };
        }

        /// <summary>
        /// Runs the job on its own thread, so the request is answered once the job has started.
        /// </summary>
        private static void RunInBackground(Action job, Action done)
        {
            new Thread(() =>
            {
                try
                {
                    job();
                }
                finally
                {
                    lock (StateLock)
                    {
                        done();
                    }
                }
            }).Start();
        }

        /// <summary>
        /// A file that holds a signature's text is a threat of that name: it is added to the history
        /// and, unless it is already there, to the active threats.
        /// </summary>
        private static void Scan(SearchOption depth)
        {
            var signatures = File.Exists(SignaturesFile)
                ? File.ReadAllLines(SignaturesFile).Where(l => l.Contains("=")).Select(l => l.Split(new[] { '=' }, 2)).ToList()
                : new List<string[]>();
            foreach (var file in Directory.GetFiles(ScanFolder, "*", depth))
            {
                string content;
                try
                {
                    content = File.ReadAllText(file);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var signature in signatures.Where(s => content.Contains(s[1])))
                {
                    var threat = DateTime.UtcNow.ToString("o") + "\t" + signature[0] + "\t" + file;
                    lock (StateLock)
                    {
                        File.AppendAllLines(HistoryFile, new[] { threat });
                        if (!ReadThreats(ActiveFile).Any(t => t.Substring(t.IndexOf('\t')) == threat.Substring(threat.IndexOf('\t'))))
                        {
                            File.AppendAllLines(ActiveFile, new[] { threat });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves every active threat's file into quarantine/ and clears the active threats.
        /// </summary>
        private static void Cleanup()
        {
            List<string> active;
            lock (StateLock)
            {
                active = ReadThreats(ActiveFile);
            }
            var quarantine = Directory.CreateDirectory(Path.Combine(Home, "quarantine")).FullName;
            foreach (var path in active.Select(t => t.Split('\t')[2]).Where(File.Exists))
            {
                File.Move(path, Path.Combine(quarantine, Guid.NewGuid().ToString("N") + "-" + Path.GetFileName(path)));
            }
            lock (StateLock)
            {
                File.WriteAllLines(ActiveFile, ReadThreats(ActiveFile).Except(active));
            }
        }

        private static List<string> ReadThreats(string file)
        {
            return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0).ToList() : new List<string>();
        }
    }
}
