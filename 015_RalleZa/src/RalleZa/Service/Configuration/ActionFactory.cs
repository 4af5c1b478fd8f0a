using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// What the agent does to this computer on the server's or its own request: services,
    /// processes, power, sessions, the firewall, and the helper programs it keeps running.
    /// </summary>
    public static class ActionFactory
    {
        /// <summary>The per-session helper (tray icon, user agent).</summary>
        private const string SessionHelperName = "PCMonitorTask";

        /// <summary>The add-on manager process the agent starts and watches.</summary>
        private const string AddonManagerName = "AddonManager";

        /// <summary>How long a forced service action waits for the service to reach its state.</summary>
        private static readonly TimeSpan ServiceTimeout = TimeSpan.FromSeconds(30);

        #region Services

        /// <summary>Starts the service; with force, waits until it runs.</summary>
        public static void StartService(string serviceName, bool force)
        {
            using (ServiceController service = new ServiceController(serviceName))
            {
                service.Start();
                if (force)
                {
                    service.WaitForStatus(ServiceControllerStatus.Running, ServiceTimeout);
                }
            }
        }

        /// <summary>Stops the service (Windows stops the services that depend on it first); with force, waits until it stopped.</summary>
        public static void StopService(string serviceName, bool force)
        {
            using (ServiceController service = new ServiceController(serviceName))
            {
                service.Stop();
                if (force)
                {
                    service.WaitForStatus(ServiceControllerStatus.Stopped, ServiceTimeout);
                }
            }
        }

        /// <summary>Stops the service, waits until it stopped, and starts it again.</summary>
        public static void RestartService(string serviceName, bool force)
        {
            using (ServiceController service = new ServiceController(serviceName))
            {
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, ServiceTimeout);
                }
            }

            StartService(serviceName, force);
        }

        public static void PauseService(string serviceName)
        {
            using (ServiceController service = new ServiceController(serviceName))
            {
                service.Pause();
            }
        }

        #endregion

        #region Processes

        /// <summary>Ends the process with the given id; an id that is not a number or not running throws.</summary>
        public static void KillProcess(string processId)
        {
            using (Process process = Process.GetProcessById(int.Parse(processId)))
            {
                process.Kill();
            }
        }

        /// <summary>The add-on manager this agent started; under Mono it is listed as mono-sgen, not by its name.</summary>
        private static Process startedAddonManager;

        public static bool IsAddonManagerRunning()
        {
            return Process.GetProcessesByName(AddonManagerName).Any() || (startedAddonManager != null && !startedAddonManager.HasExited);
        }

        /// <summary>
        /// Starts the add-on manager beside the agent, in the agent's own session, telling it the
        /// agent's process id (it ends when the agent is gone). With waitUntilRunning the call
        /// returns only once the process is listed, for at most 10 seconds. One that runs already is
        /// left alone (false: nothing was started).
        /// </summary>
        public static bool StartAddonManagerInServiceSession(Action<string> trace, bool waitUntilRunning)
        {
            if (IsAddonManagerRunning())
            {
                return false;
            }
            string path = Path.Combine(RuntimeSettings.StartPath, AddonManagerName + ".exe");
            trace?.Invoke("Starting " + path);
            ProcessStartInfo startInfo = new ProcessStartInfo(path, "--pid=" + Process.GetCurrentProcess().Id)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = RuntimeSettings.StartPath
            };
            startedAddonManager = Process.Start(startInfo);
            if (startedAddonManager == null)
            {
                return false;
            }

            for (int i = 0; waitUntilRunning && i < 20 && !IsAddonManagerRunning(); i++)
            {
                Thread.Sleep(500);
            }

            return !waitUntilRunning || IsAddonManagerRunning();
        }

        public static void KillAddonManager()
        {
            foreach (Process process in Process.GetProcessesByName(AddonManagerName))
            {
                using (process)
                {
                    process.Kill();
                }
            }
            if (startedAddonManager != null && !startedAddonManager.HasExited)
            {
                startedAddonManager.Kill();
            }
        }

        /// <summary>
        /// Starts the session helper, with this service's rights, in every session of a logged-on
        /// user that has none running.
        /// </summary>
        public static void StartCommandTasksInAllSessions(Action<string> trace)
        {
            StartSessionHelpers(trace, false);
        }

        /// <summary>
        /// Starts the session helper, with the user's own rights, in every session of a logged-on
        /// user that has none running.
        /// </summary>
        public static void StartCommandUserTasksInAllSessions(Action<string> trace)
        {
            StartSessionHelpers(trace, true);
        }

        private static void StartSessionHelpers(Action<string> trace, bool asUser)
        {
            string path = Path.Combine(RuntimeSettings.StartPath, SessionHelperName + ".exe");
            int[] running = Process.GetProcessesByName(SessionHelperName).Select(p => p.SessionId).ToArray();
            foreach (int sessionId in TerminalSessions.GetLoggedInUsers().Select(u => int.Parse(u.SessionId)).Distinct().Where(id => !running.Contains(id)))
            {
                trace?.Invoke("Starting " + SessionHelperName + " in session " + sessionId + (asUser ? " as the user" : string.Empty));
                TerminalSessions.StartProcess(sessionId, path, asUser);
            }
        }

        #endregion

        #region Sessions and power

        /// <summary>Logs off the session with the given id.</summary>
        public static void LogoffUser(string sessionId)
        {
            TerminalSessions.Logoff(int.Parse(sessionId));
        }

        public static void LogoffAllUsers()
        {
            foreach (string sessionId in TerminalSessions.GetLoggedInUsers().Select(u => u.SessionId).Distinct())
            {
                LogoffUser(sessionId);
            }
        }

        /// <summary>
        /// Logs off the user at the computer's own screen. Terminal services log a session off
        /// without asking its programs, so force changes nothing here.
        /// </summary>
        public static void Logoff(bool force)
        {
            TerminalSessions.Logoff(TerminalSessions.GetConsoleSessionId());
        }

        /// <summary>Locks the workstation of the calling session (the service's own before Vista).</summary>
        public static void Lock()
        {
            if (!LockWorkStation())
            {
                throw new Win32Exception();
            }
        }

        /// <summary>
        /// Shuts the computer down at once; force closes programs without asking. With handleResult
        /// a failure is only returned, not thrown.
        /// </summary>
        public static bool ShutDown(bool force = false, bool handleResult = false)
        {
            return RunShutdown("/s /t 0", force, handleResult);
        }

        public static bool Restart(bool force = false, bool handleResult = false)
        {
            return RunShutdown("/r /t 0", force, handleResult);
        }

        public static bool PowerOff(bool force = false, bool handleResult = false)
        {
            return RunShutdown("/p", force, handleResult);
        }

        /// <summary>Puts the computer to sleep; force does not ask the programs first.</summary>
        public static void Suspend(bool force)
        {
            if (!SetSuspendState(false, force, false))
            {
                throw new Win32Exception();
            }
        }

        public static void Hibernate(bool force)
        {
            if (!SetSuspendState(true, force, false))
            {
                throw new Win32Exception();
            }
        }

        /// <summary>Runs Windows' shutdown program from the system folder with the given switches.</summary>
        private static bool RunShutdown(string arguments, bool force, bool handleResult)
        {
            try
            {
                RunSystemProgram("shutdown.exe", arguments + (force ? " /f" : string.Empty));
                return true;
            }
            catch (Exception) when (handleResult)
            {
                return false;
            }
        }

        #endregion

        #region Firewall

        /// <summary>Turns Windows' firewall off for every profile (domain, private, public).</summary>
        public static void DisableFirewall()
        {
            RunSystemProgram("netsh.exe", "advfirewall set allprofiles state off");
        }

        public static void EnableFirewall()
        {
            RunSystemProgram("netsh.exe", "advfirewall set allprofiles state on");
        }

        #endregion

        /// <summary>
        /// Runs a program of Windows' system folder, waits for it and throws when it fails. Where
        /// there is no such program (Linux), Process.Start throws.
        /// </summary>
        internal static void RunSystemProgram(string program, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, program), arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " " + arguments + " ended with " + process.ExitCode);
                }
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool LockWorkStation();

        [DllImport("powrprof.dll", SetLastError = true)]
        private static extern bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent);
    }
}
