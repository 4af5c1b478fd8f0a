using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Microsoft.CSharp;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Common.ScriptRunners
{
    /// <summary>
    /// Runs one script in a process of its own, in a folder of its own that is removed on Dispose,
    /// and gives its output (standard output and error, as they came) and exit code. Disposing a
    /// runner whose script still runs ends the script.
    /// </summary>
    public class ScriptRunner : IDisposable
    {
        /// <summary>The environment variable that tells a script's CLI calls which task they belong to.</summary>
        public const string TaskVariable = "MM_ENGINE_PIPENAME";

        private const string Source = "ScriptRunner";

        private readonly ScriptRunnerTypeEnum type;
        private readonly string scriptText;
        private readonly IRuntimeSettings settings;
        private readonly string[] arguments;
        private readonly string taskSerial;
        private readonly object processLock = new object();
        private string folder;
        private Process process;
        private bool disposed;

        internal ScriptRunner(ScriptRunnerTypeEnum type, string scriptText, IRuntimeSettings settings, string[] arguments, string scriptUUID, string taskSerial)
        {
            this.type = type;
            this.scriptText = scriptText ?? string.Empty;
            this.settings = settings;
            this.arguments = arguments ?? new string[0];
            this.taskSerial = taskSerial;
            ScriptUUID = scriptUUID;
        }

        public string ScriptUUID { get; }

        /// <summary>True when the script was ended before it finished.</summary>
        public bool Killed { get; private set; }

        /// <summary>
        /// Runs the script and waits for it. Unless ignoreImpersonation is set, the script runs as
        /// the impersonation user of the settings when they name one (Windows only).
        /// </summary>
        public ScriptResult Run(bool ignoreImpersonation)
        {
            folder = Path.Combine(Path.GetTempPath(), "ScriptRunner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ProcessStartInfo startInfo;
            try
            {
                startInfo = Prepare();
            }
            catch (ScriptCompilationException ex)
            {
                return new ScriptResult { Output = ex.Message, ExitCode = 1 };
            }
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.WorkingDirectory = folder;
            if (!string.IsNullOrEmpty(taskSerial))
            {
                startInfo.EnvironmentVariables[TaskVariable] = taskSerial;
            }
            if (!ignoreImpersonation && settings != null && settings.PowerShellUserImpersonation
                && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                startInfo.Domain = settings.PowerShellUserImpersonationDomain;
                startInfo.UserName = settings.PowerShellUserImpersonationUsername;
                startInfo.Password = ToSecureString(settings.PowerShellUserImpersonationPassword);
            }

            var output = new StringBuilder();
            DataReceivedEventHandler collect = (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (output)
                    {
                        output.AppendLine(e.Data);
                    }
                }
            };
            lock (processLock)
            {
                if (disposed)
                {
                    Killed = true;
                    return new ScriptResult { Output = string.Empty, ExitCode = 1 };
                }
                process = new Process { StartInfo = startInfo };
                process.OutputDataReceived += collect;
                process.ErrorDataReceived += collect;
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            while (!process.WaitForExit(200))
            {
            }
            if (!Killed)
            {
                // The parameterless wait also waits for the redirected streams to be read to the end.
                process.WaitForExit();
            }
            long exitCode = process.ExitCode;
            lock (output)
            {
                return new ScriptResult { Output = output.ToString().TrimEnd('\r', '\n'), ExitCode = exitCode };
            }
        }

        /// <summary>
        /// Ends the running script, if there is one, and the programs it started.
        /// </summary>
        public void Kill()
        {
            lock (processLock)
            {
                try
                {
                    if (process != null && !process.HasExited)
                    {
                        Killed = true;
                        EndTree(process);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(Source, ex);
                }
            }
        }

        public void Dispose()
        {
            Kill();
            lock (processLock)
            {
                disposed = true;
            }
            try
            {
                if (folder != null && Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(Source, ex);
            }
        }

        /// <summary>
        /// Ends the process with the programs it started: the tree at once on Windows; elsewhere the
        /// children are listed first and ended after their parent, so that the script cannot go
        /// on in between.
        /// </summary>
        private static void EndTree(Process process)
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            string children = windows ? null : RunTool("pgrep", "-P " + process.Id);
            if (windows)
            {
                RunTool("taskkill.exe", "/T /F /PID " + process.Id);
            }
            process.Kill();
            if (!string.IsNullOrWhiteSpace(children))
            {
                RunTool("kill", "-KILL " + string.Join(" ", children.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)));
            }
        }

        private static string RunTool(string fileName, string arguments)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            try
            {
                using (Process tool = Process.Start(startInfo))
                {
                    string output = tool.StandardOutput.ReadToEnd();
                    tool.WaitForExit(5000);
                    return output;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(Source, "Cannot end the programs of the script: " + ex.Message, false);
                return null;
            }
        }

        private ProcessStartInfo Prepare()
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            string quotedArguments = string.Join(" ", arguments.Select(Quote));
            switch (type)
            {
                case ScriptRunnerTypeEnum.Batch:
                    string script = WriteScript(windows ? "script.cmd" : "script.sh");
                    return windows
                        ? new ProcessStartInfo("cmd.exe", "/c \"" + Quote(script) + " " + quotedArguments + "\"")
                        : new ProcessStartInfo("/bin/sh", Quote(script) + " " + quotedArguments);
                case ScriptRunnerTypeEnum.PowerShell:
                    return new ProcessStartInfo(windows ? "powershell.exe" : "pwsh",
                        "-NoProfile -NonInteractive -ExecutionPolicy Bypass -File " + Quote(WriteScript("script.ps1")) + " " + quotedArguments);
                case ScriptRunnerTypeEnum.CSharp:
                    string program = Compile();
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        using (Process mono = Process.GetCurrentProcess())
                        {
                            return new ProcessStartInfo(mono.MainModule.FileName, Quote(program) + " " + quotedArguments);
                        }
                    }
                    return new ProcessStartInfo(program, quotedArguments);
                default:
                    throw new NotSupportedException("Unknown script runner type " + type);
            }
        }

        private string WriteScript(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, scriptText);
            return path;
        }

        private string Compile()
        {
            string program = Path.Combine(folder, "script.exe");
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Xml.dll", "System.Xml.Linq.dll" }, program)
            {
                GenerateExecutable = true,
                GenerateInMemory = false
            };
            using (var provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, scriptText);
                var errors = results.Errors.Cast<CompilerError>().Where(error => !error.IsWarning).ToList();
                if (errors.Count > 0)
                {
                    throw new ScriptCompilationException(string.Join(Environment.NewLine, errors.Select(error => error.ToString())));
                }
            }
            return program;
        }

        private static string Quote(string argument)
        {
            return "\"" + (argument ?? string.Empty).Replace("\"", "\\\"") + "\"";
        }

        private static SecureString ToSecureString(string text)
        {
            var secure = new SecureString();
            foreach (char c in text ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// What a script printed and the code it ended with.
        /// </summary>
        public sealed class ScriptResult
        {
            public string Output { get; set; }

            public long ExitCode { get; set; }
        }

        private sealed class ScriptCompilationException : Exception
        {
            public ScriptCompilationException(string message)
                : base(message)
            {
            }
        }
    }
}
