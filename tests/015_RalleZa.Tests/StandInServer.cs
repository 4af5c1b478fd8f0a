using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// Runs one of the Python stand-ins of stubs/ (copied beside the tests) on 127.0.0.1, a free
    /// port, with the data the test gives it, and stops it when disposed.
    /// </summary>
    internal sealed class StandInServer : IDisposable
    {
        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        public StandInServer(string folder, string script, string json = null)
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), folder);
            File.WriteAllText(dataFile, json ?? File.ReadAllText(Path.Combine(dir, "data.json")));
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, script)}\" --data \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string line = process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the stand-in did not start");
            // "listening on PORT", or "listening http://127.0.0.1:PORT/"
            Port = int.Parse(Regex.Match(line, @"(\d+)/?$").Groups[1].Value);
        }

        public int Port { get; }

        public string Address => "127.0.0.1:" + Port;

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            File.Delete(dataFile);
        }
    }
}
