using System;
using System.Diagnostics;
using System.IO;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// Runs a virtualization host stand-in of stubs/ (a Python script) on 127.0.0.1, a free port,
    /// with the data given as JSON.
    /// </summary>
    internal sealed class HostStub : IDisposable
    {
        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        public HostStub(string folder, string script, string json = null)
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(HostStub).Assembly.Location), folder);
            File.WriteAllText(dataFile, json ?? File.ReadAllText(Path.Combine(dir, "data.json")));
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, script)}\" --data \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The request log on stderr is not needed here.
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string line = process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the stand-in did not start");
            Port = int.Parse(line.Substring("listening on ".Length));
        }

        public int Port { get; }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            File.Delete(dataFile);
        }
    }
}
